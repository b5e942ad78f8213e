using System.Linq;
using Defense.Core.Assets;
using Defense.LevelGame;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

namespace Defense.Tests
{
    /// <summary>
    /// Each test plays a level and waits on the skill action's effect, found by the action's
    /// component on the unit, tower or shell.
    /// </summary>
    public class TowerSkillActionTests : GameTest
    {
        [Fact]
        public void AUnitsSkillActionGrantsTheMaskOfItsContentWhenItMeetsTheHero()
        {
            Play("level_world2_1");
            UnitAsset smith = Resources.Load<UnitAsset>("Content/Units/Smith");

            // the level's last wave brings the smith: when it meets the hero (its walk, TutorialStepRules, ends) its skill grants it its mask
            UnitController unit = null;
            // The predicate stores the unit it finds, so the wait also picks out which smith is
            // used. It ends only while the smith's walk is still running.
            UntilTapping(() => (unit = Object.FindObjectsOfType<UnitController>().FirstOrDefault(u => u.GetComponent<Defense.Actions.Unit_smith_eqmask>() != null
                && u.GetCurrentConditionType() == typeof(TutorialStepRules))) != null, 150);
            // Checked before the meeting, so the later Contains proves that the meeting granted
            // the mask and that the mask was not there from spawn.
            Assert.DoesNotContain(smith.masks[0], unit.Mechanic.Masks.ActiveMasks());
            UntilTapping(() => unit.GetCurrentConditionType() != typeof(TutorialStepRules), 40);

            Assert.Contains(smith.masks[0], unit.Mechanic.Masks.ActiveMasks());
        }

        [Fact]
        public void ATowersSkillActionRunsFromItsContentAndFiresItsShells()
        {
            // a player who has been through the level's shield tutorial (its macro's first start loads the level anew with the shields)
            PlayerStateChecks.FireTrigger(Resources.Load<TriggerAsset>("Content/Triggers/ShieldMacros"));
            Play("level_world2_2");
            Assert.Contains(Object.FindObjectsOfType<TowerController>(), t => t.GetComponent<Defense.Actions.CaveMTowerBeam>() != null);

            // the hero walks right, into the reach of the cave's magic tower: it casts its beam at him
            WalkRight();
            Until(() => Object.FindObjectsOfType<ShellController>().Any(s => s.Mechanic.GetAsset4().id == "shell_tower_bolt"), 10);
        }

        [Fact]
        public void TheSnowDropTowersAttackThrowsOneOfItsThreeShellsAtTheHero()
        {
            Play("level_01_04");
            float start = Time.time;
            UntilTapping(() => Time.time > start + 3, 4); // the level's first windows
            TowerController tower = Object.FindObjectsOfType<TowerController>().Single(t => t.GetComponent<Defense.Actions.Tower2OnShell>() != null);

            // the hero walks right, into its reach: each attack plays its sound and, a moment later, throws a shell at him
            WalkRight();
            ShellController shell = null;
            // Output is captured only during the wait for the shell, so the sound asserted below
            // comes from this attack. The cast makes both sides the interface type, so the shell
            // is matched to this tower by reference.
            string shown = Printed(() => UntilTapping(() => (shell = Object.FindObjectsOfType<ShellController>()
                .FirstOrDefault(s => s.Mechanic.Actions.LevelEvents == (IUnitSkillSource)tower.Mechanic)) != null, 15));

            Assert.Contains("[audio] play explosion\n", shown);
            Assert.Contains(shell.Mechanic.GetAsset4(), Resources.Load<TowerAsset>("Content/Towers/SnowBTower").shells);
            Assert.Equal(LayerMask.NameToLayer("Hero Collision"), shell.gameObject.layer);
            // Health is read once the shell exists but before it lands, so the drop measured below
            // is this shell's.
            float health = Hero.Mechanic.Health;
            // Unity's == reports a destroyed object as null, so this waits until the shell has hit
            // and been destroyed.
            UntilTapping(() => shell == null, 5);
            Assert.True(Hero.Mechanic.Health < health);
        }

        /// <summary>A finger held 8 s 7 units right of the hero: he walks there.</summary>
        private static void WalkRight()
        {
            // The console's touch takes screen pixels, so the world point 7 units right of the
            // hero is projected through the main camera.
            Vector3 screen = Camera.main.WorldToScreenPoint(Hero.transform.position + Vector3.right * 7f);
            Defense.Host.Game.Input(string.Format("touch {0} {1} 8", screen.x, screen.y));
        }
    }
}
