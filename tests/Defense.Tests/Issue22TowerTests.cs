using System.Linq;
using Defense.Core.Assets;
using Defense.LevelGame;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

namespace Defense.Tests
{
    public class Issue22TowerTests : GameTest
    {
        [Fact]
        public void AUnitsSkillActionGrantsTheMaskOfItsContentWhenItMeetsTheHero()
        {
            Play("level_world2_1");
            UnitAsset smith = Resources.Load<UnitAsset>("Content/Units/Smith");

            // the level's last wave brings the smith: when it meets the hero (its walk, TutorialStepRules, ends) its skill grants it its mask
            UnitController unit = null;
            UntilTapping(() => (unit = Object.FindObjectsOfType<UnitController>().FirstOrDefault(u => u.GetComponent<Defense.Actions.Unit_smith_eqmask>() != null
                && u.GetCurrentConditionType() == typeof(TutorialStepRules))) != null, 150);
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
            Vector3 screen = Camera.main.WorldToScreenPoint(Hero.transform.position + Vector3.right * 7f);
            Defense.Host.Game.Input(string.Format("touch {0} {1} 8", screen.x, screen.y));
            Until(() => Object.FindObjectsOfType<ShellController>().Any(s => s.Mechanic.GetAsset4().id == "shell_tower_bolt"), 10);
        }
    }
}
