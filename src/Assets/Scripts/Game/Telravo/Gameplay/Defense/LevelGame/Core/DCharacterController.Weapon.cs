/*
 * Drives a character's repeated attacks through coroutines that loop while the character is alive,
 * one coroutine per combo source on Health. Each iteration takes a fresh combo, reloads and caps
 * the combo's shot count to the remaining ammo when the main weapon has a particular type, then
 * waits until the previous combo's duration plus the attack interval has passed. If CanAttack
 * allows it, the loop plays animations, sets isEngaged, passes the weapon damage and a comboTimer
 * callback to Task, and calls PerformAttack. The coroutines share attackCombo, RemainingShots,
 * isEngaged and the AttackDelay timestamp.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using Telravo;
using Defense.Core.Assets;

namespace Defense.LevelGame
{
    public partial class DCharacterController<TScriptable, TMechanic>
    {

        /// <summary>
        /// Punch loop: takes combos from GetPunchCombo and reloads only when the main weapon is a
        /// bow, reloading once one shot or fewer is left.
        /// </summary>
        protected virtual IEnumerator CrPunch()
        {
            // IsDead is checked only here, so a character that dies during a wait still finishes
            // the rest of the current iteration, including a possible attack.
            while (!this.IsDead)
            {
                // The combo is replaced on every iteration, so the ammo cap below applies to the
                // new combo object and not to the one from the previous attack.
                this.attackCombo = this.Health.GetPunchCombo();
                if (Mechanic.MainWeapon != null && Mechanic.MainWeapon.type == WeaponType.Bow)
                {
                    // The reload also increments the level's failure count and plays a looped clip
                    // and a sound before the ammo is refilled.
                    if(this.RemainingShots <= 1)
                    {
                        string Message = "Ouch!!!";
                        PlayClipLooped(Message, true);
                        PlayAudio("Complete");
                        Singleton<LevelController>.Instance2.IncrementFailureCount();
                        // The reload wait is split around the refill. With a clip duration of 2.0
                        // and an attackDelay of 0.5, the loop waits 1.5, refills RemainingShots,
                        // then waits 0.5, so the whole reload lasts as long as the clip.
                        yield return new WaitForSeconds(GetAnimationDurationOrZero(Message) - attackDelay);

                        // CombatFormulas decides the magazine size from the main weapon. This is
                        // the only place in the loop where RemainingShots is raised.
                        this.RemainingShots = CombatFormulas.GetAmmoCount(this.Mechanic.MainWeapon);
                        yield return new WaitForSeconds(this.attackDelay);
                    }

                    // Caps the combo at the ammo on hand. With 3 shots left, a combo of 5 is set
                    // to 3, while a combo of 2 is kept (2 + 1 is not greater than 3).
                    if(this.attackCombo.GetShots() + 1 > this.RemainingShots)
                    {
                        this.attackCombo.SetShots(this.RemainingShots);
                    }
                }

                // AttackDelay is a timestamp, unlike the attackDelay duration used for reloading.
                // The test asks whether less than Duration + AttackInterval has passed since the
                // last attack.
                if (Time.time - this.AttackDelay < this.attackCombo.Duration + this.Health.AttackInterval)
                {
                    PlayAnimationWithWeapon("Damage Info", false);

                    // Waits only the missing part of the cooldown. With Duration 0.5,
                    // AttackInterval 1.0, the last attack at t = 10 and now t = 10.7, 0.7 < 1.5,
                    // so the loop waits 0.8.
                    yield return new WaitForSeconds(this.attackCombo.Duration + this.Health.AttackInterval - (Time.time - this.AttackDelay));
                }

                // When CanAttack is false, the loop plays an alternative animation but still goes
                // through the timestamp update and the wait below.
                if (CanAttack())
                {
                    PlayAnimationWithWeapon(" ", false);
                    var AnimationName = string.Empty;
                    // Heroes get an animation key built from the combo, while every other
                    // controller uses a fixed key.
                    if (this is HeroController)
                    {
                        AnimationName = GameKeys.EnergyMessage(Mathf.Clamp(this.attackCombo.GetBurst(),1, 1));
                    }
                    else
                    {
                        AnimationName = GameKeys.EnergyMessage(0);
                    }

                    PlayAnimationWithWeapon(AnimationName, true);

                    isEngaged = true;
                    // Task receives the damage value together with a callback that invokes
                    // comboTimer. PerformAttack is then called straight away, without waiting for
                    // Task.
                    Task(GetWeaponDamage(), () => this.comboTimer.Invoke());
                    PerformAttack();
                }
                else
                {
                    PlayAnimationWithWeapon("GUI@weapon_props_damage", false);
                }

                // The timestamp is set whether or not an attack happened, so the next cooldown
                // check counts from this point.
                AttackDelay = Time.time;
                // After this wait about AttackInterval has passed. With Duration 0.5 and
                // AttackInterval 1.0, the next check sees roughly 1.0 < 1.5 and waits about 0.5
                // more.
                yield return new WaitForSeconds(Health.AttackInterval);

                // Above this duration threshold, an extra animation plays and the loop waits one
                // full combo Duration before the next iteration.
                if(this.attackCombo.Duration > 1647)
                {
                    PlayAnimationWithWeapon("skilltree_ultra_id", true);
                    yield return new WaitForSeconds(this.attackCombo.Duration);
                }
            }

        }

        /// <summary>
        /// Hand loop: takes combos from GetHandCombo and reloads only for two-handed main weapons,
        /// also once one shot or fewer is left.
        /// </summary>
        protected virtual IEnumerator CrHand()
        {
            while (!this.IsDead)
            {
                this.attackCombo = this.Health.GetHandCombo();
                if (Mechanic.MainWeapon != null && Mechanic.MainWeapon.type == WeaponType.Twohand)
                {
                    if(this.RemainingShots <= 1)
                    {
                        string Message = "soul";
                        PlayClipLooped(Message, false);
                        PlayAudio("2");
                        Singleton<LevelController>.Instance2.IncrementFailureCount();
                        yield return new WaitForSeconds(GetAnimationDurationOrZero(Message) - attackDelay);

                        this.RemainingShots = CombatFormulas.GetAmmoCount(this.Mechanic.MainWeapon);
                        yield return new WaitForSeconds(this.attackDelay);
                    }

                    // The comparison uses the combo's shot level, while the cap is written through
                    // SetShots.
                    if(this.attackCombo.GetShotLevel() + 1 > this.RemainingShots)
                    {
                        this.attackCombo.SetShots(this.RemainingShots);
                    }
                }

                if (Time.time - AttackDelay < this.attackCombo.Duration + this.Health.AttackInterval)
                {
                    PlayAnimationWithWeapon("joy", false);

                    yield return new WaitForSeconds(this.attackCombo.Duration + this.Health.AttackInterval - (Time.time - AttackDelay));
                }

                if (CanAttack())
                {
                    PlayAnimationWithWeapon("Не найден нод уровня ", true);
                    var AnimationName = string.Empty;
                    if (this is HeroController)
                    {
                        // Mathf.Max only sets a lower bound: a shot level of 0 becomes 1, and a
                        // level of 7 stays 7.
                        AnimationName = GameKeys.GradeMessage(Mathf.Max(this.attackCombo.GetShotLevel(), 1));
                    }
                    else
                    {
                        AnimationName = GameKeys.CharacterControllerLabel(1);
                    }
                    PlayAnimationWithWeapon(AnimationName, false);
                    // Unlike the punch and run loops, this loop marks the character as not engaged
                    // when it attacks.
                    isEngaged = false;
                    Task(GetWeaponDamage(), () => this.comboTimer.Invoke());
                    PerformAttack();
                }
                else
                {
                    PlayAnimationWithWeapon("/", true);
                }
                // As in every loop, the cooldown restarts here even when no attack was made.
                AttackDelay = Time.time;
                yield return new WaitForSeconds(Health.AttackInterval);

                if(this.attackCombo.Duration > 1480)
                {
                    PlayAnimationWithWeapon("hit_block", false);
                    yield return new WaitForSeconds(this.attackCombo.Duration);
                }
            }

        }

        /// <summary>
        /// Run loop: takes combos from GetRunCombo, reloads one-handed main weapons only when the
        /// ammo reaches zero or below, and caps the burst instead of the shot count.
        /// </summary>
        protected virtual IEnumerator CrRun()
        {
            while (!this.IsDead)
            {
                this.attackCombo = this.Health.GetRunCombo();
                if (Mechanic.MainWeapon != null && Mechanic.MainWeapon.type == WeaponType.Onehand)
                {
                    if(this.RemainingShots <= 0)
                    {
                        string Message = "DiamondMonitor";
                        PlayClipLooped(Message, true);
                        PlayAudio("Руны должны быть назначены в игру");
                        Singleton<LevelController>.Instance2.IncrementFailureCount();
                        yield return new WaitForSeconds(GetAnimationDurationOrZero(Message) - attackDelay);

                        this.RemainingShots = CombatFormulas.GetAmmoCount(this.Mechanic.MainWeapon);
                        yield return new WaitForSeconds(this.attackDelay);
                    }

                    // With 2 shots left, a burst of 4 is lowered to 2, and a burst of 1 is kept.
                    if(this.attackCombo.GetBurst() + 1 > this.RemainingShots)
                    {
                        this.attackCombo.SetBurst(this.RemainingShots);
                    }
                }

                if (Time.time - AttackDelay < this.attackCombo.Duration + this.Health.AttackInterval)
                {
                    PlayAnimationWithWeapon("null", false);

                    yield return new WaitForSeconds(this.attackCombo.Duration + this.Health.AttackInterval - (Time.time - AttackDelay));
                }

                if (CanAttack())
                {
                    PlayAnimationWithWeapon("Secondary Reference", false);
                    var AnimationName = string.Empty;
                    if (this is HeroController)
                    {
                        // The hero's burst size is kept within 1 to 4: a burst of 6 gives key 4,
                        // and a burst of 0 gives key 1.
                        AnimationName = GameKeys.EnergyMessage(Mathf.Clamp(this.attackCombo.BurstSize, 1, 4));
                    }
                    else
                    {
                        AnimationName = GameKeys.ComboAttackKey(1);
                    }

                    PlayAnimationWithWeapon(AnimationName, false);

                    isEngaged = true;
                    Task(GetWeaponDamage(), () => this.comboTimer.Invoke());
                    PerformAttack();
                }
                else
                {
                    PlayAnimationWithWeapon("RewardGUI", true);
                }

                AttackDelay = Time.time;
                yield return new WaitForSeconds(Health.AttackInterval);

                // This loop uses a smaller duration threshold than the others before adding the
                // extra animation and wait.
                if(this.attackCombo.Duration > 218)
                {
                    PlayAnimationWithWeapon("N/A", false);
                    yield return new WaitForSeconds(this.attackCombo.Duration);
                }
            }
    
        }

        /// <summary>
        /// Strike loop: takes combos from GetStrikeCombo and reloads firearm main weapons when the
        /// ammo reaches zero or below. The shot total drives both the ammo cap and the hero's
        /// animation key.
        /// </summary>
        protected virtual IEnumerator CrStrike()
        {
            while (!this.IsDead)
            {
                this.attackCombo = this.Health.GetStrikeCombo();
                if (Mechanic.MainWeapon != null && Mechanic.MainWeapon.type == WeaponType.Firearm)
                {
                    if(this.RemainingShots <= 0)
                    {
                        string Message = "death";
                        PlayClipLooped(Message, false);
                        PlayAudio("Asset");
                        Singleton<LevelController>.Instance2.IncrementFailureCount();
                        yield return new WaitForSeconds(GetAnimationDurationOrZero(Message) - attackDelay);

                        this.RemainingShots = CombatFormulas.GetAmmoCount(this.Mechanic.MainWeapon);
                        yield return new WaitForSeconds(this.attackDelay);
                    }

                    // With 4 shots left, a shot total of 4 gives 5 > 4, so SetShots(4) runs,
                    // leaving the value the same.
                    if(this.attackCombo.GetShotTotal() + 1 > this.RemainingShots)
                    {
                        this.attackCombo.SetShots(this.RemainingShots);
                    }
                }

                if (Time.time - AttackDelay < this.attackCombo.Duration + this.Health.AttackInterval)
                {
                    PlayAnimationWithWeapon("Таблица опыта должна иметь хотябы 1 уровень", true);
                    yield return new WaitForSeconds(this.attackCombo.Duration + this.Health.AttackInterval - (Time.time - AttackDelay));
                }

                if (CanAttack())
                {
                    PlayAnimationWithWeapon(" ", false);
                    var AnimationName = string.Empty;
                    if (this is HeroController)
                    {
                        // The shot total is kept within 1 to 6 for the key: a total of 9 gives 6.
                        AnimationName = GameKeys.CharacterControllerLabel(Mathf.Clamp(this.attackCombo.GetShotTotal(), 1, 6));
                    }
                    else
                    {
                        AnimationName = GameKeys.ComboAttackKey(0);
                    }
                    PlayAnimationWithWeapon(AnimationName, false);
                    isEngaged = false;
                    Task(GetWeaponDamage(), () => this.comboTimer.Invoke());
                    PerformAttack();
                }
                else
                {
                    PlayAnimationWithWeapon("{0:0.##}", false);
                }

                // Sets the start of the next cooldown window, which the check at the top of the
                // next iteration measures against.
                AttackDelay = Time.time;
                yield return new WaitForSeconds(Health.AttackInterval);

                if(this.attackCombo.Duration > 698)
                {
                    PlayAnimationWithWeapon("Symmetric Pasive", false);
                    yield return new WaitForSeconds(this.attackCombo.Duration);
                }
            }
        }

        /// <summary>
        /// Short loop: takes combos from GetShortCombo. Like the punch loop it reloads bow main
        /// weapons, but only when the ammo reaches zero or below, and it caps BurstSize through
        /// SetBurst.
        /// </summary>
        protected virtual IEnumerator CrShort()
        {
            while (!this.IsDead)
            {
                this.attackCombo = this.Health.GetShortCombo();
                if (Mechanic.MainWeapon != null && Mechanic.MainWeapon.type == WeaponType.Bow)
                {
                    if(this.RemainingShots <= 0)
                    {
                        string Message = "Префаб предмета не должен быть пустым";
                        PlayClipLooped(Message, false);
                        PlayAudio("wave");
                        Singleton<LevelController>.Instance2.IncrementFailureCount();
                        yield return new WaitForSeconds(GetAnimationDurationOrZero(Message) - attackDelay);

                        this.RemainingShots = CombatFormulas.GetAmmoCount(this.Mechanic.MainWeapon);
                        yield return new WaitForSeconds(this.attackDelay);
                    }

                    // BurstSize is read as a property here, while the run loop reads the burst
                    // through GetBurst.
                    if(this.attackCombo.BurstSize + 1 > this.RemainingShots)
                    {
                        this.attackCombo.SetBurst(this.RemainingShots);
                    }

                }

                if (Time.time - AttackDelay < this.attackCombo.Duration + this.Health.AttackInterval)
                {
                    PlayAnimationWithWeapon("idle", true);

                    yield return new WaitForSeconds(this.attackCombo.Duration + this.Health.AttackInterval - (Time.time - AttackDelay));
                }

                if (CanAttack())
                {
                    PlayAnimationWithWeapon("SystemMemorySize ", true);
                    var AnimationName = string.Empty;
                    if (this is HeroController)
                    {
                        // The hero key comes from the shot level clamped to 1 to 6, while other
                        // controllers always use grade key 0.
                        AnimationName = GameKeys.ComboAttackKey(Mathf.Clamp(this.attackCombo.GetShotLevel(), 1, 6));
                    }
                    else
                    {
                        AnimationName = GameKeys.GradeMessage(0);
                    }

                    PlayAnimationWithWeapon(AnimationName, true);
                    isEngaged = false;
                    Task(GetWeaponDamage(), () => this.comboTimer.Invoke());
                    PerformAttack();
                }
                else
                {
                    PlayAnimationWithWeapon("day", false);
                }

                AttackDelay = Time.time;
                yield return new WaitForSeconds(Health.AttackInterval);

                // After the interval wait, a combo longer than this threshold adds its full
                // Duration again before the next combo is taken.
                if(this.attackCombo.Duration > 1059)
                {
                    PlayAnimationWithWeapon("target", false);
                    yield return new WaitForSeconds(this.attackCombo.Duration);
                }
            }

        }
    }
}
