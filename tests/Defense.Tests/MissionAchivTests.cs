using System.Linq;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.Host;
using Defense.LevelUp;
using Telravo;
using Telravo.LevelUp;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class MissionAchivTests : GameTest
    {
        /// <summary>A level won, as the level scene records it (its stars, its LevelFinished token); the queue then hands its events on by itself.</summary>
        private static void WinLevel(string levelId)
        {
            // Every win here is three stars. The 60 frames let the queued token be processed
            // before the next win.
            Progress.GetLevelByAssetId(levelId).SetStarsAndReportGainSync(3);
            Singleton<TokenManager>.Instance2.PushToken(TokenKind.LevelFinished, new IntToken(1));
            Frames(60);
        }

        /// <summary>Lets the queued events show their popups one by one, closing each other popup, until one of the type shows.</summary>
        private static T ShowsPopup<T>() where T : DefenseDialogWindowsController
        {
            // This waits at most 40 rounds of 15 frames, 600 frames in all, and gives null if the
            // popup never shows.
            for (int i = 0; i < 40; i++)
            {
                Frames(15);
                T wanted = Object.FindObjectOfType<T>();
                if (wanted != null)
                    return wanted;
                ClosePopups();
            }
            return null;
        }

        /// <summary>Lets the queued events show their popups, closing each, until the queue is empty.</summary>
        private static void CloseAllPopups()
        {
            for (int i = 0; i < 40; i++)
            {
                Frames(15);
                // It stops only in a round that closed nothing while the queue is empty. A round
                // that closed a popup waits another 15 frames for the next one.
                if (ClosePopups() == 0 && !Singleton<LevelUpEventManager>.Instance2.HasQueuedEvents)
                    return;
            }
        }

        private static int ClosePopups()
        {
            // Only these four popup kinds are closed; any other dialog stays open.
            var popups = Object.FindObjectsOfType<DefenseDialogWindowsController>().Where(p => p is RewardGUIController || p is AchiveCompleteGUI || p is MissionRewardGUIController || p is GateComplectionGUI).ToList();
            popups.ForEach(popup => popup.CloseButton());
            return popups.Count;
        }

        /// <summary>The MainMenu starts the level-up events' queue a second after it opens: lets that second pass.</summary>
        private static void StartMainMenu()
        {
            Frames(40);
        }

        /// <summary>The diamonds that the completed steps of the achievements give (Achive1Diamonds, Achive2Diamonds, Achive3Diamonds by step)
        /// and the completed missions' diamond rewards.</summary>
        private static int GrantedDiamonds()
        {
            // An achievement with steps 0 and 1 completed adds GetAchiveDiamonds(0) +
            // GetAchiveDiamonds(1). A completed mission adds only its gem rewards.
            return Progress.Achievements.Sum(a => a.Missions.Where(m => m.IsCompleted(false)).Sum(m => Data.GetAchiveDiamonds(a.IndexOfMission(m))))
                + Progress.Missions.Where(m => m.IsCompleted(false)).SelectMany(m => ((MissionAsset)m.GetLinkedAsset()).rewards).Where(r => r.type == RewardKind.gems).Sum(r => r.count);
        }

        private static void Open(string button, string scene)
        {
            Game.Input("click " + button);
            Frames(3);
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void AMissionCompletesFromItsTokensAndItsRewardIsClaimedOnce()
        {
            StartMainMenu();
            // The shop button stays hidden until the first mission slot is open.
            Assert.False(Object.FindObjectOfType<MainMenuGUI>().ShopButton.gameObject.activeSelf);
            int diamonds = Progress.GetPointsAvailable();
            MissionLevelUp first = Progress.Missions[0];

            // the first four levels won complete the Veteran achievement's first step, whose reward opens the first mission slot;
            // the two levels won after complete that mission, whose reward is 10 diamonds
            WinLevel("level_world1_1");
            WinLevel("level_01_04");
            WinLevel("level_01_05");
            WinLevel("level_gate1_1");
            // The queue is emptied here so the first step's rewards are handed out before the two
            // wins that count for the mission.
            CloseAllPopups();
            WinLevel("level_gate1_2");
            WinLevel("level_world2_1");

            var popup = ShowsPopup<MissionRewardGUIController>();
            Assert.Equal("First victories", popup.TitleText.text);
            popup.ConfirmButton.onClick.Invoke();
            CloseAllPopups();
            Assert.Equal(1, Progress.Catalog.CountMissionsDone());
            Assert.True(first.IsCompleted(false));
            // The total counts every completed step and mission, not just the 10. The wins may
            // complete more than the one mission, so the check is "at least".
            int claimed = diamonds + GrantedDiamonds();
            Assert.True(claimed >= diamonds + 10);
            Assert.Equal(claimed, Progress.GetPointsAvailable());
            // After a restart the same total must be read back: nothing granted twice and nothing
            // lost.
            Restart();
            StartMainMenu();
            Assert.Equal(claimed, Progress.GetPointsAvailable());
            // the slot holds the next mission
            Open("MainMenuGUI.ShopButton", "Mission");
            var container = Object.FindObjectOfType<MissionContainerController>();
            Assert.Equal("mission_world1_talent", container.Selected.id);
            // The next mission's count starts at 0 of 1.
            Assert.Equal("0/1", container.ConditionText.text);
            Open("MissionGUIController.ActionButton", "MainMenu");
        }

        [Fact]
        public void TheVeteransStepsAreReachedByWinningEachContentLevelOnceWithThreeStars()
        {
            foreach (string level in new[] { "level_world1_1", "level_01_04", "level_01_05", "level_gate1_1", "level_gate1_2", "level_world2_1", "level_world2_2" })
            {
                Play(level);
                Resolve().OnMapBtn();
                // The 40 frames after each level give the main menu time to start the event queue.
                Frames(40);
            }
            CloseAllPopups();

            Assert.All(Progress.Achievements.Single(a => a.GetLinkedAsset().id == "achiv_veteran").GetAllMissions(), step => Assert.True(step.IsCompleted(false)));
            // and each step's rewards: the middle slot, the ultra slot, the map's banner
            Assert.True(Progress.Catalog.CanUseSkillTreeAlt(SkillSlot.Middle) && Progress.Catalog.CanUseSkillTreeAlt(SkillSlot.Ultra) && Progress.Catalog.IsMapBannerUnlocked());
        }

        [Fact]
        public void AnAchievementCompletesFromItsTokensAndGrantsItsDiamonds()
        {
            StartMainMenu();
            Open("MainMenuGUI.ContinueButton", "Achive");
            Frames(3);
            var veteran = Object.FindObjectsOfType<AchivsContainerController>().Single(c => c.Selected.id == "achiv_veteran");
            Assert.Equal("Veteran", veteran.TitleText.text);
            // Veteran has four steps, and none is done yet.
            Assert.EndsWith("/4", veteran.StatusText.text);
            Assert.Empty(Object.FindObjectsOfType<AchiveCompleteGUI>());
            Open("AchivsGUIController.closeButton", "MainMenu");
            StartMainMenu();

            int diamonds = Progress.GetPointsAvailable();
            WinLevel("level_world1_1");
            WinLevel("level_01_04");
            WinLevel("level_01_05");
            WinLevel("level_gate1_1");

            Assert.Equal("Veteran", ShowsPopup<AchiveCompleteGUI>().TitleText.text);
            CloseAllPopups();
            Assert.True(Progress.FindAchievementEntry(veteran.Selected).Missions[0].IsCompleted(false));
            int claimed = diamonds + GrantedDiamonds();
            // The gain must be at least the first step's diamonds. Other steps or missions
            // completed by the same wins may add more.
            Assert.True(claimed >= diamonds + Data.GetGamesAsset().Achive1Diamonds);
            Assert.Equal(claimed, Progress.GetPointsAvailable());
            Restart();
            StartMainMenu();
            Assert.Equal(claimed, Progress.GetPointsAvailable());
        }
    }
}
