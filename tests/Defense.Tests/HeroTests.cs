/*
 * Checks the hero scene: unlocking and choosing the second hero, the info scene's stats, and an
 * item picked in the shop landing in a slot. Each test first ends the tutorial, opens the scene
 * with OpenHero, presses buttons by invoking their handlers and steps frames for scene changes. It
 * then reads the choice back from Data, and where a Restart follows, the same asserts check that
 * the choice outlived it.
 */
using System.Linq;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Defense.Tests
{
    public class HeroTests : GameTest
    {
        /// <summary>The tutorial is over (its trigger fired), as after the first battle.</summary>
        private void FinishTutorial()
        {
            // The trigger is fired before Restart, so the game starts over with it already set.
            PlayerStateChecks.FireTrigger(Data.GetGamesAsset().level0Trigger);
            Restart();
        }

        [Fact]
        public void TheSecondHeroOnceUnlockedCanBeChosenAndStaysChosen()
        {
            FinishTutorial();
            HeroGUIController first = OpenHero();
            // Before the unlock, the second hero's button is hidden and only the first skill can
            // be pressed.
            Assert.False(first.HeroOneButton.gameObject.activeSelf);
            Assert.True(first.SkillOneButton.interactable);
            Assert.False(first.SkillTwoButton.interactable);
            Assert.False(first.SkillThreeButton.interactable);
            Object.FindObjectOfType<HeroGUIController>().BackButton.onClick.Invoke();
            // Two frames let the back button's scene change finish before the reward is applied
            // and the scene is opened again.
            EngineLoop.Frame();
            EngineLoop.Frame();
            // The reward is found as the one reward of kind secondHero among the missions of every
            // achievement; Single fails the test if there is none or more than one.
            RewardAsset veteran = Progress.Achievements.SelectMany(a => a.GetAllMissions())
                .SelectMany(m => ((MissionAsset)m.GetLinkedAsset()).rewards).Single(r => r.type == RewardKind.secondHero);
            Progress.ApplyReward(veteran, true);

            HeroGUIController hero = OpenHero();
            hero.HeroOneButton.onClick.Invoke();

            // Pressing HeroOneButton selects the hero at index 1 of the games asset's list, and
            // the name text follows it.
            HeroesAsset second = Data.GetGamesAsset().heroes[1];
            Assert.Same(second, Data.GetSelectedHero());
            Assert.Equal(LocalizationManager.GetTextByTag(second.name_tag, false), hero.HeroNameText.text);
            Restart();
            Assert.Same(second, Data.GetSelectedHero());
            Assert.Equal(LocalizationManager.GetTextByTag(second.name_tag, false), OpenHero().HeroNameText.text);
        }

        [Fact]
        public void TheInfoSceneShowsTheSelectedHerosStatsAndClosesToTheHeroScene()
        {
            FinishTutorial();
            OpenHero().PlayButton2.onClick.Invoke();
            EngineLoop.Frame();
            EngineLoop.Frame();
            var info = Object.FindObjectOfType<HeroInfoGUIController>();
            HeroesAsset hero = Data.GetSelectedHero();

            Assert.Same(Data.GetGamesAsset().heroes[0], hero);
            Assert.Equal(LocalizationManager.GetTextByTag(hero.name_tag, false), info.NameText.text);
            // The stats are shown as their float base values cast to int, which truncates: 120.7
            // shows as "120".
            Assert.Equal(((int)hero.hp_max_base).ToString(), info.HpMaxText.text);
            Assert.Equal(((int)hero.mp_max_base).ToString(), info.MpMaxText.text);
            info.ActionButton.onClick.Invoke();
            EngineLoop.Frame();
            Assert.Equal("Hero", SceneManager.GetActiveScene().name);
        }
    
        [Fact]
        public void AnItemPickedInTheItemShopStandsInTheSlotTheHeroSceneChose()
        {
            FinishTutorial();
            ItemAsset potion = Data.GetGamesAsset().items.Single(i => i.id == "item_health_potion");
            ItemAsset second = Data.SecondItem;
            // The potion must not already stand in the first slot, or the later Assert.Same would
            // pass without the pick.
            Assert.NotSame(potion, Data.FirstItem2);

            OpenHero().ItemsButton.onClick.Invoke();
            EngineLoop.Frame();
            EngineLoop.Frame();
            // Each item container is named by its item's id.
            Object.FindObjectsOfType<ItemContainerGUIController>().Single(c => c.name == potion.id).SelectButton();
            Object.FindObjectOfType<ItemShopGUIController>().ActionButton.onClick.Invoke();
            EngineLoop.Frame();

            Assert.Equal("Hero", SceneManager.GetActiveScene().name);
            Assert.Same(potion, Data.FirstItem2);
            Assert.Same(second, Data.SecondItem);
            Restart();
            Assert.Same(potion, Data.FirstItem2);
        }
    }
}
