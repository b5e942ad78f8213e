/*
 * Runs a character's attack loop as a coroutine until it dies. Each pass it reloads bows when out
 * of shots, waits out any cooldown left since the last pass, then either plays an attack animation
 * and starts damage or idles.
 */
using System.Collections;
using Defense.Core.Assets;
using Telravo;
using UnityEngine;

namespace Defense.LevelGame
{
	public partial class DCharacterController<TScriptable, TMechanic> : SpineScriptable<TScriptable, TMechanic>, IActionReceiver, IGameCharacter where TScriptable : CharacterAssets where TMechanic : CharacterMechanic<TScriptable>
	{
		private IEnumerator BowAttackRoutine()
		{
			RemainingShots = CombatFormulas.GetAmmoCount(Mechanic.MainWeapon);
			yield return new WaitForSeconds(attackDelay);
			while (!IsDead)
			{
				attackCombo = Health.GetBowCombo();
				if (Mechanic.MainWeapon != null && Mechanic.MainWeapon.type == WeaponType.Bow)
				{
					if (RemainingShots <= 0)
					{
						string text = "attack_bow_reload";
						PlayClipLooped(text, false);
						PlayAudio("reload");
						Telravo.Singleton<LevelController>.Instance2.IncrementFailureCount();
						yield return new WaitForSeconds(GetAnimationDurationOrZero(text) - attackDelay);
					}
					// Caps the combo at the remaining shots, e.g. ShotCount 3 with 2 shots left
					// becomes 2.
					if (attackCombo.ShotCount + 1 > RemainingShots)
					{
						attackCombo.SetShotCount(RemainingShots);
					}
				}
				// If AttackDelay is 0.4 s old, with cooldown 0.5 and interval 1, this waits 1.1 s.
				if (Time.time - AttackDelay < attackCombo.Cooldown + Health.AttackInterval)
				{
					PlayAnimationWithWeapon("idle", true);
					yield return new WaitForSeconds(attackCombo.Cooldown + Health.AttackInterval - (Time.time - AttackDelay));
				}
				if (CanAttack())
				{
					PlayAnimationWithWeapon("idle", true);
					string text2 = string.Empty;
					if (this is HeroController)
					{
						// Heroes choose a combo animation by shot count, clamped to 0–4; other
						// characters always use combo 1.
						text2 = GameKeys.ComboAttackKey(Mathf.Clamp(attackCombo.ShotCount, 0, 4));
					}
					else
					{
						text2 = GameKeys.ComboAttackKey(1);
					}
					PlayAnimationWithWeapon(text2, false);
					isEngaged = false;
					Task(GetWeaponDamage(), delegate
					{
						comboTimer.Invoke();
					});
					PerformAttack();
				}
				else
				{
					PlayAnimationWithWeapon("idle", true);
				}
				// The check before attacking measures elapsed time from this timestamp.
				AttackDelay = Time.time;
				yield return new WaitForSeconds(Health.AttackInterval);
				// Cooldowns of 0.02 s or less skip the extra idle wait.
				if (attackCombo.Cooldown > 0.02f)
				{
					PlayAnimationWithWeapon("idle", true);
					yield return new WaitForSeconds(attackCombo.Cooldown);
				}
			}
		}
	}
}
