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
        /// <summary>A level won, as the level scene records it; the queued events it brings are handed on one by one
        /// (the map's level events and the popups hand nothing on yet: issue9-rewards mends the popups).</summary>
        private static void WinLevel(string levelId)
        {
            Progress.GetLevelByAssetId(levelId).SetStarsAndReportGainSync(3);
            for (int i = 0; i < 8; i++)
            {
                Frames(15);
                Singleton<LevelUpEventManager>.Instance2.ForseEvent();
            }
        }

        /// <summary>The MainMenu starts the level-up events' queue one real second after it opens: lets that second pass.</summary>
        private static void StartMainMenu()
        {
            System.Threading.Thread.Sleep(1100);
            Frames(40);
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
            Assert.False(Object.FindObjectOfType<MainMenuGUI>().ShopButton.gameObject.activeSelf);
            // the tutorial's reward that opens the first mission slot
            Progress.ApplyReward(Data.GetGamesAsset().tutorial.rewards.Single(r => r.type == RewardKind.BLCEEFCHLLD), true);
            Frames(40);
            Open("MainMenuGUI.ShopButton", "Mission");
            var container = Object.FindObjectOfType<MissionContainerController>();
            MissionLevelUp mission = Progress.FindMissionProgress(container.Selected);
            Assert.Equal("First victories", container.NameText.text);
            Assert.Equal("1/2", container.ConditionText.text);
            Open("MissionGUIController.ActionButton", "MainMenu");
            StartMainMenu();

            int diamonds = Progress.GetPointsAvailable();
            WinLevel("level_world1_1");

            Assert.True(mission.IsCompleted(false));
            Assert.Equal("First victories", Object.FindObjectOfType<MissionRewardGUIController>().TitleText.text);
            // the mission's 10 diamonds, and the Veteran achievement's first step, which the same tokens complete
            int claimed = diamonds + 10 + Data.GetGamesAsset().Achive1Diamonds;
            Assert.Equal(claimed, Progress.GetPointsAvailable());
            Restart();
            StartMainMenu();
            Assert.Equal(claimed, Progress.GetPointsAvailable());
            Assert.True(Object.FindObjectOfType<MainMenuGUI>().ShopButton.gameObject.activeSelf);
        }

        [Fact]
        public void AnAchievementCompletesFromItsTokensAndGrantsItsDiamonds()
        {
            StartMainMenu();
            Open("MainMenuGUI.ContinueButton", "Achive");
            Frames(3);
            var veteran = Object.FindObjectsOfType<AchivsContainerController>().Single(c => c.Selected.id == "achiv_veteran");
            Assert.Equal("Veteran", veteran.TitleText.text);
            Assert.EndsWith("/4", veteran.StatusText.text);
            Assert.Empty(Object.FindObjectsOfType<AchiveCompleteGUI>());
            Open("AchivsGUIController.closeButton", "MainMenu");
            StartMainMenu();

            int diamonds = Progress.GetPointsAvailable();
            WinLevel("level_world1_1");
            WinLevel("level_world1_2");

            var popup = Object.FindObjectOfType<AchiveCompleteGUI>();
            Assert.Equal("Veteran", popup.TitleText.text);
            Assert.Equal(Data.GetGamesAsset().Achive1Diamonds.ToString(), popup.AmountText.text);
            Assert.Equal(diamonds + Data.GetGamesAsset().Achive1Diamonds, Progress.GetPointsAvailable());
            Restart();
            StartMainMenu();
            Assert.Equal(diamonds + Data.GetGamesAsset().Achive1Diamonds, Progress.GetPointsAvailable());
        }
    }
}
