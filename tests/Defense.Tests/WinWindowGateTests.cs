using Defense.GUI;
using Defense.Host;
using Defense.LevelUp;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class WinWindowGateTests : GameTest
    {
        [Fact]
        public void TheWinWindowShowsTheDiamondsPickedUpBeforeAndAfterTheLevelsEndAsGivenAndTheSouls()
        {
            Play("level_world1_1");
            int diamonds = Progress.GetPointsAvailable();
            // a diamond drops and is picked up, a kill leaves its souls
            Level.DropDiamondReward(Hero.transform, true);
            Level.AddSouls(Hero.transform, 7, false);
            Frames(15); // a drop answers taps after 0.4 s
            Object.FindObjectOfType<ItemDropGUIController>().Use();
            // the last kill's diamond is picked up after the level's end, before its window
            string shown = Printed(() =>
            {
                Resolve(() =>
                {
                    Level.DropDiamondReward(Hero.transform, true);
                    Frames(15);
                    Game.Input("click ItemDropGUIController.Use");
                });
                Frames(2);
            });

            // Two diamonds count: the one picked up before the end and the one picked up after it.
            Assert.Equal(diamonds + 2, Progress.GetPointsAvailable());
            Assert.Contains("[LevelRewardText] 2\n", shown);
            Assert.Contains("[SoulsText] 7\n", shown);
            Assert.Contains("[MultiplierText] х" + Level.KillMultiplier + "\n", shown);
            // Total souls are the kill's 7 times the multiplier; with a multiplier of 2 the text
            // would read 14.
            Assert.Contains("[TotalSoulsText] " + 7 * Level.KillMultiplier + "\n", shown);
        }

        [Fact]
        public void WinningWorldOnesSecondLevelMakesTheGateAvailableAndShowsNoGateWindow()
        {
            // World one's first two levels are won in order, each returning to the map.
            foreach (string level in new[] { "level_world1_1", "level_01_04" })
            {
                Play(level);
                Resolve().OnMapBtn();
                UntilTapping(() => Object.FindObjectOfType<MainMenuGUI>() != null, 3);
            }
            // the MainMenu hands the level's events on a second after it opens (the mission macro's window waits meanwhile)
            Frames(60);

            // The gate is the first buff: open, but its timer not started.
            GateTimerObject gate = Progress.Buffs[0];
            Assert.True(gate.IsGateOpen(false));
            Assert.False(gate.IsStarted());
            Assert.Null(Object.FindObjectOfType<GateComplectionGUI>());
        }
    }
}
