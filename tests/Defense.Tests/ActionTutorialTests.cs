/*
 * Drives the game's tutorial, action and macro systems through whole scenes and checks what the
 * player would see and what the game records. Each test starts with the tutorial not yet done and
 * either plays it or skips it first. The tests advance frames, wait on conditions, and tap content
 * popups, comparing the popup texts with the expected lines. Actions are reached through scripted
 * levels, a hand-built ActionAsset, string events, tokens and a tower's custom event. Scene
 * changes go through the Loader singleton, and state is checked through PlayerStateChecks, Data
 * and Level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.LevelGame;
using Telravo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class ActionTutorialTests : GameTest
    {
        /// <summary>
        /// Returning false means the game starts with its tutorial still pending, which is why the
        /// first test finds the tutorial level loaded; other tests call SkipTutorial themselves.
        /// </summary>
        protected override bool TutorialDone { get { return false; } }

        private static bool HeroReady()
        {
            var hero = Object.FindObjectOfType<HeroController>();
            // The hero counts as ready only once its controller, its Mechanic and a positive
            // Health all exist, so callers do not read health from a hero that is still spawning
            // or already dead.
            return hero != null && hero.Mechanic != null && hero.Mechanic.Health > 0;
        }

        /// <summary>Taps the open content popups, one after another, and gives their texts.</summary>
        private static List<string> TapPopups()
        {
            var texts = new List<string>();
            // The cap of ten taps ends the loop even if popups keep reappearing, so the helper
            // returns at most ten texts.
            while (Object.FindObjectOfType<AutomaticTutorialLauout>() != null && texts.Count < 10)
                texts.Add(TapContentPopup());
            return texts;
        }

        [Fact]
        public void AFirstStartPlaysTheTutorialLevelWhoseScriptsShowTheirStepsUntilTheirButtonIsTapped()
        {
            Assert.Equal("Level", SceneManager.GetActiveScene().name);
            Until(() => Level.LevelAsset != null && Object.FindObjectOfType<AutomaticTutorialLauout>() != null, 5);
            Assert.Equal("level_tutorial", Level.LevelAsset.id);
            Assert.Equal("hero_tutorial", Level.HeroesAsset.id);
            // the level's action script was added on its start; its first step waits for its button
            Assert.NotNull(Object.FindObjectOfType<Defense.Actions.Level0_Hello>());
            Frames(10);
            // While the first step waits for its tap, the time scale stays at zero, meaning the
            // level is paused.
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal("Welcome, defender! The enemies come from the right, their towers behind them: the hero holds them.", TapContentPopup());

            // each next step comes once the one before is tapped, and waits for its own tap
            var steps = new List<string>();
            // Two more steps are read, and Contains is used instead of position checks, so the
            // test passes whichever order the two steps come in.
            for (int step = 0; step < 2; step++)
            {
                Until(() => Object.FindObjectOfType<AutomaticTutorialLauout>() != null, 10);
                steps.Add(TapContentPopup());
            }
            Assert.Contains("Hold the gate! Drag the hero to meet the enemies.", steps);
            Assert.Contains("Your potion and bomb wait in the item slots: tap one to use it.", steps);
            // After the third tap no popup is left open.
            Assert.Null(Object.FindObjectOfType<AutomaticTutorialLauout>());
        }

        [Fact]
        public void TheTutorialsEndFiresItsTriggerWhichStaysFiredSoItsStepsDoNotComeAgain()
        {
            TriggerAsset tutorial = Data.GetLevel0Trigger();
            // TapPopups always returns a list and never null, so that half of the condition only
            // taps any open popups on each check while the wait lasts until the main menu is
            // active.
            Until(() => TapPopups() != null && SceneManager.GetActiveScene().name == "MainMenu", 120);
            Assert.False(PlayerStateChecks.IsTriggered(tutorial));

            Restart();
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
            Assert.False(PlayerStateChecks.IsTriggered(tutorial));
            // After the restart, the current level is expected to be the first level of world one.
            Assert.Equal("level_world1_1", Data.GetCurrentLevel().id);

            // the sword's hint came once, in the tutorial: the first level after it plays without it
            MainMenuGUI.PlayButton();
            Until(HeroReady, 10);
            // The 150 frames give the sword hint time to appear; TapPopups then gathers whatever
            // showed.
            Frames(150);
            Assert.DoesNotContain("The hero strikes by himself the enemies in his reach.", TapPopups());
        }

        [Fact]
        public void AStringEventAndAMatchingTokenReachTheActionsThatListenAndItsContentShowsOnce()
        {
            SkipTutorial();
            // The condition at index 0 waits for an ItemUsed token. The second action refers to it
            // through conditionIndex 0, while the first action has no condition and listens for
            // the string event.
            var asset = new ActionAsset
            {
                contents = new List<ContentAsset> { Resources.Load<ContentAsset>("Content/Contents/TutorialItems") },
                conditions = new List<Condition> { new Condition { conditionEvent = TokenKind.ItemUsed, triggerToken = new ItemToken(null, false) } },
                actions = new List<ActionType>
                {
                    new ActionType { actionEvent = ActionEvent.KDAPHNNOHPP, actionScriptType = "Defense.Actions.Level0SkillTutorial" },
                    new ActionType { actionEvent = ActionEvent.MGHLKMDPGAA, actionScriptType = "Defense.Actions.HeroAutoAttack", conditionIndex = 0 },
                },
            };
            var actions = new GameObject("Actions").AddComponent<ActionController>();
            actions.Initialize(asset, null);
            Frames(2);

            // Action.SendEvent's broadcast: the action on the string event shows its content, once
            ActionController.StringEvents.Invoke("skill");
            Assert.Equal(new[] { "Your potion and bomb wait in the item slots: tap one to use it." }, TapPopups());
            // Sending the same string a second time opens nothing, so the content is shown only
            // once.
            ActionController.StringEvents.Invoke("skill");
            Assert.Empty(TapPopups());

            // a used item is the condition's token: its action begins (HeroAutoAttack, once: its content is shown already)
            var autoAttack = actions.GetComponent<Defense.Actions.HeroAutoAttack>();
            // A GemEarned token does not match the ItemUsed condition. The `is true` check treats
            // a missing or false field alike, so the action must not have started yet.
            Singleton<TokenManager>.Instance2.AddToken(TokenKind.GemEarned, new ItemToken(null, false));
            Frames(2);
            Assert.False(typeof(Defense.Actions.HeroAutoAttack).GetField("started", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(autoAttack) is true);
            Singleton<TokenManager>.Instance2.AddToken(TokenKind.ItemUsed, new ItemToken(null, false));
            Frames(2);
            Assert.True(typeof(Defense.Actions.HeroAutoAttack).GetField("started", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(autoAttack) is true);
        }

        [Fact]
        public void AShellATowersAttackActionSpawnsHitsTheHeroAndDamagesIt()
        {
            SkipTutorial();
            MainMenuGUI.PlayButton();
            Until(() => HeroReady() && Object.FindObjectOfType<TowerController>() != null, 10);
            var hero = Object.FindObjectOfType<HeroController>();
            float health = hero.Mechanic.Health;

            // Raising the tower's Attack event directly makes it fire now instead of waiting for
            // its own timing.
            Object.FindObjectOfType<TowerController>().Mechanic.Actions.InvokeCustomEvent(ActionEvent.Attack);
            Until(() => Object.FindObjectOfType<ShellController>() != null, 1);

            Until(() => hero.Mechanic.Health < health, 5);
        }

        [Fact]
        public void AMacroStartedInALevelGuidesOnTheHeroScreenAndEndsWhenItsAmuletIsChosen()
        {
            SkipTutorial();
            // Granting the AmuletSlot1 reward and choosing level_01_04 set up the state in which
            // that level creates the AmuletMacros object.
            Progress.ApplyReward(Resources.Load<RewardAsset>("Content/Rewards/AmuletSlot1"), false);
            Data.SetCurrentLevel2((LevelAsset)Progress.GetLevelByAssetId("level_01_04").GetLinkedAsset());
            MainMenuGUI.PlayButton();
            Until(() => GameObject.Find("Macross Defense.Macros.AmuletMacros") != null, 10);
            // The trigger is read while the level asset is still loaded, before the scene is left.
            TriggerAsset trigger = Level.LevelAsset.triggers[0];

            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
            Frames(3);
            OpenHero();
            Frames(2);
            // the step names the amulet slot: its arrow shows it, and the tap on the highlight clicks it
            Assert.NotNull(Object.FindObjectOfType<AutomaticTutorialLauout>().transform.Find("PrimaryArrow(Clone)"));
            Assert.Equal("Amulets lend the hero their power: tap an amulet slot.", TapContentPopup());
            Frames(3);
            // Single throws unless exactly one container is named amulet_life, so the test also
            // fails if that slot is missing or appears twice.
            Object.FindObjectsOfType<AmuletContainerGUIController>().Single(c => c.name == "amulet_life").SelectButton();
            Assert.Equal("The amulet is worn: its charge comes back with time.", TapContentPopup());
            Assert.Equal("Now back to the battle!", TapContentPopup());
            Frames(2);

            Assert.Null(GameObject.Find("Macross Defense.Macros.AmuletMacros"));
            Assert.False(PlayerStateChecks.IsTriggered(trigger));
        }

        [Fact]
        public void TheItemAndWeaponMacroShowsItsWeaponTipOnceOnEachVisitOfTheWeaponScreen()
        {
            SkipTutorial();
            Play("level_world1_1");
            Until(() => GameObject.Find("Macross Defense.Macros.ItemAndWeaponMacros") != null, 10);

            var tips = new List<string>();
            // The weapon screen is visited twice with the hero screen between them. The expected
            // count of 2 means the tip appears once on each weapon visit and is not shown on the
            // hero screen.
            foreach (string scene in new[] { GameConfig.WeaponSceneName, GameConfig.HeroSceneName, GameConfig.WeaponSceneName })
            {
                Singleton<Loader>.Instance2.LoadSceneNotAsync(scene, true);
                Frames(60);
                tips.AddRange(TapPopups());
            }

            Assert.Equal(2, tips.Count(t => t.StartsWith("Each weapon tree gives the hero its weapons")));
        }
    }
}
