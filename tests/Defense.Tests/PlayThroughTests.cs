using System;
using Defense.GUI;
using Defense.Host;
using Defense.LevelGame;
using Defense.RuntimeTests;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class PlayThroughTests : GameTest
    {
        // a first start: the play-through plays the tutorial too, and closes the content windows on its way (they pause the game)
        protected override bool TutorialDone { get { return false; } }

        [Fact]
        public void TheTestBuildsPlayThroughPlaysTheFirstLevelToItsEndWithNoInputAndGoesOnToTheNext()
        {
            // The Loader entry is saved before AddPlayThrough changes it. The outer finally puts
            // it back, so later tests start without the play-through.
            SceneObject[] loader = Scenes.Table["Loader"];
            Scenes.AddPlayThrough(typeof(RuntimerTestBehaviour));
            try
            {
                Restart();
                var playThrough = Object.FindObjectOfType<RuntimerTestBehaviour>();
                // The listeners are removed even when an assertion fails. Otherwise they would
                // stay on the static events into later tests.
                try
                {
                    // the level takes about 20 s of game time (the play-through runs it at double speed)
                    Until(() => Progress.GetLevelByAssetId("level_world1_1").GetStars(false) > 0, 90);
                    // after the tutorial the play-through makes the hero a god (the console's god command): he takes no damage
                    HeroMechanic hero = Object.FindObjectOfType<HeroController>().Mechanic;
                    // The lowest health ever reached equals the maximum, so the hero took no
                    // damage at any point.
                    Assert.Equal(hero.MaxHealth, hero.lowestHealth);
                    Until(() => SceneManager.GetActiveScene().name == "Level" && Data.GetCurrentLevel().id == "level_01_04", 10);
                }
                finally
                {
                    RemoveListeners(playThrough);
                }
            }
            finally
            {
                Scenes.Table["Loader"] = loader;
            }
        }

        /// <summary>The play-through's listeners on the game's static events, which it never removes.</summary>
        private static void RemoveListeners(RuntimerTestBehaviour playThrough)
        {
            // Each handler is rebuilt from the play-through and the method name. Removal needs a
            // delegate with the same target and method. A renamed method makes CreateDelegate
            // throw.
            T On<T>(string method) where T : Delegate { return (T)Delegate.CreateDelegate(typeof(T), playThrough, method); }
            SceneManager.activeSceneChanged -= On<Action<Scene, Scene>>("OnActiveSceneChanged");
            NotificationGUIController.WindowBroadcaster.RemoveListener(On<UnityAction<NotificationGUIController>>("OnNotificationShown"));
            LevelController.OnWaveCleared.RemoveListener(On<UnityAction>("OnLevelStarted"));
            LevelController.OnWaveStarted.RemoveListener(On<UnityAction>("OnNextWave"));
            WinGUIController.LevelLoadedEvent.RemoveListener(On<UnityAction>("OnWin"));
            FaleGUIController.OnDismissed.RemoveListener(On<UnityAction>("OnFail"));
            AchiveCompleteGUI.ShownEvent.RemoveListener(On<UnityAction<AchiveCompleteGUI>>("OnAchiveComplete"));
            MissionRewardGUIController.RewardViewSignal.RemoveListener(On<UnityAction<MissionRewardGUIController>>("OnMissionReward"));
            RewardGUIController.OnShown.RemoveListener(On<UnityAction<RewardGUIController>>("OnReward"));
        }
    }
}
