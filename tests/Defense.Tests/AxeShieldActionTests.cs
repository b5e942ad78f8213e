using System.Linq;
using Defense.Core.Assets;
using Defense.GUI;
using Telravo;
using Telravo.RuntimeConsole;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class AxeShieldActionTests : GameTest
    {
        /// <summary>Buys the weapon (or, in the shield shop, the shield) in the level's weapon shop, as its buttons do.</summary>
        private static void Buy(string weaponId, bool shields)
        {
            // Console money first, so the purchase can be paid.
            Singleton<ConsoleController>.Instance2.Execute("money");
            // shields true opens the shield shop instead of the weapon shop.
            Object.FindObjectOfType<LevelGameGUIController>().WeaponShopButton(shields);
            Frames(2);
            Object.FindObjectsOfType<WeaponContainerGUIController>().First(c => c.Weapon.id == weaponId).SelectButton();
            Object.FindObjectOfType<WeaponShopGUIController>().TakeButton();
            Frames(2);
        }

        [Fact]
        public void TheGreatAxesBlowLeavesItsEmptyWhichHealsTheHero()
        {
            Play("level_world1_1");
            Buy("weapon_great_axe", false);

            Assert.Equal("weapon_great_axe", Level.EquippedWeapon.id);
            // the hero hurt, then held by the console's god mode: no blow takes his health
            Hero.Mechanic.SetDamage(new Defense.LevelGame.DamageInfo2 { Power = 50f });
            Singleton<ConsoleController>.Instance2.Execute("god");
            float health = 0f;
            // Records his health each frame until the heal action appears, so health is the value
            // just before the blow.
            Until(() =>
            {
                bool blow = Object.FindObjectsOfType<ActionController>().Any(a => a.Asset != null && a.Asset.id == "empty_great_axe_heal");
                if (!blow)
                    health = Hero.Mechanic.Health;
                return blow;
            }, 20);
            // Three frames let the heal apply.
            Frames(3);

            // its heal: 2% of his full health (his regeneration gives 1 a second)
            Assert.True(Hero.Mechanic.Health >= health + Hero.Mechanic.MaxHealth * 0.02f);
        }

        [Fact]
        public void TheIronShieldShowsItsHintAndItsBlowsTakenGrantTheHeroItsMask()
        {
            // the shield's actions roll their chances on the engine's random numbers: a fixed seed, so that the blows taken roll the same
            UnityEngine.Random.InitState(7);
            Play("level_world1_1");
            Buy("shield_iron", true);

            // the shield's hint comes 6.6 s after it is taken, after the sword's
            string hint = null;
            // Taps each popup until the last one tapped is the shield's hint; hint keeps its last
            // text while no popup is open.
            Until(() => (hint = Object.FindObjectOfType<AutomaticTutorialLauout>() != null ? TapContentPopup() : hint) == "The iron shield takes the blows: step back out of the towers' reach and let it hold.", 10);
            // Then the blows taken must grant the regeneration mask.
            Until(() => Hero.Mechanic.Masks.ActiveMasks().Any(m => m.id == "mask_regeneration"), 40);
        }
    }
}
