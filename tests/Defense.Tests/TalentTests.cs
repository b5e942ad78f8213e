/*
 * Tests of talent upgrades, which need synchronized time. A UDP server on the loopback answers
 * time requests, and its port is published through SNTPController.ServerSetting before the game
 * starts. The constructor clears that setting again, and Dispose closes the server before
 * GameTest's own cleanup. OpenTalents waits for the clock to synchronize, grants stars and
 * diamonds and opens the Talent scene. The tests then start upgrades, run their timers out or
 * finish them with diamonds.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Defense.GUI;
using Defense.Host;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class TalentTests : GameTest, IDisposable
    {
        // made before the game starts (field initializers run before GameTest's constructor): a server clock on this machine,
        // since a talent's upgrade needs the synchronized time
        private readonly UdpClient clock = ServerClock();

        public TalentTests()
        {
            // Runs after the base constructor. The field initializer had already set the variable
            // before the game started.
            Environment.SetEnvironmentVariable(SNTPController.ServerSetting, null);
        }

        internal static UdpClient ServerClock()
        {
            // Port 0 lets the system pick a free loopback port, read back below for the setting.
            var clock = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            Task.Run(async () =>
            {
                // Answers each request in turn. Disposing the client makes ReceiveAsync throw,
                // which ends the loop.
                while (true)
                {
                    UdpReceiveResult request = await clock.ReceiveAsync();
                    var answer = new byte[48];
                    answer[0] = 0x1C;
                    // Seconds since 1900 in NTP's 64-bit form: the whole seconds fill the high 32
                    // bits and the fraction times 2^32 fills the low 32. For example, a fraction
                    // of 0.5 gives 0x80000000.
                    double seconds = (DateTime.UtcNow - new DateTime(1900, 1, 1)).TotalSeconds;
                    ulong now = (ulong)seconds << 32 | (ulong)((seconds - Math.Floor(seconds)) * 4294967296.0);
                    for (int i = 0; i < 8; i++)
                        answer[32 + i] = answer[40 + i] = (byte)(now >> (56 - 8 * i));
                    await clock.SendAsync(answer, answer.Length, request.RemoteEndPoint);
                }
            });
            Environment.SetEnvironmentVariable(SNTPController.ServerSetting, "127.0.0.1:" + ((IPEndPoint)clock.Client.LocalEndPoint).Port);
            return clock;
        }

        /// <summary>Gives the player stars and diamonds and opens the Talent scene from the map, once the clock is synchronized.</summary>
        private LevelUpManager OpenTalents(int stars, int diamonds)
        {
            // No scene is opened before the clock is synchronized, since an upgrade needs the
            // synchronized time.
            RunUntil(() => Singleton<SNTPController>.Instance2.IsSynchronized);
            var progress = Singleton<LevelUpManager>.Instance2;
            progress.AddSkillPoints(stars);
            progress.AddTalentPoints(diamonds);
            Game.Input("click MainMenuGUI.NewGameButton");
            Game.Frames(3);
            return progress;
        }

        [Fact]
        public void ATalentsUpgradeIsPaidEndsOnItsTimerWithItsNotificationAndTheNextIsFinishedWithDiamonds()
        {
            LevelUpManager progress = OpenTalents(5, 100);
            var talent = Object.FindObjectOfType<TalentContainerGUIController>();
            TalentEntry entry = progress.FindTalentEntry(talent.Selected);

            Game.Input("click TalentContainerGUIController.SelectButton");
            Game.Frames(2);
            // Starting the upgrade costs one of the five stars, leaving 4. The level stays 0 until
            // the timer ends, and the timer runs between 1 and 30 seconds.
            Assert.Equal(4, progress.GetAvailablePoints());
            Assert.Equal(0, entry.GetLevel());
            Assert.InRange(entry.GetLevelTimer().GetRemainingTime().TotalSeconds, 1, 30);
            Assert.True(talent.DiamondUnlockButton.gameObject.activeSelf);

            // The timer is cut to 0.2 s and the 300 ms sleep lets it expire in real time before
            // the frames update the level to 1.
            entry.GetLevelTimer().StartTimer(TimeSpan.FromSeconds(0.2));
            Thread.Sleep(300);
            Game.Frames(2);
            Assert.Equal(1, entry.GetLevel());
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
            // Back on the map, the finished upgrade's notification appears with the talent's name.
            RunUntil(() => Object.FindObjectOfType<TalenUpdateNotification>() != null);
            var notification = Object.FindObjectOfType<TalenUpdateNotification>();
            Assert.Equal("Power", notification.nameText.text);

            Game.Input("click MainMenuGUI.NewGameButton");
            Game.Frames(3);
            talent = Object.FindObjectOfType<TalentContainerGUIController>();
            Game.Input("click TalentContainerGUIController.SelectButton");
            Game.Frames(2);
            // The next upgrade takes two more stars, so 4 - 2 = 2 remain.
            Assert.Equal(2, progress.GetAvailablePoints());
            int price = int.Parse(talent.DiamondUnlockButton.LevelText.text);
            talent.DiamondUnlockButton.OnPointerClick(null);
            // Finishing with diamonds asks for confirmation, then charges the price the button
            // showed, leaving 100 - price diamonds.
            Assert.Equal("Spend diamonds?", TapContentPopup());
            RunUntil(() => talent.LevelText.text == "2");

            Assert.True(price > 0);
            Assert.Equal(100 - price, progress.GetPointsAvailable());
            Assert.Equal(2, entry.GetLevel());
            Assert.Equal("2", talent.LevelText.text);
        }

        [Fact]
        public void WithoutEnoughStarsAnUpgradeDoesNotStart()
        {
            LevelUpManager progress = OpenTalents(0, 100);
            var talent = Object.FindObjectOfType<TalentContainerGUIController>();
            TalentEntry entry = progress.FindTalentEntry(talent.Selected);

            // With no stars the upgrade button is not interactable, and pressing select anyway
            // starts no timer.
            Assert.False(talent.UpgradeButton.interactable);
            Game.Input("click TalentContainerGUIController.SelectButton");
            Game.Frames(2);

            Assert.False(entry.GetLevelTimer().IsStarted());
            Assert.Equal(0, progress.GetAvailablePoints());
            Assert.True(talent.UpgradeButton.gameObject.activeSelf);
        }

        public new void Dispose()
        {
            // The time server is closed before the base cleanup runs.
            clock.Dispose();
            base.Dispose();
        }
    }
}
