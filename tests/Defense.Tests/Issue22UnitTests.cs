using System.Linq;
using Defense.LevelGame;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    /// <summary>World two's first level: its third wave brings the cave units, its fourth the bosses.</summary>
    public class Issue22UnitTests : GameTest
    {
        [Fact]
        public void ACaveJellysAttackThrowsItsBallWhoseHitLeavesAPuddleThatBursts()
        {
            Play("level_world2_1");

            // C_jelly_attack throws the jelly ball; its hit (Jelly_Shell) leaves the puddle, whose Jelly_empty_onDamage bursts later
            UntilTapping(() => Object.FindObjectOfType<Defense.Actions.Jelly_empty_onDamage>() != null, 240);
        }

        [Fact]
        public void TheJellySnowBossesAttackCallsACaveJellyToTheField()
        {
            Play("level_world2_1");

            // Jelly_snowboss_skill: the unit it calls is the boss's first unit
            UntilTapping(() => Object.FindObjectsOfType<UnitController>().Any(unit => unit.name.EndsWith("_From_Action")), 360);
        }
    }
}
