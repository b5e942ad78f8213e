/*
 * Combat tests on the first world level. One checks the strike skill's damage to a nearby unit,
 * and the other checks the number of bolts the ice-and-fire runeword throws.
 */
using System.Collections.Generic;
using System.Linq;
using Defense.GUI;
using Defense.LevelGame;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class StrikeRunewordTests : GameTest
    {
        [Fact]
        public void AStrikeCastNextToAUnitHurtsIt()
        {
            Play("level_world1_1");
            UnitController goblin = null;
            // Takes the first unit whose x is less than 3 past the hero's. The difference is not
            // absolute, so any unit left of the hero also matches.
            Until(() => (goblin = Object.FindObjectsOfType<UnitController>().FirstOrDefault(u => u.transform.position.x - Hero.transform.position.x < 3f)) != null, 40);
            HeroMechanic hero = (HeroMechanic)Hero.Mechanic;
            // Full mana, so the cast cannot fail for lack of it.
            hero.IncreaseMana(hero.MaxMana);

            Object.FindObjectOfType<LevelGameGUIController>().PrimarySkillButton.UseButton.OnPointerClick(null);

            // the strike's bolt lands before the hero's blow (40, which kills the goblin): it takes the strike's 30
            UntilTapping(() => goblin.Mechanic.Health < goblin.Mechanic.MaxHealth, 3);
            // Exactly the strike's 30 must be lost, with a tolerance of 0 decimal places.
            Assert.Equal(30f, goblin.Mechanic.MaxHealth - goblin.Mechanic.Health, 0);
        }

        [Fact]
        public void TheIceAndFireRunewordThrowsAllItsShells()
        {
            Play("level_world1_1");
            // Drops the fi and ic runes one second apart, for the combo button to use.
            foreach (string line in new[] { "drop fi", "wait 1", "drop ic", "wait 1" })
                Defense.Host.Game.Input(line);

            Object.FindObjectOfType<RunaGUIController>().ComboButton.OnPointerClick(null);

            // its empty throws 26 bolts over eight seconds
            var thrown = new HashSet<ShellController>();
            float end = Time.time + 12f;
            // The HashSet collects every bolt seen across frames, so a bolt alive over several
            // frames counts once. The 12 s window covers the eight-second throw.
            UntilTapping(() => { thrown.UnionWith(Object.FindObjectsOfType<ShellController>().Where(s => s.Mechanic.GetAsset4().id == "shell_rune_bolt")); return Time.time > end; }, 13);
            Assert.Equal(26, thrown.Count);
        }
    }
}
