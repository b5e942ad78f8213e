using System;
using System.IO;
using System.Linq;
using Defense._Social;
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
            EngineLoop.Frame();
            button(Object.FindObjectOfType<PauseGUIController>()).onClick.Invoke();
            Frames(3);
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void ACloudSaveComesBackOnAFreshStartAndAConflictKeepsTheLongerPlayedSave()
        {
            Progress.AddTalentPoints(40);
            PauseMenu(p => p.SecondaryButton);
            EngineLoop.Reset();
            PlayerPrefs.DeleteAll();
            Restart();
            Assert.Equal(0, Progress.GetPointsAvailable());

            PauseMenu(p => p.TertiaryButton);
            Assert.Equal(40, Progress.GetPointsAvailable());

            // another device, after three hours of play, saved its progress (5 diamonds) over the same save: the two conflict,
            // and a save from here asks (the game's CloudSaveNotification) whether to take the cloud's, which has the longer play
            ISavedGameMetadata before = null, kept = null;
            new CloudSaveManager(Progress.StorageManager).OpenSave(m => before = m, Assert.Fail);
            Progress.AddTalentPoints(5);
            new CloudSaveManager(Progress.StorageManager).CommitSaveUpdate(new OtherDeviceSave { TotalTimePlayed = TimeSpan.FromHours(3) }, () => { }, Assert.Fail);
            Progress.AddTalentPoints(70);
            Object.FindObjectOfType<MainMenuGUI>().MenuButton();
            EngineLoop.Frame();
            Object.FindObjectOfType<PauseGUIController>().SecondaryButton.onClick.Invoke();
            var prompt = Object.FindObjectOfType<CloudSaveNotification>();
            Assert.Equal("Saving progress...", prompt.GetComponentInChildren<UnityEngine.UI.Text>().text);
            prompt.ConfirmButton.onClick.Invoke();
            Frames(3);

            Assert.Equal(5, Progress.GetPointsAvailable());
            new CloudSaveManager(Progress.StorageManager).OpenSave(m => kept = m, Assert.Fail);
            Assert.True(new SavedGameTimeComparer().Compare(kept, before) > 0);
        }

        [Fact]
        public void AScoreGoesToItsLeaderboardAndAnUnlockedAchievementIsKept()
        {
            // the progress raises these when a leaderboard's mission gives its reward and a platform achievement is earned
            SingleMissionLevelUp leaderboard = Progress.BonusProgressesProperty.Single();
            LevelUpManager.GiftReceived.Invoke(leaderboard);
            LevelUpManager.OnPerkGained.Invoke(Progress.Trophies.Single());
            Restart();

            TextWriter output = Console.Out;
            var screen = new StringWriter();
            Console.SetOut(screen);
            var hub = Object.FindObjectOfType<MainMenuGUI>();
            hub.FacebookButton.onClick.Invoke();
            hub.ShareButton.onClick.Invoke();
            Console.SetOut(output);

            Assert.Equal(new[] { "[leaderboards] Player", "[leaderboards] CgkI_leaderboard " + leaderboard.Criterion.GetAmount(), "[achievements] Player", "[achievements] CgkI_veteran unlocked" },
                screen.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries));
        }

        private sealed class OtherDeviceSave : ISavedGameMetadata
        {
            public string Filename { get { return "almeza"; } }
            public TimeSpan TotalTimePlayed { get; set; }
            public DateTime LastModifiedTimestamp { get { return DateTime.UtcNow; } }
        }
    }
}
