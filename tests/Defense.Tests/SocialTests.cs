/*
 * Tests of the game's social features, each driven by invoking buttons and level events directly,
 * advancing the engine loop's frames and then checking progress or the printed output. The
 * features covered are cloud save and load through the pause menu (including a conflict between
 * two saves), leaderboard and achievement reports, replay recording and its listing, local
 * notifications, and an analytics line at a level's end. PauseMenu serves the cloud test. It opens
 * the pause menu, presses the button the caller picks, and waits until MainMenu is the active
 * scene again.
 */
using System;
using System.IO;
using System.Linq;
using Defense._Everyplay;
using Defense._Social;
using Defense.LevelGame;
using Area730.Notifications;
using Telravo.Notification;
using Defense.GUI;
using Defense.LevelUp;
using GooglePlayGames.BasicApi.SavedGame;
using Telravo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class SocialTests : GameTest
    {
        /// <summary>Opens the map's pause menu and taps one of its buttons (Secondary: save to the cloud; Tertiary: load), then lets the game start over.</summary>
        private static void PauseMenu(Func<PauseGUIController, UnityEngine.UI.Button> button)
        {
            Object.FindObjectOfType<MainMenuGUI>().MenuButton();
            // Advances one frame so the opened pause menu exists when its controller is looked up
            // on the next line.
            EngineLoop.Frame();
            button(Object.FindObjectOfType<PauseGUIController>()).onClick.Invoke();
            // Three frames give the save or load and the scene change time to finish, and the
            // assert then checks the game is back on MainMenu.
            Frames(3);
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void ACloudSaveComesBackOnAFreshStartAndAConflictKeepsTheLongerPlayedSave()
        {
            // The 40 talent points are the marker. They go to the cloud here, are wiped locally
            // below, and must come back only through the load.
            Progress.AddTalentPoints(40);
            PauseMenu(p => p.SecondaryButton);
            // Resetting the engine loop and deleting PlayerPrefs before Restart gives a fresh
            // start with no local progress. The 0 checked after it can only come from that clean
            // state, and the later 40 only from the cloud.
            EngineLoop.Reset();
            PlayerPrefs.DeleteAll();
            Restart();
            SkipTutorial();
            Assert.Equal(0, Progress.GetPointsAvailable());

            // The tertiary button loads the cloud save, which restores the 40 points.
            PauseMenu(p => p.TertiaryButton);
            Assert.Equal(40, Progress.GetPointsAvailable());

            // another device, after three hours of play, saved its progress (5 diamonds) over the same save: the two conflict,
            // and a save from here asks (the game's CloudSaveNotification) whether to take the cloud's, which has the longer play
            ISavedGameMetadata before = null, kept = null;
            // Captures the cloud save's metadata before the conflicting write, for the play-time
            // comparison at the end.
            new CloudSaveManager(Progress.StorageManager).OpenSave(m => before = m, Assert.Fail);
            Progress.AddTalentPoints(5);
            // The 5 points added before this commit and the 70 added after it tell the two saves
            // apart. The final check for 5 shows which one was kept.
            new CloudSaveManager(Progress.StorageManager).CommitSaveUpdate(new OtherDeviceSave { TotalTimePlayed = TimeSpan.FromHours(3) }, () => { }, Assert.Fail);
            Progress.AddTalentPoints(70);
            Object.FindObjectOfType<MainMenuGUI>().MenuButton();
            EngineLoop.Frame();
            // The save button is pressed directly rather than through PauseMenu, because the
            // conflict prompt must be confirmed before the scene can change.
            Object.FindObjectOfType<PauseGUIController>().SecondaryButton.onClick.Invoke();
            var prompt = Object.FindObjectOfType<CloudSaveNotification>();
            Assert.Equal("Saving progress...", prompt.GetComponentInChildren<UnityEngine.UI.Text>().text);
            prompt.ConfirmButton.onClick.Invoke();
            Frames(3);

            Assert.Equal(5, Progress.GetPointsAvailable());
            new CloudSaveManager(Progress.StorageManager).OpenSave(m => kept = m, Assert.Fail);
            // A positive comparison means the save now in the cloud ranks above the one captured
            // before the conflict.
            Assert.True(new SavedGameTimeComparer().Compare(kept, before) > 0);
        }

        [Fact]
        public void AScoreGoesToItsLeaderboardAndAnUnlockedAchievementIsKept()
        {
            // the progress raises these when a leaderboard's mission gives its reward and a platform achievement is earned
            SingleMissionLevelUp leaderboard = Progress.BonusProgressesProperty.Single();
            // Both events are raised before Restart, so the buttons pressed afterwards must still
            // find the score and the unlocked achievement recorded.
            LevelUpManager.GiftReceived.Invoke(leaderboard);
            LevelUpManager.OnPerkGained.Invoke(Progress.Trophies.Single());
            Restart();

            var hub = Object.FindObjectOfType<MainMenuGUI>();
            string shown = Printed(() =>
            {
                // The two buttons print the leaderboards and the achievements, and each list opens
                // with the player's name.
                hub.FacebookButton.onClick.Invoke();
                hub.ShareButton.onClick.Invoke();
            });

            // The leaderboard line carries the mission criterion's amount as its score, so the
            // expected text is built from it rather than fixed.
            Assert.Equal(new[] { "[leaderboards] Player", "[leaderboards] CgkI_leaderboard " + leaderboard.Criterion.GetAmount(), "[achievements] Player", "[achievements] CgkI_veteran unlocked" },
                shown.Split('\n', StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void AWonLevelIsRecordedWithItsMetadataAndListedInTheEveryplayScene()
        {
            // Turns replays on in the profile's Everyplay settings before any recording is made.
            Object.FindObjectOfType<MainMenuGUI>().ProfileButton.onClick.Invoke();
            Frames(2);
            Object.FindObjectOfType<EveryplaySettingGUI>().EnableReplayButton.onClick.Invoke();

            // the level's recorder, as the level's events drive it: a wave cleared starts the recording, the win sets its metadata and stops it
            new GameObject("Level").AddComponent<LevelController>();
            // The unset references of the recorder are filled in, since no Level scene supplies
            // them here.
            EngineLoop.FillBlankReferences(new GameObject("Recorder").AddComponent<EveryplayRecordController>());
            Frames(1);
            LevelController.OnWaveCleared.Invoke();
            // Sixty frames of recording, then 150 frames after the win. After that the assert
            // requires the recording to have stopped.
            Frames(60);
            LevelController.LevelReady.Invoke();
            Frames(150);
            Assert.False(Everyplay.IsRecording());

            // The replay list lives in the Everyplay scene, and exactly one replay, the one just
            // recorded, must be listed.
            Singleton<Loader>.Instance2.LoadSceneNotAsync("Everyplay", true);
            Frames(2);
            var replay = Object.FindObjectsOfType<EveryplayReplayContainerGUI>().Single();
            Assert.Equal("Player", replay.UsernameLabel.text);
            // The player label shows the total spent points, the same value the replay's metadata
            // records as player.
            Assert.Equal(Progress.GetTotalSpentPoints().ToString(), replay.PlayerLabel.text);
            string shown = Printed(() => replay.ActionButton.onClick.Invoke());
            Assert.StartsWith("[everyplay] playing replay 1 (6 s) level=Forest road player=" + Progress.GetTotalSpentPoints() + " stars=", shown);
            // The star count varies, so only the start and the end of the printed line are fixed.
            Assert.EndsWith(" version=3 win=true\n", shown);
        }

        [Fact]
        public void ANotificationScheduledIsListedAndCancelledByName()
        {
            // 60000 ms under the name amulet is printed as 60 s, with ID 2.
            Assert.Equal("[notification] scheduled 2 in 60 s: Defense - Your amulet is charged again.\n",
                Printed(() => NotificationScheduler.ScheduleAmuletNotification("amulet", 60000)));
            // The ID is kept both in the scheduler's list and in AndroidNotifications, and
            // cancelling by name must clear both.
            Assert.Equal(new[] { 2 }, NotificationScheduler.ScheduledIds);
            Assert.Equal(2, AndroidNotifications.Scheduled.Single().ID);

            Assert.Equal("[notification] cancelled 2\n", Printed(() => NotificationScheduler.CancelNotificationByName("amulet")));
            Assert.Empty(NotificationScheduler.ScheduledIds);
            Assert.Empty(AndroidNotifications.Scheduled);
        }

        [Fact]
        public void AnAnalyticsEventSentAtALevelsEndCarriesItsValues()
        {
            PlayerStateChecks.FireTrigger(Data.GetGamesAsset().level0Trigger);
            var level = new GameObject("Level").AddComponent<LevelController>();
            // what the Level scene gives the level's end (its GUI with the window a lost level opens, the hero): that scene is not built here
            var fail = new GameObject("FaleGUI");
            fail.SetActive(false);
            EngineLoop.FillBlankReferences(fail.AddComponent<FaleGUIController>());
            new GameObject("LevelGUI").AddComponent<LevelGUIController>().FaleGUI = fail.GetComponent<FaleGUIController>();
            // activeHero is private, so reflection sets it to a fresh HeroMechanic on the level.
            typeof(LevelController).GetField("activeHero", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(level, new GameObject("Hero").AddComponent<HeroMechanic>());
            Frames(1);
            string shown = Printed(() =>
            {
                level.CompleteLevel();
                // 130 frames let the level's end run through to the analytics line.
                Frames(130);
            });
            // The expected line is built from the level asset's id and the level's energy value,
            // printed as its stars.
            Assert.Contains("analytics: level ended " + level.LevelAsset.id + " stars " + level.Energy.GetValue() + "\n", shown);
        }

        /// <summary>
        /// Metadata of the other device's save. The test sets only TotalTimePlayed, three hours, so
        /// the play time is what separates it from the local save.
        /// </summary>
        private sealed class OtherDeviceSave : ISavedGameMetadata
        {
            public string Filename { get { return "almeza"; } }
            public TimeSpan TotalTimePlayed { get; set; }
            public DateTime LastModifiedTimestamp { get { return DateTime.UtcNow; } }
        }
    }
}
