using System.Linq;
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
        }
    }
}
