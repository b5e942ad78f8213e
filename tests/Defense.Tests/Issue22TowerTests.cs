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

            // the level's last wave brings the smith: when it meets the hero its skill grants it its mask
            UntilTapping(() => Object.FindObjectsOfType<UnitController>().Any(u => u.GetComponent<Defense.Actions.Unit_smith_eqmask>() != null
                && u.Mechanic.Masks.ActiveMasks().Contains(smith.masks[0])), 150);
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
