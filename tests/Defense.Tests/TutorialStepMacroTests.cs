using System.Linq;
using Defense.GUI;
using Defense.LevelGame;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class TutorialStepMacroTests : GameTest
    {
        /// <summary>
        /// These tests start inside the tutorial level rather than past it.
        /// </summary>
        protected override bool TutorialDone { get { return false; } }

        [Fact]
        public void TheTutorialsTrollDropsARuneWhenItDiesAndItsStepShowsIt()
        {
            // the troll stands (a unit just spawned has its health from its setup, a frame later)
            UntilTapping(() => Object.FindObjectsOfType<UnitController>().Any(u => u.name.Contains("Troll") && u.Mechanic.Health > 0), 40);
            UnitController troll = Object.FindObjectsOfType<UnitController>().First(u => u.name.Contains("Troll") && u.Mechanic.Health > 0);
            // Every tutorial popup open now is tapped away, so the popup found after the death can
            // only be the rune step's.
            while (Object.FindObjectOfType<AutomaticTutorialLauout>() != null)
                TapContentPopup();

            // its death (Tutor_trog_death) spawns the step the unit's content names: the rune falls, its text shows
            troll.Mechanic.SetDamage(new DamageInfo2(DamageKind.Normal, string.Empty) { Power = 100000f, Multiplier = 1f });
            Until(() => Object.FindObjectOfType<Defense.Actions.Tutor_rune_drop>() != null, 3);
            Until(() => Object.FindObjectOfType<AutomaticTutorialLauout>() != null, 3);
            Assert.Equal("The troll dropped a rune: a rune lends the hero its power.", TapContentPopup());
        }

        [Fact]
        public void ALevelsLauncherStartsItsMacroWhichGuidesOnceAndEnds()
        {
            // The class starts in the tutorial, so it is skipped before another level can be
            // played.
            SkipTutorial();
            Play("level_world2_1");
            // The macro's object is named "Macross " plus its type's full name, and it exists from
            // the level's first frame.
            Assert.NotNull(GameObject.Find("Macross Defense.Macros.SkillUpdateMacros"));
            Until(() => Object.FindObjectOfType<AutomaticTutorialLauout>() != null, 2);
            Assert.Equal("The hero's skills grow: spend skill points on them.", TapContentPopup());
            // Two frames let the macro open its next popup after the tap.
            Frames(2);
            Assert.Equal("Tap an upgrade to make its skill stronger.", TapContentPopup());
            Frames(2);
            // Once its last popup is tapped, the macro removes its object.
            Assert.Null(GameObject.Find("Macross Defense.Macros.SkillUpdateMacros"));

            // its trigger is fired: the level played again starts it no more
            Play("level_world2_1");
            Assert.Null(GameObject.Find("Macross Defense.Macros.SkillUpdateMacros"));
        }
    }
}
