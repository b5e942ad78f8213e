/*
 * Drives a lane-walking unit that fights objects on the "Hero" layer. Start sets its facing,
 * builds a ComboChain of hits and launches ConditionRoutine, which re-checks the surroundings
 * every scaled quarter second. That routine switches the current condition: attack while a hero is
 * in range, sidestep to a free neighbouring lane when blocked by another unit, otherwise walk on.
 * An optional SkillRoutine rolls skill use on its own timer, OnHit deals damage and mask effects,
 * and DeathRoutine removes the object once the death animation has played. Most actions end
 * through Task-scheduled callbacks that return the unit to WeaponAnimationState.
 */
using Telravo;
using UnityEngine;
using System;
using System.Collections.Generic;
using Defense.Core.Assets;
using System.Collections;

namespace Defense.LevelGame
{
	public class UnitController : DCharacterController<UnitAsset, UnitMechanic>, IGameCharacter
	{
		/// <summary>
		/// Same sequence as OnLevelRestarted. FetchAudio2 differs only in the flag order passed to
		/// ChangeCondition.
		/// </summary>
		internal virtual void GetSkeletonHandle()
		{
			ChangeCondition<UiDebugActions>(false, true);
			Singleton<LevelController>.Instance2.SetUnitActiveNode(base.transform);
			StartCoroutine(DeathRoutine());
		}

		internal virtual void FetchAudio2()
		{
			ChangeCondition<UiDebugActions>(true, false);
			Singleton<LevelController>.Instance2.SetUnitActiveNode(base.transform);
			StartCoroutine(DeathRoutine());
		}

		/// <summary>
		/// Returns false when a non-Heavy blocker faces a Heavy unit, or when the blocker is in
		/// LevelValidationRules and has the longer AttackRange; otherwise true. IsBlockedAhead
		/// returns this value as is, so true here is what makes ConditionRoutine treat the lane as
		/// blocked. Example: a Heavy unit behind a plain one gets false and keeps walking.
		/// </summary>
		private static bool CanOvertake(UnitController blocker, UnitController unit)
		{
			if ((!blocker.Mechanic.UnitClassesProperty.Contains(UnitClass.Heavy) && unit.Mechanic.UnitClassesProperty.Contains(UnitClass.Heavy)) || (blocker.GetCurrentConditionType() == typeof(LevelValidationRules) && blocker.Mechanic.AttackRange > unit.Mechanic.AttackRange))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Does nothing once dead. Only the first Hero-layer collider within AttackRange is struck.
		/// Masks are rolled only if SetDamage returned info that is not a Miss. Each
		/// MaskAssetChance is rolled separately, so one hit can add several masks.
		/// </summary>
		protected override void OnHit()
		{
			if (!IsDead)
			{
				base.OnHit();
				UnityEngine.Collider2D collider2D = CircleCastQueries.GetFirstColliderInCircle(CachedTransform.position, Mechanic.AttackRange, LayerMask.GetMask("Hero"));
				if (collider2D != null)
				{
					IUnitSkillSource mechanicFromComponent = GetMechanicFromComponent(collider2D);
					DamageInfo2 damageInfo = mechanicFromComponent.SetDamage(Mechanic.GetDamage());
					if (damageInfo != null && damageInfo.DamageKind != DamageKind.Miss)
					{
						Mechanic.TargetMaskChances.ForEach(delegate(MaskAssetChance maskChance)
						{
							if (CombatFormulas.RollChance(maskChance.chance))
							{
								mechanicFromComponent.AddMask(maskChance.mask);
							}
						});
					}
				}
			}
		}

		protected override void OnDefenseStopped()
		{
			base.OnDefenseStopped();
			ChangeCondition<TutorialStepRules>(false, false);
		}

		protected virtual void GetFrameDeltaSample()
		{
			base.OnDefenseStopped();
			ChangeCondition<TutorialStepRules>(true, true);
		}

		protected override void SetupSkeletonHandlers()
		{
			base.Update();
		}

		/// <summary>
		/// The empty check uses GetCurrencyPrice, but the non-empty case plays GetRegenD.
		/// OnActionFinished runs after the measured animation length, or immediately when that is
		/// zero.
		/// </summary>
		protected override void StepFrameTime()
		{
			base.OnSkillStarted();
			string mechanicId = (string.IsNullOrEmpty(Mechanic.GetCurrencyPrice()) ? "++++ Monster Hit Back ++++" : Mechanic.GetRegenD());
			PlayClipLooped(mechanicId, false);
			Mechanic.InvokeActoinEvent(ActionEvent.OnMonsterAttack, string.Empty, base.gameObject);
			float delay = GetAnimationDurationOrZero("search?game_id=YOUR_GAME_ID&filter={\"metadata.level\":\"");
			Task(delay, OnActionFinished);
		}

		/// <summary>
		/// A custom SkillAnimationNameProperty replaces the default clip, but the delay is always
		/// measured on the "skill" animation.
		/// </summary>
		protected override void OnSkillStarted()
		{
			base.OnSkillStarted();
			string mechanicId = (string.IsNullOrEmpty(Mechanic.SkillAnimationNameProperty) ? "skill" : Mechanic.SkillAnimationNameProperty);
			PlayClipLooped(mechanicId, true);
			Mechanic.InvokeActoinEvent(ActionEvent.OnEndMove, string.Empty, base.gameObject);
			float delay = GetAnimationDurationOrZero("skill");
			Task(delay, OnActionFinished);
		}

		internal override void SetSpeedRapid()
		{
			base.OnSkillStarted();
			string mechanicId = (string.IsNullOrEmpty(Mechanic.GetCurrencyPrice()) ? "Object Info" : Mechanic.GetCurrencyPrice());
			PlayClipLooped(mechanicId, false);
			Mechanic.InvokeActoinEvent(ActionEvent.OnObjectInfo, string.Empty, base.gameObject);
			float delay = GetAnimationDurationOrZero("Иконка скила 160 должна быть назначенна");
			Task(delay, OnActionFinished);
		}

		/// <summary>
		/// Skipped while stunned, so a stun that began during the action is not overwritten when
		/// the delay ends.
		/// </summary>
		private void OnActionFinished()
		{
			if (GetCurrentConditionType() != typeof(StunKnockBackState))
			{
				ChangeCondition<WeaponAnimationState>(false, false);
			}
		}

		/// <summary>
		/// Listener that ConditionRoutine adds once the hero leaves range during
		/// LevelValidationRules.
		/// </summary>
		private void OnComboTimerElapsed()
		{
			ChangeCondition<TutorialStepRules>(false, true);
		}

		private void PlayHitAudio()
		{
			PlayAudio("hit");
		}

		/// <summary>
		/// HP is shown as health and maximum joined by "|", e.g. 40 of 100 gives "40|100".
		/// </summary>
		public List<ConsoleValue> GetMonitorData()
		{
			return new List<ConsoleValue>
			{
				new ConsoleValue("HP", Mechanic.Health + "|" + Mechanic.MaxHealth),
				new ConsoleValue("Dm", Mechanic.GetDamage()),
				new ConsoleValue("Condition", GetCurrentConditionType()),
				new ConsoleValue("HP regen", Mechanic.HealthRegen)
			};
		}

		/// <summary>
		/// The checks are ordered: hero in range, then still in LevelValidationRules, then blocked
		/// ahead, then walk. Only the first matching branch runs each tick.
		/// </summary>
		private IEnumerator ConditionRoutine()
		{
			UnityEngine.Collider2D heroCollider = null;
			while (!IsDead)
			{
				heroCollider = CircleCastQueries.GetFirstColliderInCircle(CachedTransform.position, Mechanic.AttackRange, LayerMask.GetMask("Hero"));
				// A hero counts only if the map check is disabled or the unit is still left of the
				// RuneAnchor's x.
				if (heroCollider != null && (Mechanic.MapPositionCheckDisabledA || CachedTransform.position.x < Singleton<LevelController>.Instance2.RuneAnchor.position.x))
				{
					// Detaching the combo callback keeps the timer from pushing the unit out of
					// the attack condition while the hero stays in range.
					comboTimer.RemoveListener(OnComboTimerElapsed);
					ChangeCondition<LevelValidationRules>(false, true);
				}
				else if (GetCurrentConditionType() == typeof(LevelValidationRules))
				{
					// With the hero gone, the unit leaves the attack condition only when the combo
					// timer fires.
					comboTimer.AddListener(OnComboTimerElapsed);
				}
				else if (IsBlockedAhead(LayerMask.GetMask("Unit")))
				{
					// Lane 2 can only move up and lane 4 only down. Lane 3 tries 4 first, then 2.
					// If none is free the unit switches to WeaponAnimationState, and blocked units
					// in other lanes change nothing.
					if (CurrentLane == 2)
					{
						if (!IsLaneOccupied(LayerMask.GetMask("Unit"), CurrentLane + 1))
						{
							SetTargetLane(CurrentLane + 1);
							ChangeCondition<TutorialStepRules>(false, true);
						}
						else
						{
							ChangeCondition<WeaponAnimationState>(false, true);
						}
					}
					else if (CurrentLane == 3)
					{
						if (!IsLaneOccupied(LayerMask.GetMask("Unit"), CurrentLane + 1))
						{
							SetTargetLane(CurrentLane + 1);
							ChangeCondition<TutorialStepRules>(false, true);
						}
						else if (!IsLaneOccupied(LayerMask.GetMask("Unit"), CurrentLane - 1))
						{
							SetTargetLane(CurrentLane - 1);
							ChangeCondition<TutorialStepRules>(false, true);
						}
						else
						{
							ChangeCondition<WeaponAnimationState>(false, true);
						}
					}
					else if (CurrentLane == 4)
					{
						if (!IsLaneOccupied(LayerMask.GetMask("Unit"), CurrentLane - 1))
						{
							SetTargetLane(CurrentLane - 1);
							ChangeCondition<TutorialStepRules>(false, true);
						}
						else
						{
							ChangeCondition<WeaponAnimationState>(false, true);
						}
					}
				}
				else
				{
					// No hero and nothing ahead, so the unit keeps walking.
					ChangeCondition<TutorialStepRules>(false, true);
				}
				yield return new WaitForSeconds(GameConfig.ScaledQuarterSecond);
			}
		}

		/// <summary>
		/// Uses the same hero and rune-anchor test with SkillRangeProperty, plus a chance roll. It
		/// waits SkillRepeatTimeProperty seconds between tries.
		/// </summary>
		private IEnumerator SkillRoutine()
		{
			UnityEngine.Collider2D heroCollider = null;
			while (!IsDead)
			{
				heroCollider = CircleCastQueries.GetFirstColliderInCircle(CachedTransform.position, Mechanic.SkillRangeProperty, LayerMask.GetMask("Hero"));
				if (heroCollider != null && (Mechanic.MapPositionCheckDisabledA || CachedTransform.position.x < Singleton<LevelController>.Instance2.RuneAnchor.position.x) && CombatFormulas.RollChance(Mechanic.SkillChanceProperty))
				{
					ChangeCondition<TutorialStepRules2>(false, true);
				}
				yield return new WaitForSeconds(Mechanic.SkillRepeatTimeProperty);
			}
		}

		/// <summary>
		/// Waits for the one-hand death animation length (zero if absent). With
		/// DeleteDisabledProperty set, the object is left in the scene.
		/// </summary>
		private IEnumerator DeathRoutine()
		{
			float delay = GetAnimationDurationOrZero(GameKeys.WeaponKey("death", WeaponType.Onehand));
			yield return new WaitForSeconds(delay);
			if (!Mechanic.DeleteDisabledProperty)
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}

		/// <summary>
		/// Makes a zero-distance 0.05-radius CircleCast, which acts as an overlap test, just behind
		/// the unit by ColliderOffset. Depth is limited to 0.5 around the current lane's z, and the
		/// unit's own collider is ignored.
		/// </summary>
		private bool IsBlockedAhead(LayerMask layerMask)
		{
			float a = 0.05f;
			float z = Singleton<LevelController>.Instance2.LanePoints[CurrentLane].position.z;
			Vector3 position = CachedTransform.position - new Vector3(Mechanic.ColliderOffset, 0f, 0f);
			RaycastHit2D hit2D = Physics2D.CircleCast(position, a, Vector2.zero, 0f, layerMask, z - 0.5f, z + 0.5f);
			if (hit2D.collider != null && hit2D.collider.gameObject != base.gameObject)
			{
				UnitController blocker = hit2D.collider.gameObject.GetComponent<UnitController>();
				return CanOvertake(blocker, this);
			}
			return false;
		}

		/// <summary>
		/// Probes at the unit's x but at the target lane's y and z, with radius 2. Any Unit-layer
		/// collider there counts as occupied.
		/// </summary>
		private bool IsLaneOccupied(LayerMask layerMask, int lane)
		{
			float y = Singleton<LevelController>.Instance2.LanePoints[lane].position.y;
			float z = Singleton<LevelController>.Instance2.LanePoints[lane].position.z;
			Vector3 position = new Vector3(CachedTransform.position.x, y, z) - new Vector3(Mechanic.ColliderOffset, 0f, 0f);
			RaycastHit2D hit2D = Physics2D.CircleCast(position, 2f, Vector2.zero, 0f, layerMask, z - 0.5f, z + 0.5f);
			if (hit2D.collider != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Differs from Start in facing, initial condition flags and stage-based combo steps.
		/// SkillRoutine starts only when SkillRepeatTimeI exceeds 1472.
		/// </summary>
		protected override void GetSpineAnimation()
		{
			base.Start();
			IsMirrored = false;
			ChangeCondition<TutorialStepRules>(false, false);
			StartCoroutine(ConditionRoutine());
			Health = new ComboChain();
			Health.ConfigureStageSteps(Mechanic.ComboCount, GetWeaponDamage(), true);
			if (Mechanic.UsesSkillJ() && Mechanic.SkillRepeatTimeI() > 1472f)
			{
				StartCoroutine(SkillRoutine());
			}
			Mechanic.Damaged.AddListener(PlayHitAudio);
		}

		protected override void Start()
		{
			base.Start();
			IsMirrored = true;
			ChangeCondition<TutorialStepRules>(false, true);
			StartCoroutine(ConditionRoutine());
			Health = new ComboChain();
			// The random combo uses ComboCount steps and the current weapon damage.
			Health.ConfigureRandomSteps(Mechanic.ComboCount, GetWeaponDamage(), false);
			// A zero repeat time is excluded, since SkillRoutine would then wait zero seconds and
			// roll every frame.
			if (Mechanic.UsesSkillProperty && Mechanic.SkillRepeatTimeProperty > 0f)
			{
				StartCoroutine(SkillRoutine());
			}
			Mechanic.Damaged.AddListener(PlayHitAudio);
		}

		protected override void Update()
		{
			base.Update();
		}

		/// <summary>
		/// Restarting ends the unit through the same death path as GetSkeletonHandle.
		/// </summary>
		internal override void OnLevelRestarted()
		{
			ChangeCondition<UiDebugActions>(false, true);
			Singleton<LevelController>.Instance2.SetUnitActiveNode(base.transform);
			StartCoroutine(DeathRoutine());
		}
	}
}
