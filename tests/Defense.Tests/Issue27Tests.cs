using Defense.GUI;
using Defense.Host;
using Defense.LevelUp;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class Issue27Tests : GameTest
    {
        private static void Win(string level)
        {
            Play(level);
            Game.Input("levelresolve3");
            UntilTapping(() => Object.FindObjectOfType<WinGUIController>() != null, 20);
            Object.FindObjectOfType<WinGUIController>().OnMapBtn();
            Frames(3);
        }

        [Fact]
        public void WinningWorldOnesSecondLevelMakesTheGateAvailableAndShowsNoGateWindow()
        {
            Win("level_world1_1");
            UntilTapping(() => Object.FindObjectOfType<MainMenuGUI>() != null && Object.FindObjectOfType<AutomaticTutorialLauout>() == null, 3);
            Win("level_world1_2");
            // the MainMenu hands the level's events on a second after it opens (the mission macro's window waits meanwhile)
            Frames(60);

            GateTimerObject gate = Progress.Buffs[0];
            Assert.True(gate.IsGateOpen(false));
            Assert.False(gate.MNDLLPEOFCB());
            Assert.Null(Object.FindObjectOfType<GateComplectionGUI>());
        }
    }
}
