using System.Linq;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.Host;
using Defense.LevelGame;
using Telravo;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class Issue20Tests : GameTest
    {
        protected override bool TutorialDone { get { return false; } }

        private static LevelGameGUIController Hud { get { return Object.FindObjectOfType<LevelGameGUIController>(); } }

        private static void WaitTutorialHero()
        {
            Until(() => Hero != null && Hero.Mechanic != null && Hero.Mechanic.Health > 0 && Object.FindObjectOfType<UnitController>() != null, 10);
            for (int i = 0; i < 300 && (Object.FindObjectOfType<AutomaticTutorialLauout>() != null || i < 100); i++)
                if (Object.FindObjectOfType<AutomaticTutorialLauout>() != null) TapContentPopup(); else Frames(1);
        }

        [Fact]
        public void AMeteorCastRunsItsActionWhoseShellDamagesTheUnits()
        {
            WaitTutorialHero();
            HeroMechanic hero = (HeroMechanic)Hero.Mechanic;
            hero.IncreaseMana(hero.MaxMana);
            Frames(1);

            Hud.UltraSkillButton.UseSkillButton();
            Vector3 at = Camera.main.WorldToScreenPoint(Hero.transform.position + Vector3.right * 1.5f);
            string shown = Printed(() => { Game.Input("touch " + at.x + " " + at.y); Frames(90); });

            Assert.Contains("[audio] play meteor", shown);
            Assert.Contains("[DamageText] 59", shown); // the meteor's 60, less the goblin's armour
        }

        private static void PlayWithItem(string itemId)
        {
            ItemAsset item = Data.GetGamesAsset().items.Single(i => i.id == itemId);
            Progress.Catalog.SetItemKey(item.id, 0);
            Progress.FindItemProgress(item).AddFirst(1);
            Play("level_world1_1");
        }

        [Fact]
        public void ALargePotionUsedRunsItsActionWhichHealsTheHeroToFull()
        {
            SkipTutorial();
            PlayWithItem("item_health_potion");
            Hero.Mechanic.SetDamage(new DamageInfo2 { Power = 50f });
            Assert.True(Hero.Mechanic.Health < Hero.Mechanic.MaxHealth);

            Hud.PrimaryItemButton.UseItemButton();
            Frames(2);

            Assert.Equal(Hero.Mechanic.MaxHealth, Hero.Mechanic.Health);
        }

        [Fact]
        public void ABombUsedThrowsItsShellWhichStunsTheUnitsNotTheHero()
        {
            SkipTutorial();
            PlayWithItem("item_bomb");
            Until(() => Object.FindObjectsOfType<UnitController>().Any(u => u.transform.position.x - Hero.transform.position.x < 4f), 30);
            MaskAsset stun = Resources.Load<MaskAsset>("Content/Masks/Stun");

            Hud.PrimaryItemButton.UseItemButton();
            Until(() => Object.FindObjectsOfType<UnitController>().Any(u => u.Mechanic.Masks.ActiveMasks().Contains(stun)), 3);

            Assert.DoesNotContain(stun, Hero.Mechanic.Masks.ActiveMasks());
        }
    }
}
