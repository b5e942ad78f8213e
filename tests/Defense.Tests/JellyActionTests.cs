using System.Linq;
using Defense.LevelGame;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    /// <summary>World two's first level: its third wave brings the cave units, its fourth the bosses.</summary>
    public class JellyActionTests : GameTest
    {
        [Fact]
        public void ACaveJellysAttackThrowsItsBallWhoseHitLeavesAPuddleThatBursts()
        {
            Play("level_world2_1");

            // C_jelly_attack throws the jelly ball; its hit (Jelly_Shell) leaves the puddle, whose Jelly_empty_onDamage bursts later
            Defense.Actions.Jelly_empty_onDamage puddle = null;
            // The puddle's x is read as soon as it appears. The blast must then come within 3 s
            // and burst at that same x, to one decimal.
            UntilTapping(() => (puddle = Object.FindObjectOfType<Defense.Actions.Jelly_empty_onDamage>()) != null, 240);
            float x = puddle.transform.position.x;
            ShellController blast = null;
            Until(() => (blast = Object.FindObjectsOfType<ShellController>().FirstOrDefault(s => s.Mechanic.GetAsset4().id == "shell_cave_blast")) != null, 3);

            Assert.Equal(x, blast.transform.position.x, 1);
        }

        [Fact]
        public void TheJellySnowBossesAttackCallsACaveJellyToTheField()
        {
            Play("level_world2_1");

            // Jelly_snowboss_skill: the unit it calls is the boss's first unit
            UnitController called = null;
            // A unit called by an action is found by the "_From_Action" ending of its name; the
            // wait is up to 360 s of tapping.
            UntilTapping(() => (called = Object.FindObjectsOfType<UnitController>().FirstOrDefault(unit => unit.name.EndsWith("_From_Action"))) != null, 360);

            Assert.Equal("unit_cave_jelly", called.Mechanic.GetAsset().id);
        }
    }
}
