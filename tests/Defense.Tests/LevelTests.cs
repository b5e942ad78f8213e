/*
 * Plays whole levels and checks how they end and what the game keeps: a win left alone, a loss
 * with retry, the combo counter, pause, stun, the damage formula and input on the hero. Tests
 * start with Play and wait with Until for a window or state, bounded by seconds. Controllers are
 * looked up with FindObjectOfType, and Restart checks that progress outlived the run.
 */
using System;
using System.Linq;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.LevelGame;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class LevelTests : GameTest
    {
        /// <summary>
        /// Returns the first living unit left of x in the order FindObjectsOfType lists them, or
        /// null when there is none.
        /// </summary>
        private static UnitController UnitNear(float x)
        {
            return Object.FindObjectsOfType<UnitController>().FirstOrDefault(u => !u.IsDead && u.transform.position.x < x);
        }

        [Fact]
        public void ALevelPlayedWithNoInputEndsWonItsStarsAndSoulsKeptAndTheNextLevelOpen()
        {
            Play("level_world1_1");
            int souls = Progress.GetRelicPoints();
            // The following level is still closed before the win, so its opening can be checked at
            // the end.
            Assert.False(Progress.GetLevelByAssetId("level_01_04").IsGateOpenDefault(false));

            Until(() => Object.FindObjectOfType<WinGUIController>() != null, 120);

            int stars = Level.Energy.GetValue();
            Assert.True(stars > 0);
            Assert.Equal(stars, Progress.GetLevelByAssetId("level_world1_1").GetStars(false));
            // The souls gained are the base reward times the kill multiplier: a base reward of 10
            // and a multiplier of 2 add 20.
            Assert.Equal(souls + Level.GetBaseReward() * Level.KillMultiplier, Progress.GetRelicPoints());
            Object.FindObjectOfType<WinGUIController>().OnMapBtn();
            Frames(3);
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
            Restart();
            Assert.Equal(stars, Progress.GetLevelByAssetId("level_world1_1").GetStars(false));
            // After Restart the stars are still stored and the next level is open.
            Assert.True(Progress.GetLevelByAssetId("level_01_04").IsGateOpenDefault(false));
        }

        [Fact]
        public void ALevelWhoseWavesAreTooStrongEndsLostAndTheLoseScreensRetryPlaysItAgain()
        {
            PlayerStateChecks.FireTrigger(Resources.Load<Defense.Core.Assets.ContentAsset>("Content/Contents/TrogHint")); // the troll's hint seen: no window waits for a tap
            PlayerStateChecks.FireTrigger(Resources.Load<Defense.Core.Assets.TriggerAsset>("Content/Triggers/ShieldMacros")); // and the level's shield tutorial
            Play("level_world2_2");

            Until(() => Object.FindObjectOfType<FaleGUIController>() != null, 150);

            Assert.True(Hero.IsDead);
            Assert.Equal(0, Progress.GetLevelByAssetId("level_world2_2").GetStars(false));
            Object.FindObjectOfType<FaleGUIController>().RestartButton();
            // Retry loads the level anew: the wait ends once a living hero stands in wave 0 of the
            // same level.
            Until(() => Hero != null && !Hero.IsDead && Level.WaveIndex == 0, 10);
            Assert.Equal("level_world2_2", Level.LevelAsset.id);
        }

        [Fact]
        public void KillsWithinTheComboTimeRaiseTheComboMultiplierAndItBreaksAfterIt()
        {
            Play("level_world1_1");
            var hud = Object.FindObjectOfType<LevelGameGUIController>();

            Until(() => Level.ComboCount > 0, 90);

            // The HUD shows the multiplier as one more than the combo count: 2 kills show "x3".
            Assert.Equal("x" + (Level.ComboCount + 1), hud.WaveCountText.text);
            Assert.True(hud.WaveCountText.gameObject.activeInHierarchy);
            // With no kill for the combo time, the count falls back to 0 and the text hides.
            Until(() => Level.ComboCount == 0, 30);
            Assert.False(hud.WaveCountText.gameObject.activeInHierarchy);
        }

        [Fact]
        public void PauseStopsTimeResumeRestoresItAndTheMapButtonLeavesTheLevel()
        {
            Play("level_world1_1");
            Object.FindObjectOfType<LevelGameGUIController>().ExitButton();
            Frames(1);
            var pause = Object.FindObjectOfType<PauseGUIController>();
            // Pause sets the time scale to 0; PlayButton sets it back to 1 and closes the window.
            Assert.Equal(0f, Time.timeScale);

            pause.PlayButton();
            Frames(2);
            Assert.Equal(1f, Time.timeScale);
            Assert.Null(Object.FindObjectOfType<PauseGUIController>());

            Object.FindObjectOfType<LevelGameGUIController>().ExitButton();
            Frames(1);
            // The pause window's FaleButton leaves the level for the MainMenu.
            Object.FindObjectOfType<PauseGUIController>().FaleButton();
            Frames(3);
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void AStunnedUnitDoesNotAttackUntilItsStunEnds()
        {
            Play("level_world1_1");
            // Waits for a living unit left of 3 whose condition is LevelValidationRules, then
            // follows that one unit.
            Until(() => UnitNear(3f) != null && UnitNear(3f).GetCurrentConditionType() == typeof(LevelValidationRules), 20);
            UnitController goblin = UnitNear(3f);
            int attacks = 0;
            // Only events of kind Attack are counted.
            goblin.Mechanic.ActionEvent.AddListener((kind, value, source) => attacks += kind == ActionEvent.Attack ? 1 : 0);
            MaskAsset stun = Resources.Load<MaskAsset>("Content/Masks/Stun");

            // the hero is stunned as well, so that the goblin lives through its stun
            goblin.Mechanic.AddMask(stun);
            Hero.Mechanic.AddMask(stun);
            // Runs until 0.1 seconds before the stun ends, so the unit must still be in its stun
            // state with no attack made.
            Frames((int)((stun.time - 0.1f) / EngineLoop.FrameStep));

            Assert.Equal(typeof(StunKnockBackState), goblin.GetCurrentConditionType());
            Assert.Equal(0, attacks);
            // An attack must follow within 2 seconds of the stun ending.
            Until(() => attacks > 0, 2);
        }

        [Fact]
        public void DamageFollowsTheFormulaForArmourAndDamageKind()
        {
            Play("level_world1_1");
            TowerController tower = Object.FindObjectOfType<TowerController>();
            TowerAsset asset = Level.LevelAsset.towers[0];

            float before = tower.Mechanic.Health;
            // One hit of pure Power and one of pure Multiplier, each at 100, so that only armour
            // and damage kind differ.
            tower.Mechanic.SetDamage(new DamageInfo2 { Power = 100f });
            float physical = before - tower.Mechanic.Health;
            before = tower.Mechanic.Health;
            tower.Mechanic.SetDamage(new DamageInfo2 { Multiplier = 100f });
            float magical = before - tower.Mechanic.Health;

            // The ratio of the two losses must equal that of the two armour factors: with a pdef
            // of 20 and an mdef of 50 it is 0.8 / 0.5 = 1.6.
            Assert.Equal((1f - asset.pdef_base / 100f) / (1f - asset.mdef_base / 100f), physical / magical, 3);
        }

        [Fact]
        public void ADragToTheRightMovesTheHeroThere()
        {
            Play("level_world1_1");
            float start = Hero.transform.position.x;
            Vector3 screen = Camera.main.WorldToScreenPoint(Hero.transform.position);

            // the finger goes down beside the hero (a tap on him opens his info)
            Defense.Host.Game.Input(string.Format("drag {0} {1} {2} {1} 1", screen.x + 50, screen.y, screen.x + 300));

            Assert.True(Hero.transform.position.x > start + 1f);
        }

        [Fact]
        public void ATapOnTheHeroShowsHisStatsAndPausesUntilClosed()
        {
            Play("level_world1_1");

            Defense.Host.Game.Input("click HeroController.OnMouseDown");
            var info = Object.FindObjectOfType<HeroInfoGUI>();

            // Health is shown as truncated current and maximum health, such as "80/100", and the
            // game pauses until ActionButton is pressed.
            Assert.Equal((int)Hero.Mechanic.Health + "/" + (int)Hero.Mechanic.MaxHealth, info.InfoTextOne.text);
            Assert.Equal(0f, Time.timeScale);
            info.ActionButton.onClick.Invoke();
            Frames(1);
            Assert.Equal(1f, Time.timeScale);
        }
    }
}
