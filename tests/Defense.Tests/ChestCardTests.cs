/*
 * Drives the chest scene and the card shop from the main menu through their buttons, checking the
 * active scene, the player's holdings and what a restart keeps. Both tests first bring the player
 * to the state after the first wins with WinFirstLevel and then add 100 diamonds. Chest timers and
 * the shop refresh follow the real clock, so they are shortened with StartTimer and awaited by
 * sleeping or with RunUntil. The server clock made with each instance must outlive the game;
 * Dispose closes it and clears its setting before the saved data is deleted.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.Host;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class ChestCardTests : GameTest, IDisposable
    {
        // a server clock on this machine, made before the game starts: the free chest asks for the synchronized time
        private readonly UdpClient clock = TalentTests.ServerClock();

        /// <summary>The tutorial is over and the Veteran achievement's first step's rewards are taken (the chests and the card shop open), as after the first wins.</summary>
        private void WinFirstLevel()
        {
            // The tutorial's trigger is fired, and the restart lets a fresh start read it.
            PlayerStateChecks.FireTrigger(Data.GetGamesAsset().level0Trigger);
            Restart();
            // The mission's rewards are applied directly, without playing for them.
            foreach (RewardAsset reward in Resources.Load<MissionAsset>("Content/Missions/Achiv_Levels").rewards)
                Progress.ApplyReward(reward, true);
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
            Frames(2);
        }

        /// <summary>Every item, and the diamonds: what a chest's rewards add to.</summary>
        private static int Riches()
        {
            // Item counts plus diamonds: 4 items and 20 diamonds make 24.
            return Progress.Upgrades2.Sum(item => item.GetCountOrZero1()) + Progress.GetPointsAvailable();
        }

        [Fact]
        public void AChestOpensFreeWhenItsTimerEndsAndForDiamondsBeforeAndGivesItsRewards()
        {
            WinFirstLevel();
            // The free chest needs the synchronized time, so the game runs in real time until the
            // clock has answered.
            RunUntil(() => Singleton<SNTPController>.Instance2.IsSynchronized);
            Progress.AddTalentPoints(100);
            int riches = Riches();
            Game.Input("click MainMenuGUI.StartButton");
            Game.Frames(3);
            Assert.Equal("Chest", SceneManager.GetActiveScene().name);

            Game.Input("click ChestContainer@FreeChest.OpenButton");
            var reward = Object.FindObjectOfType<RewardGUIController>();
            Assert.NotNull(reward);
            Game.Input("click RewardGUIController.TakeButton");
            Game.Frames(3);
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
            Assert.True(Riches() > riches);
            riches = Riches();

            Game.Input("click MainMenuGUI.StartButton");
            Game.Frames(3);
            var free = Object.FindObjectsOfType<ChestContainer>().Single(c => c.name == "FreeChest");
            Assert.False(free.OpenButton.interactable);
            var wooden = Object.FindObjectsOfType<ChestContainer>().Single(c => c.Selected != null && c.Selected.id == "chest_wooden");
            wooden.UnlockWithDiamondsButton.OnPointerClick(null);
            Assert.Equal("Spend diamonds?", TapContentPopup());
            Game.Input("click RewardGUIController.TakeButton");
            Game.Frames(3);
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
            // The unlock spends diamonds, so the new total only has to stay above the old total
            // less 10.
            Assert.True(Riches() > riches - 10);
            riches = Riches();

            // The free chest's timer is cut to 0.2 s and the thread sleeps 0.3 s, past its end on
            // the real clock.
            Progress.Relics.StartTimer(TimeSpan.FromSeconds(0.2));
            Thread.Sleep(300);
            Game.Input("click MainMenuGUI.StartButton");
            Game.Frames(3);
            Assert.True(Object.FindObjectsOfType<ChestContainer>().Single(c => c.name == "FreeChest").OpenButton.interactable);

            Restart();
            // Every gain was saved, so a fresh start reads the same total.
            Assert.Equal(riches, Riches());
        }

        [Fact]
        public void ACardBoughtInTheCardShopAddsToItsCardsAndTheShopRefreshesWithItsTimer()
        {
            WinFirstLevel();
            Progress.AddTalentPoints(100);
            Game.Input("click MainMenuGUI.BonusButton");
            Game.Frames(3);
            Assert.Equal("CardShop", SceneManager.GetActiveScene().name);
            var offers = Object.FindObjectsOfType<CardShopContainerGUI>();
            Assert.Equal(4, offers.Length);

            // The card behind the second offer, read at the same index, so that its count can be
            // compared after the purchase.
            CardUpgrade card = Progress.Rank.GetNewCards()[1];
            int cards = card.CardCount;
            offers[1].BuyWithDiamondsButton.OnPointerClick(null);
            Assert.Equal("Spend diamonds?", TapContentPopup());
            Game.Frames(3);

            Assert.Equal(90, Progress.GetPointsAvailable());
            Assert.Equal(cards + 3, card.CardCount);
            // The bought offer leaves the shop, so 4 offers become 3.
            Assert.Equal(3, Object.FindObjectsOfType<CardShopContainerGUI>().Length);

            // The shortened timer ends on the real clock while RunUntil waits for the main menu;
            // the shop is then reopened and must show 4 offers again.
            Progress.Rank.StartTimer(TimeSpan.FromSeconds(0.2));
            RunUntil(() => SceneManager.GetActiveScene().name == "MainMenu");
            Game.Frames(2);
            Game.Input("click MainMenuGUI.BonusButton");
            Game.Frames(3);
            Assert.Equal(4, Object.FindObjectsOfType<CardShopContainerGUI>().Length);
            Restart();
            Assert.Equal(cards + 3, card.CardCount);
        }

        /// <summary>
        /// The class lists IDisposable itself, so the interface calls this method and not the base
        /// one. It clears the server setting and closes the clock, then lets the base reset the
        /// engine and delete the data.
        /// </summary>
        public new void Dispose()
        {
            Environment.SetEnvironmentVariable(SNTPController.ServerSetting, null);
            clock.Dispose();
            base.Dispose();
        }
    }
}
