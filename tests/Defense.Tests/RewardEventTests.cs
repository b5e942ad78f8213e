using System;
using System.Linq;
using System.Threading;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.LevelUp;
using Telravo;
using Telravo.LevelUp;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class RewardEventTests : GameTest
    {
        /// <summary>Two completed achievements queued: one popup at a time, the next once the shown one is confirmed, each granting the diamonds it shows once.</summary>
        [Fact]
        public void QueuedRewardPopupsShowOneAfterAnotherAndGrantOnce()
        {
            // Social missions are skipped. Take(2) yields two at most.
            MissionLevelUp[] missions = Progress.Achievements.SelectMany(a => a.GetAllMissions()).Where(m => !((MissionAsset)m.GetLinkedAsset()).socialMission).Take(2).ToArray();
            int diamonds = Progress.GetPointsAvailable();
            foreach (MissionLevelUp mission in missions)
                Singleton<LevelUpEventManager>.Instance2.AddEventToStack(mission, LevelUpEventKind.GradeReady);
            RunUntil(() => Object.FindObjectOfType<AchiveCompleteGUI>() != null);
            int shown = 0, granted = 0;
            // Each round must show exactly one popup, whose diamonds are already granted when it
            // shows. The total equals the start plus the sum shown so far. The 20 frames after a
            // confirm wait for the next popup.
            for (Frames(2); Object.FindObjectOfType<AchiveCompleteGUI>() != null; Frames(20), shown++)
            {
                AchiveCompleteGUI popup = Assert.Single(Object.FindObjectsOfType<AchiveCompleteGUI>());
                granted += int.Parse(popup.AmountText.text);
                Assert.Equal(diamonds + granted, Progress.GetPointsAvailable());
                popup.ConfirmButton.onClick.Invoke();
            }
            // The check is "at least two" because other queued events may show as well.
            Assert.True(shown >= 2 && granted > 0);
        }

        /// <summary>The offer's reward opens the offer and starts its timer; while the timer runs (also after a restart) no other offer opens; its button loads the Diamonds scene.</summary>
        [Fact]
        public void TheOfferOpensWhenItsTimerAllowsAndItsButtonLoadsTheDiamondsScene()
        {
            RewardAsset offer = UnityEngine.Resources.Load<RewardAsset>("Content/Rewards/Offer");
            Progress.ApplyReward(offer, true);
            // The offer is applied twice, yet only one window may open.
            Progress.ApplyReward(offer, true);
            Frames(2);
            OfferGUIController window = Object.FindObjectOfType<OfferGUIController>();
            Assert.Single(Object.FindObjectsOfType<OfferGUIController>());
            // An mm:ss countdown starting "09:5" shows a ten-minute timer that has just begun.
            Assert.StartsWith("09:5", window.CountdownTimer.GetComponent<UnityEngine.UI.Text>().text);
            window.ActionButton.onClick.Invoke();
            Frames(3);
            Assert.Equal("Diamonds", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            Restart();
            // After the restart the timer still runs, so the same reward opens no window.
            Progress.ApplyReward(offer, true);
            Frames(2);
            Assert.Null(Object.FindObjectOfType<OfferGUIController>());
        }

        /// <summary>The raid event's reward puts the event on the map (from the next start); its node opens the event's window, whose button starts the event's level from the Hero scene.</summary>
        [Fact]
        public void TheRaidEventsWindowStartsItsLevel()
        {
            Progress.ApplyReward(UnityEngine.Resources.Load<RewardAsset>("Content/Rewards/RaidEvent"), true);
            // The raid appears on the map only from the next start.
            Restart();
            Object.FindObjectOfType<EventNode>().ClaimButton.onClick.Invoke();
            Frames(2);
            EventGUIController window = Object.FindObjectOfType<EventGUIController>();
            Assert.Equal(5, window.IconContainer.childCount);
            // "59:5" shows an hour-long timer that has just begun.
            Assert.StartsWith("59:5", window.Timer.GetComponent<UnityEngine.UI.Text>().text);
            window.OkButton.onClick.Invoke();
            Frames(3);
            Assert.True(Data.IsLoaded);
            Assert.Equal("Hero", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        }

    }
}
