/*
 * Chooses the skill tree skill_tree_knight_fire in the Hero scene and plays the first level until
 * a unit is within 6 units of the hero. It then fills his mana, presses the primary skill and
 * checks that the fireball and explosion sounds were printed.
 */
using System.Linq;
using Defense.GUI;
using Defense.LevelGame;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class FireballSkillTests : GameTest
    {
        [Fact]
        public void TheFireTreesFireballFliesAtTheUnitsAndExplodesOnThem()
        {
            OpenHero().SkillOneButton.onClick.Invoke();
            Frames(3);
            Object.FindObjectsOfType<SkillTreeGUIContainerController>().Single(c => c.Selected.id == "skill_tree_knight_fire").SelectButton();
            Frames(3);
            Play("level_world1_1");
            // Mathf.Abs also counts units behind the hero.
            Until(() => Object.FindObjectsOfType<UnitController>().Any(u => Mathf.Abs(u.transform.position.x - Hero.transform.position.x) < 6f), 40);
            HeroMechanic hero = (HeroMechanic)Hero.Mechanic;
            hero.IncreaseMana(hero.MaxMana);

            string shown = Printed(() => { Object.FindObjectOfType<LevelGameGUIController>().PrimarySkillButton.UseButton.OnPointerClick(null); Frames(90); });

            Assert.Contains("[audio] play fireball", shown);
            Assert.Contains("[audio] play explosion", shown);
        }
    }
}
