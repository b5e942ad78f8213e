using System.Linq;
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
        /// <summary>Two completed achievements queued: the first popup shows and grants its diamonds, the second waits until the first is confirmed.</summary>
        [Fact]
        public void QueuedRewardPopupsShowOneAfterAnotherAndGrantOnce()
        {
            Frames(40);
            MissionLevelUp[] missions = Progress.Achievements.SelectMany(a => a.GetAllMissions()).Where(m => !((MissionAsset)m.GetLinkedAsset()).socialMission).Take(2).ToArray();
            int diamonds = Progress.GetPointsAvailable();
            foreach (MissionLevelUp mission in missions)
                Singleton<LevelUpEventManager>.Instance2.AddEventToStack(mission, LevelUpEventKind.GradeReady);
            Frames(20);
            int first = Progress.GetPointsAvailable() - diamonds;
            Assert.Single(Object.FindObjectsOfType<AchiveCompleteGUI>());
            Assert.True(first > 0);
            Object.FindObjectOfType<AchiveCompleteGUI>().ConfirmButton.onClick.Invoke();
            Frames(20);
            Assert.Single(Object.FindObjectsOfType<AchiveCompleteGUI>());
            int second = Progress.GetPointsAvailable() - diamonds - first;
            Assert.True(second > 0);
            Object.FindObjectOfType<AchiveCompleteGUI>().ConfirmButton.onClick.Invoke();
            Frames(20);
            Assert.Empty(Object.FindObjectsOfType<AchiveCompleteGUI>());
            Assert.Equal(diamonds + first + second, Progress.GetPointsAvailable());
        }
    }
}
