// The engine stand-in and the host: the store's second visit and its back key, a skill's cooldown through
// its button, and the console's restart.
using System.Linq;
using Defense.GUI;
using Defense.Host;
using Defense.LevelGame;
using Telravo.LevelUp;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class StoreCooldownRestartTests : GameTest
    {
        private static void OpenStore()
        {
            // The map's diamond counter opens the Diamonds scene.
            Game.Input("click DiamondMonitorController.ActionButton");
            Frames(3);
            Assert.Equal("Diamonds", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void ARefusedPurchaseOnTheStoresSecondVisitReturnsToTheMap()
        {
            // Two rounds of opening the store and tapping the first product. The refused purchase
            // must close the store on each visit, so the second one also ends on the map.
            for (int visit = 0; visit < 2; visit++)
            {
                OpenStore();
                Game.Input("click DiamondContainer#0.BuyButton");
                Frames(3);
            }

            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
            Assert.NotNull(Object.FindObjectOfType<MainMenuGUI>());
        }

        [Fact]
        public void TheBackKeyInTheStoreReturnsToTheSceneItCameFrom()
        {
            OpenStore();

            // The store's back key must return to MainMenu, the scene it was opened from.
            Game.Input("click BackButtonController.BackButton");
            Frames(3);

            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
            Assert.NotNull(Object.FindObjectOfType<MainMenuGUI>());
        }

        [Fact]
        public void ASecondCastWithinTheCooldownIsRefused()
        {
            Play("level_world1_1");
            var hero = (HeroMechanic)Hero.Mechanic;
            Game.Input("click GUISkillButton@PrimarySkillButton.UseButton");
            Game.Input("mana");
            // The mana after the first cast is the reference the refused second cast must leave
            // unchanged.
            float mana = hero.CurrentMana;

            string screen = Printed(() => Game.Input("click GUISkillButton@PrimarySkillButton.UseButton"));

            // During the cooldown the host reports the skill's button as not shown.
            Assert.Contains("is not shown", screen);
            Assert.Equal(mana, hero.CurrentMana);
        }

        [Fact]
        public void RestartThenALevelWonRaisesNoException()
        {
            string screen = Printed(() =>
            {
                Game.Input("restart");
                Frames(40);
                Play("level_world1_1");
                Game.Input("levelresolve1");
                // Waits for the win window, then 30 more frames for the level's end to run, so any
                // exception it raises is printed.
                Until(() => Object.FindObjectOfType<WinGUIController>() != null, 30);
                Frames(30);
            });

            Assert.DoesNotContain("Exception", screen);
            // After a restart there must be exactly one of each manager, with no duplicate left by
            // the earlier start.
            Assert.Single(Object.FindObjectsOfType<LevelUpEventManager>());
            Assert.Single(Object.FindObjectsOfType<Defense.LevelUp.LevelUpManager>());
        }
    }
}
