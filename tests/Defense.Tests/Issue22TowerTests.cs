using System.Linq;
using Defense.LevelGame;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

namespace Defense.Tests
{
    public class Issue22TowerTests : GameTest
    {
        [Fact]
        public void AUnitsActionRunsFromItsContentWhenItAttacksTheHero()
        {
            Play("level_world2_1");

            // the level's last wave brings the bat: its first attack on the hero runs its action, which plays the bat's sound
            string printed = Printed(() => Until(() => Object.FindObjectOfType<Defense.Actions.Bat_shell_create>() != null, 150));
            printed += Printed(() => Frames(150));
            Assert.Contains("[audio] play unit_skill", printed);
        }

        [Fact]
        public void ATowersSkillActionRunsFromItsContentAndFiresItsShells()
        {
            Play("level_world2_2");

            Until(() => Object.FindObjectsOfType<ShellController>().Any(s => s.Mechanic.GetAsset4().id == "shell_tower_bolt"), 10);
            Assert.NotNull(Object.FindObjectOfType<Defense.Actions.CaveMTowerBeam>());
        }
    }
}
