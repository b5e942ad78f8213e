/*
 * Adds to LevelController the small iterator classes that run its coroutines, and members that
 * forward to its other methods. Most state classes derive from RoutineState, which builds its
 * inner routine from Run on the first MoveNext and passes its Current through. The caller sets the
 * fields, Owner above all, before stepping the state. The forwarding members map several names
 * onto one implementation, such as SelectItem, AddExperience, AddSouls or CompleteLevel, passing
 * their arguments unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Telravo;
using Defense.Core.Assets;
using Defense.LevelUp;

namespace Defense.LevelGame
{
    // what no piece holds: the rest of the decompiled coroutine state classes, and names the pieces call
    public partial class LevelController : Singleton<LevelController>, Telravo.RuntimeConsole.IRuntimeConsoleHandler
    {
        // runs a coroutine of LevelController as the body of a state class
        private abstract class RoutineState : IEnumerator
        {
            /// <summary>
            /// Must be set before the first MoveNext, because the Run bodies that use it read it
            /// then.
            /// </summary>
            internal LevelController Owner;
            private IEnumerator routine;

            /// <summary>
            /// Before the first MoveNext there is no routine, so Current is null instead of
            /// throwing.
            /// </summary>
            public object Current { get { return routine == null ? null : routine.Current; } }

            public bool MoveNext()
            {
                // Run is called only once, on the first step, so fields assigned after
                // construction are seen by the routine.
                routine = routine ?? Run();
                return routine.MoveNext();
            }

            public void Reset()
            {
                // A state cannot be replayed; a new instance is needed to run again.
                throw new NotSupportedException();
            }

            protected abstract IEnumerator Run();
        }

        // waits the next wave's delay, then starts it
        private class TimerRoutineState : RoutineState
        {
            protected override IEnumerator Run()
            {
                // For example, with WaveIndex 2 and a next wave, the deadline is now plus
                // waves[3].delay; with no next wave the delay is 0. Real time is used, so
                // Time.timeScale does not stretch the wait.
                Owner.nextWaveTime = Time.realtimeSinceStartup + (Owner.HasNextWave() ? Owner.LevelAsset.waves[Owner.WaveIndex + 1].delay : 0f);
                // Started by its name as a string, so renaming EWaitForNextWave breaks this
                // without a compile error; this state itself yields nothing and ends at once.
                Owner.StartCoroutine("EWaitForNextWave");
                yield break;
            }
        }

        /// <summary>
        /// Both add nothing to TimerRoutineState and run the same next-wave timing.
        /// </summary>
        private sealed class GameOverState : TimerRoutineState { }

        private sealed class DelayedStartIterator : TimerRoutineState { }

        private sealed class ComboDelayState : RoutineState
        {
            protected override IEnumerator Run()
            {
                // One second passes, then OnComboHit is invoked and the routine ends.
                yield return new WaitForSeconds(1f);
                OnComboHit.Invoke();
            }
        }

        private sealed class TimelineUnitState : RoutineState
        {
            internal float Delay, Duration;
            internal WaveAsset Wave, NextWave;
            internal int UnitIndex, WaveIndex;

            protected override IEnumerator Run()
            {
                // The wave unit routine is returned as is, so this state steps straight through
                // ShowWaveUnitLater.
                return Owner.ShowWaveUnitLater(Delay, Wave, UnitIndex);
            }
        }

        private sealed class AssetLoadRoutine : RoutineState
        {
            internal RunaAsset Asset, AssetCopy;

            protected override IEnumerator Run()
            {
                // Only Asset is passed on to StartingLevelGame.
                return Owner.StartingLevelGame(Asset);
            }
        }

        private sealed class LevelStartRoutine : RoutineState
        {
            protected override IEnumerator Run()
            {
                return Owner.SendWinEventNewX2Gold();
            }
        }

        private sealed class LevelUpState
        {
            internal List<WeaponAsset> Weapons;

            internal void AddWeaponAsset(WeaponLevelUp weapon)
            {
                // The linked asset is cast with as, so a non-weapon asset adds null; Weapons must
                // be assigned first or Add throws.
                Weapons.Add(weapon.GetLinkedAsset() as WeaponAsset);
            }
        }

        private sealed class ColorFilter
        {
            internal AssetColor Color;

            internal bool MatchesColor(RunaAsset runa)
            {
                // Used as a predicate: true when the rune has exactly this filter's colour.
                return runa.color == Color;
            }
        }

        private sealed partial class ComboTimerState
        {
            internal float duration, startValue;
            internal int state;
            internal object current;
            internal LevelController owner;

            object IEnumerator<object>.Current { get { return current; } }

            // the combo breaks when no kill comes within its time
            public bool MoveNext()
            {
                // State 0 yields a wait of duration seconds; the next step calls ResetCombo and
                // returns false; any other state just returns false, so ResetCombo runs at most
                // once per instance.
                switch (state)
                {
                    case 0:
                        current = new WaitForSeconds(duration);
                        state = 1;
                        return true;
                    case 1:
                        state = -1;
                        owner.ResetCombo();
                        break;
                }
                return false;
            }
        }

        private sealed partial class EntrySpawnState
        {
            object IEnumerator.Current { get { return CurrentValue; } }

            public void Dispose()
            {
                State = -1;
            }
        }

        private sealed partial class ActionSpawnEnumerator
        {
            private IEnumerator routine;

            object IEnumerator.Current { get { return Current; } }

            public bool MoveNext()
            {
                // Current is copied after each step so it always holds the inner iterator's latest
                // yield.
                routine = routine ?? Owner.TriggerActionsDelayed(Asset, Delay);
                bool running = routine.MoveNext();
                Current = routine.Current;
                return running;
            }
        }

        private sealed partial class InfoSequenceEnumerator
        {
            internal Transform InfographicParent, TargetTransform;
            internal Vector2 AnchorPosition, TargetPosition;
            internal int DisplayValue, Frame, State;
            internal object CurrentYield;
            internal LevelController Owner;
        }

        /// <summary>
        /// Each of these keeps another name routed to one implementation, with its arguments passed
        /// unchanged.
        /// </summary>
        private void SelectFirstItem(ItemAsset item, int slot) { SelectItem(item, slot); }
        private void SelectSecondItem(ItemAsset item, int slot) { SelectItem(item, slot); }
        /// <summary>
        /// AddWaveBonus, CastPotion and EnableModifier all give experience through AddExperience
        /// with the same amount and target.
        /// </summary>
        internal void AddWaveBonus(int amount, Transform target) { AddExperience(amount, target); }
        // the potions of wisdom: the hero gains experience
        internal void CastPotion(int amount, Transform target) { AddExperience(amount, target); }
        internal void EnableModifier(int amount, Transform target) { AddExperience(amount, target); }
        internal void ClearEquippedItem(ItemAsset item, int slot) { SelectItem(item, slot); }
        internal SkillAsset GetSkillForSlot(SkillSlot slot) { return GetSkillLevelBySlot(slot); }
        internal WeaponController CreateWeaponCallback(WeaponAsset weapon, Transform parent) { return InstantiateHeroWeapon(weapon, parent); }
        internal WeaponController CreateMaskCallback(WeaponAsset weapon, Transform parent) { return InstantiateLevelWeapon(weapon, parent); }
        /// <summary>
        /// The unit passed here is handled as one that died.
        /// </summary>
        internal void SetUnitActiveNode(Transform unit) { OnUnitDied(unit); }
        internal void ShowSoulReward(Transform target, int souls, bool useChance) { AddSouls(target, souls, useChance); }
        internal void DropSouls(Transform target, int souls, bool useChance) { AddSouls(target, souls, useChance); }
        /// <summary>
        /// Each call adds one life through AddLife.
        /// </summary>
        internal void RegisterHeroAttack() { AddLife(); }
        /// <summary>
        /// Throws a NullReferenceException when ActiveHero is null.
        /// </summary>
        internal void AddMana(int amount) { ActiveHero.IncreaseMana(amount); }

        // the level's end gave the diamonds picked up so far: those picked up after it are given at once
        private bool levelRewardGiven;

        // the hero is gone: the level ends
        internal void RemoveHeroFromSqueneList() { CompleteLevel(); }
        /// <summary>
        /// Same path as RemoveHeroFromSqueneList: both end the level through CompleteLevel.
        /// </summary>
        internal void LoseGame() { CompleteLevel(); }
        internal void AddOpenPoint(Transform target) { QueueLevelUp(target); }
        internal SkillAsset GetSlotSkill(SkillSlot slot) { return GetSkillLevelBySlot(slot); }
        internal void PurchaseSkill(SkillSlot slot) { BuySkill(slot); }

        // the diamond runes: that many diamonds drop by the hero
        internal void SelectSlot(int count)
        {
            // For example, count 3 drops three diamonds at HeroTransform, each with the flag true;
            // zero or a negative count drops none.
            for (int i = 0; i < count; i++)
                DropDiamondReward(HeroTransform, true);
        }
        /// <summary>
        /// Same drop as SelectSlot, with the count unchanged.
        /// </summary>
        internal void SetBadge(int count) { SelectSlot(count); }

        // the damage a character took: its hit's DamageInfo (CharacterMechanic.SetDamage) shows it over it already, once
        internal void GeneratePopupMessage(int damage, Transform target)
        {
        }

        // the skill the slot holds now
        internal SkillAsset GetSkillLevelBySlot(SkillSlot slot)
        {
            // The slot's current grade indexes the skill tree's skills, so grade 0 gives the first
            // skill; a grade past the end throws.
            return Singleton<AssetDataBaseManager>.Instance2.GetSkillTreeByGame(slot).skills[GetSkillGradeBySlot(slot)];
        }

        /// <summary>
        /// Forwards both flags unchanged to RegisterLevelTokens, as InitState also does.
        /// </summary>
        private void SendEventWinLevel(bool suppressProcessing, bool registerResult)
        {
            RegisterLevelTokens(suppressProcessing, registerResult);
        }

        private void InitState(bool suppressProcessing, bool registerResult)
        {
            RegisterLevelTokens(suppressProcessing, registerResult);
        }
    }
}
