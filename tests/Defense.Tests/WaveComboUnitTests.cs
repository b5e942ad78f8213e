/*
 * Plays world one's first level through the shared GameTest helpers and checks several things: the
 * next-wave button and its bonus, the combo and damage text printed to the log, a unit's health
 * bar, a freeze mask's knockback, a repeated console kill, and leaving the tutorial from the pause
 * window. Each test drives the game either by a set number of frames or by Until with a time
 * limit. It then asserts on scene objects, or on the lines printed while a Printed block ran.
 */
using System.Linq;
using System.Reflection;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.LevelGame;
using Telravo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class WaveComboUnitTests : GameTest
    {
        /// <summary>
        /// Skips dead units and yields null while none is alive, so callers wait for a non-null
        /// result with Until before using it.
        /// </summary>
        private static UnitController FirstUnit()
        {
            return Object.FindObjectsOfType<UnitController>().FirstOrDefault(u => !u.IsDead);
        }

        [Fact]
        public void AWaveWaitsItsDelayWithTheNextWaveButtonShownAndACallDuringTheWaitStartsItWithItsBonus()
        {
            Play("level_world1_1");
            var hud = Object.FindObjectOfType<LevelGameGUIController>();
            var button = hud.NextWaveObject.GetComponent<Button>();
            // Taken right after Play, so the check below measures the whole wait before the first
            // wave; the 0.5 s margin absorbs frame timing.
            float start = Time.time;

            Assert.True(hud.NextWaveObject.activeSelf && button.interactable);
            Until(() => Level.WaveIndex == 0, 5);
            Assert.True(Time.time - start >= Level.LevelAsset.waves[0].delay - 0.5f);
            Until(() => !hud.NextWaveObject.activeSelf, 2);

            // the first wave runs its time, then the wait before the second shows the button again
            Until(() => hud.NextWaveObject.activeSelf, Level.LevelAsset.waves[0].wave[0].time + 1f);
            Assert.True(button.interactable);
            Assert.Equal(0, Level.WaveIndex);
            // Read just before clicking: a click during the wait must advance WaveIndex to 1
            // within one frame, raise this value and leave the button disabled.
            int currency = Level.Health.GetValue();
            button.OnPointerClick(null);
            Frames(1);

            Assert.Equal(1, Level.WaveIndex);
            Assert.True(Level.Health.GetValue() > currency);
            Assert.False(button.interactable);
        }

        [Fact]
        public void AComboOfFiveKillsShowsItsNoticeInWordsAndAHitShowsItsDamageOnce()
        {
            Play("level_world1_1");

            string printed = Printed(() =>
            {
                // Six combo hits five frames apart must print the "Combo x5!" notice; the 30
                // frames after the loop give it time to be printed before capture ends.
                for (int kill = 0; kill < 6; kill++)
                {
                    Level.HandleComboHit();
                    Frames(5);
                }
                Frames(30);
            });

            Assert.Contains("[DamageText] Combo x5!", printed);
            // A living unit is needed; one hit of power 5 over two frames must print exactly one
            // DamageText line.
            Until(() => FirstUnit() != null, 10);
            printed = Printed(() =>
            {
                FirstUnit().Mechanic.SetDamage(new DamageInfo2 { Power = 5f });
                Frames(2);
            });
            Assert.Single(printed.Split('\n').Where(line => line.StartsWith("[DamageText]")));
        }

        [Fact]
        public void AUnitsHealthBarFollowsItsHealth()
        {
            Play("level_world1_1");
            Until(() => FirstUnit() != null, 10);
            UnitController unit = FirstUnit();
            Frames(1);

            unit.Mechanic.SetDamage(new DamageInfo2 { Power = 10f });
            // progressBar is a non-public instance field, so it is read by reflection from the
            // unit's CharacterGUIController.
            var bar = (GUIProgressCharacterController)typeof(CharacterGUIController).GetField("progressBar", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(unit.Mechanic.GetComponent<CharacterGUIController>());

            Assert.True(bar.gameObject.activeSelf);
            // the first wave's first unit is a goblin: its bar's width, and the part of it its health fills
            float width = Resources.Load<UnitAsset>("Content/Units/Goblin").hp_bar_width - 0.064f;
            // Expected offset is minus the bar width times the fraction of health lost, to three
            // decimals; with hp_bar_width 0.564 (width 0.5) and health 70 of 100 it is -0.5 × 0.3
            // = -0.15.
            Assert.Equal(-width * (1f - unit.Mechanic.Health / unit.Mechanic.BaseHealth), bar.PrimaryBar.targetRect.offsetMax.x, 3);
        }

        [Fact]
        public void AUnitWithAFreezeMaskIsKnockedBack()
        {
            Play("level_world1_1");
            // Waits up to 30 s for a unit in the LevelValidationRules condition, so its x is
            // recorded before the mask is added.
            Until(() => FirstUnit() != null && FirstUnit().GetCurrentConditionType() == typeof(LevelValidationRules), 30);
            UnitController unit = FirstUnit();
            float x = unit.transform.position.x;

            unit.Mechanic.AddMask(Resources.Load<MaskAsset>("Content/Masks/Freeze"));
            Frames(10);

            // Ten frames after the Freeze mask, the unit must be in LevelConditionRules2 and stand
            // further right than before.
            Assert.Equal(typeof(LevelConditionRules2), unit.GetCurrentConditionType());
            Assert.True(unit.transform.position.x > x);
        }

        [Fact]
        public void TheConsolesKillunitsTwiceKillsEachUnitOnceAndTheLevelEndsOnce()
        {
            Play("level_world1_1");
            var hud = Object.FindObjectOfType<LevelGameGUIController>();

            string printed = Printed(() =>
            {
                // Each wave is started by its button, given 150 frames, then hit by killunits
                // twice; the second call must not kill anything again.
                for (int wave = 0; wave < Level.LevelAsset.waves.Count; wave++)
                {
                    Until(() => hud.NextWaveObject.activeSelf, 45);
                    hud.NextWaveObject.GetComponent<Button>().OnPointerClick(null);
                    // the wave's units come out within its first seconds
                    Frames(150);
                    Defense.Host.Game.Input("killunits");
                    Defense.Host.Game.Input("killunits");
                }
                // The 60 frames after the win window appear leave room for any second completion
                // to be printed before capture ends.
                Until(() => Object.FindObjectOfType<WinGUIController>() != null, 10);
                Frames(60);
            });

            Assert.Single(printed.Split('\n').Where(line => line.StartsWith("analytics: level completed")));
        }
    }

    public class TutorialLeaveTests : GameTest
    {
        /// <summary>
        /// Returning false keeps the tutorial pending, so a level is already loading and the test
        /// waits for it instead of calling Play.
        /// </summary>
        protected override bool TutorialDone { get { return false; } }

        [Fact]
        public void LeavingTheTutorialThroughThePauseOpensTheMapWithNoErrorAndTheTutorialIsStillToPlay()
        {
            Until(() => Level.LevelAsset != null && Object.FindObjectOfType<LevelGameGUIController>() != null, 5);

            string printed = Printed(() =>
            {
                // The exit button opens the pause window one frame later; FaleButton on it must
                // lead to MainMenu without any exception in the log.
                Object.FindObjectOfType<LevelGameGUIController>().ExitButton();
                Frames(1);
                Object.FindObjectOfType<PauseGUIController>().FaleButton();
                Frames(5);
            });

            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
            Assert.DoesNotContain("Exception", printed);
            Assert.True(PlayerStateChecks.IsTriggered(Data.GetLevel0Trigger()));
        }
    }
}
