using Defense.Core.Assets;
using Defense.GUI;
using Defense.LevelGame;
using Telravo;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class ReplayTests : GameTest
    {
        [Fact]
        public void ARecordedInputReplaysInTheLevel()
        {
            Play("level_world1_1");
            float start = Hero.transform.position.x;

            // the recording: the finger goes down and drags to the right edge, is held there for 1.5 s, then lifts
            Defense.Host.Game.Input("click GrabRecordController.PlayAction");
            // There are three spans of 30 frames. In the first the hero walks during the drag, in
            // the second he is still walking, and in the third he must stay put.
            Frames(30);
            float walking = Hero.transform.position.x;
            Frames(30);
            float stopped = Hero.transform.position.x;
            Frames(30);

            Assert.True(walking > start + 0.5f, "walking " + start + " → " + walking);
            Assert.True(stopped > walking + 0.5f, "still walking " + walking + " → " + stopped);
            // After the finger lifts, the hero's x must not change by a tenth of a unit.
            Assert.Equal(stopped, Hero.transform.position.x, 1);
        }
    }
}
