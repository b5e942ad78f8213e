/*
 * Scripts a cave tower's attack as timed sequences: each public entry point spawns opening visual
 * effects and plays a sound, then hands a scheduler to a delayed callback. When that scheduler
 * runs, it looks up the action's TowerAsset and, only if one is found, queues several shell spawns
 * at further delays, each aimed at a lane with a hero or unit collision type. Begine uses an
 * inline scheduler, PlayMidWave and PlayHeroWave have their own, and PlayOpeningWave,
 * PlayLateWave, PlayFinalWave and PlayBossWave all share ScheduleWaveVolley. The Fire methods keep
 * no state, so one of them can be queued by more than one scheduler, as FireHeroPointLeft is.
 */
using System;
using Defense.Core;
using Defense.Core.Assets;
using Defense.LevelGame;
using UnityEngine;
using Action = Defense.LevelGame.Action;

namespace Defense.Actions
{
    /// <summary>
    /// All spawning, audio and timer helpers called here come from the Action base class.
    /// </summary>
    public class CaveAtowerHalfAttack : Action, IActionScript
    {


        /// <summary>
        /// Fires two effects and a sound at once, then after a 1.1 delay checks for a TowerAsset;
        /// if it is missing the burst is skipped, otherwise four identical right-lane hero shells
        /// are queued with delays 0.1, 0.4, 0.8 and 1.2 through the same helper, so they come out
        /// one after another in that order.
        /// </summary>
        public void Begine(String parameter)
        {

            SpawnEffectFromOthers(2, 0, new Vector2(), true, SpawnLane.Right);
            SpawnEffectFromOthers(3, 0, new Vector2(), true, SpawnLane.Right);
            PlayAudioOneShot(0);

            DelayedCallback(1.1f, delegate ()
            {
                var ElfD = GetScriptableAsset<TowerAsset>();
                if (ElfD == null)
                {
                    return;
                }
                DelayedCallback(0.1f, sq);
                DelayedCallback(0.4f, sp);
                DelayedCallback(0.8f, so);
                // The fourth shell is written inline rather than as a named method, but it spawns
                // the same shell as sq, sp and so.
                DelayedCallback(1.2f, delegate ()
                {
                    SpawnShellAt(0, 0, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Right);

                }
                );
            }


            );

        }


        /// <summary>
        /// sq, sp and so have identical bodies; they differ only in the delay Begine queues them
        /// with.
        /// </summary>
        private void sq()
        {
            SpawnShellAt(0, 0, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Right);
        }


        private void sp()
        {
            SpawnShellAt(0, 0, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Right);
        }


        private void so()
        {
            SpawnShellAt(0, 0, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Right);
        }
        /// <summary>
        /// Spawns two right-lane effects and controller audio, then schedules ScheduleWaveVolley
        /// through DelayedCallbackAlt with a delay of 1090.
        /// </summary>
        public void PlayOpeningWave(String parameter)
        {


            SpawnEffectAt(4, 0,
                new Vector2(), false, SpawnLane.Right);
            SpawnEffectFromController(6, 0,
                new Vector2(), false, SpawnLane.Right);
            PlayAudioFromController(0);
            DelayedCallbackAlt(1090f, ScheduleWaveVolley);
        }


        /// <summary>
        /// A null TowerAsset ends the volley with no shells; otherwise it queues four shells
        /// covering both lanes and both collision types, with 571 passed to DelayedCallbackAlt and
        /// 1749, 1687 and 1636 passed to DelayedCallback.
        /// </summary>
        private void ScheduleWaveVolley()
        {
            var ElfD = GetScriptableAsset<TowerAsset>();
            if (ElfD == null)
            {
                return;
            }

            DelayedCallbackAlt(571f, FireHeroPointLeft);
            DelayedCallback(1749f, FireUnitShotLeft);
            DelayedCallback(1687f, FireUnitPointRight);
            DelayedCallback(1636f, FireHeroShotRight);

        }


        /// <summary>
        /// Also queued by ScheduleHeroVolley, so the hero wave reuses this left-lane hero shell.
        /// </summary>
        private void FireHeroPointLeft()
        {
            SpawnShellAtPoint(0, 0, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        private void FireUnitShotLeft()
        {
            SpawnShellAt(1, 1, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        private void FireUnitPointRight()
        {
            SpawnShellAtPoint(0, 0, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        private void FireHeroShotRight()
        {
            SpawnShellAt(0, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        /// <summary>
        /// Same shape as PlayOpeningWave, but the second effect goes to the left lane, audio clip 1
        /// plays, and ScheduleMidVolley follows after a delay of 1554.
        /// </summary>
        public void PlayMidWave(String parameter)
        {

            SpawnEffectOnController(4, 0,
                new Vector2(), false, SpawnLane.Right);
            SpawnEffectFromController(2, 1,
                new Vector2(), true, SpawnLane.Left);
            PlayAudioFromController(1);
            DelayedCallback(1554f, ScheduleMidVolley);
        }


        /// <summary>
        /// Queues four unit-collision shells only when a TowerAsset is found; the calls are not
        /// written in delay order, since FireUnitShotRight at 370 is listed after the 1438 and 1069
        /// ones.
        /// </summary>
        private void ScheduleMidVolley()
        {

            var ElfD = GetScriptableAsset<TowerAsset>();
            if (ElfD == null)
            {
                return;
            }

            DelayedCallbackAlt(1438f, FireUnitShellLeft);
            DelayedCallbackAlt(1069f, FireUnitPointRightSecond);
            DelayedCallback(370f, FireUnitShotRight);
            DelayedCallback(839f, FireUnitShotLeftSecond);


        }


        private void FireUnitShellLeft()
        {
            SpawnShell(0, 0, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        private void FireUnitPointRightSecond()
        {
            SpawnShellAtPoint(0, 1, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        private void FireUnitShotRight()
        {
            SpawnShellAt(0, 0, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        private void FireUnitShotLeftSecond()
        {
            SpawnShellAt(0, 1, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void PlayHeroWave(String parameter)
        {

            SpawnEffectAt(7, 1,
                new Vector2(), false, SpawnLane.Left);
            SpawnEffectFromOthers(6, 1,
                new Vector2(), true, SpawnLane.Left);
            PlayAudioFromController(1);
            DelayedCallbackAlt(1381f, ScheduleHeroVolley);
        }


        /// <summary>
        /// All four shells go through DelayedCallbackAlt; FireHeroPointLeftSecond has the smallest
        /// delay, 193, and FireUnitShellRight the largest, 1932.
        /// </summary>
        private void ScheduleHeroVolley()
        {

            var ElfD = GetScriptableAsset<TowerAsset>();
            if (ElfD == null)
            {
                return;
            }

            DelayedCallbackAlt(1193f, FireHeroPointLeft);
            DelayedCallbackAlt(1932f, FireUnitShellRight);
            DelayedCallbackAlt(193f, FireHeroPointLeftSecond);
            DelayedCallbackAlt(1369f, FireHeroShotLeft);
        }

        private void FireUnitShellRight()
        {
            SpawnShell(1, 1, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }


        private void FireHeroPointLeftSecond()
        {
            SpawnShellAtPoint(1, 0, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        private void FireHeroShotLeft()
        {
            SpawnShellAt(0, 0, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// Reuses ScheduleWaveVolley with a lead-in of 72 instead of PlayOpeningWave's 1090, both
        /// through DelayedCallbackAlt, so its shells follow the opening effects much sooner.
        /// </summary>
        public void PlayLateWave(String parameter)
        {

            SpawnEffectOnController(4, 1,
                new Vector2(), false, SpawnLane.Right);
            SpawnEffectFromOthers(0, 0,
                new Vector2(), true, SpawnLane.Right);
            PlayAudioOnAsset(1);
            DelayedCallbackAlt(72f, ScheduleWaveVolley);
        }


        /// <summary>
        /// Also ends in ScheduleWaveVolley, but queued with DelayedCallback rather than the Alt
        /// helper used by PlayOpeningWave and PlayLateWave.
        /// </summary>
        public void PlayFinalWave(String parameter)
        {

            SpawnEffectNode(6, 0, new Vector2(),
                false, SpawnLane.Left);
            SpawnEffect(6, 1, new Vector2(),
                false, SpawnLane.Left);
            PlayAudioFromController(0);
            DelayedCallback(1780f, ScheduleWaveVolley);
        }

        /// <summary>
        /// Starts background music with PlayBgm instead of a one-shot clip, then reuses
        /// ScheduleWaveVolley after a delay of 1676.
        /// </summary>
        public void PlayBossWave(String parameter)
        {

            SpawnEffectNode(6, 0, new Vector2(),
                true, SpawnLane.Left);
            SpawnEffectOnController(6, 1, new Vector2(),
                false, SpawnLane.Right);
            PlayBgm(0);
            DelayedCallback(1676f, ScheduleWaveVolley);
        }
    }
}
