/*
 * Puts the unit back into a looping idle animation. When the current condition is
 * TutorialStepRules2, it first stops running coroutines and may destroy tracked objects. Entry is
 * decided by CanAcceptStun. The other predicates check the same current condition type against
 * UiDebugActions, LevelConditionRules2 and UnitStep, each with its own true or false outcomes. The
 * getters return fixed ConditionEnum values, and the On hooks have empty bodies.
 */
using UnityEngine;

namespace Defense.LevelGame
{
	public class StunKnockBackState : ConditionBase
	{
		/// <summary>
		/// Entry is refused while the current condition is UiDebugActions, LevelConditionRules2 or
		/// UnitStep, and allowed for any other type. Enter then runs the cleanup and idle sequence
		/// below.
		/// </summary>
		public override bool CanEnter(ConditionContext context) { return CanAcceptStun(context); }
		public override void Enter(ConditionContext context) { ClearStunAndPlayIdle(context); }

		public void OnEnter(ConditionContext context)
		{
		}

		public ConditionEnum GetSkillCondition()
		{
			return ConditionEnum.Skill;
		}

		public ConditionEnum GetKnockBackCondition()
		{
			return ConditionEnum.KnockBack;
		}

		public void OnExit(ConditionContext context)
		{
		}

		public void OnUpdate(ConditionContext context)
		{
		}

		public void OnHit(ConditionContext context)
		{
		}

		public void OnGuard(ConditionContext context)
		{
		}

		public ConditionEnum GetFullToHalfTowerCondition()
		{
			return ConditionEnum.FullToHalfTower;
		}

		/// <summary>
		/// Returns the same value as GetKnockBackCondition, so callers can't tell the two apart by
		/// result.
		/// </summary>
		public ConditionEnum GetKnockBackStateCondition()
		{
			return ConditionEnum.KnockBack;
		}

		public void OnDamage(ConditionContext context)
		{
		}

		public void ClearStunAndPlayIdle(ConditionContext context)
		{
			// Cleanup runs only when the current condition is TutorialStepRules2. For any other
			// type, the method only plays idle.
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				// When the asset flag disableDeleteStunHash is true, tracked objects are kept, but
				// coroutines are still stopped on the next step.
				if (!context.GetController().Asset.disableDeleteStunHash)
				{
					context.GetController().DestroyTrackedObjects();
				}
				context.GetController().StopRunningCoroutines();
			}
			// Runs in every branch, after any cleanup, so the state always ends on the idle clip
			// with true as the second argument.
			context.PlayAnimationWithWeapon("idle", true);
		}

		public ConditionEnum GetFreezeCondition()
		{
			return ConditionEnum.Freez;
		}

		public void OnRecover(ConditionContext context)
		{
		}

		/// <summary>
		/// Every branch, including the fallthrough, returns false, so the answer never depends on
		/// the current condition type.
		/// </summary>
		public bool IsInterruptAllowed(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(UnitStep))
				return false;
			
			return false;
		}

		/// <summary>
		/// Checks run in order, and the first match returns. Example: with UnitStep current, the
		/// third check returns false. With any unlisted type, all three checks miss and the method
		/// returns true.
		/// </summary>
		public bool CanAcceptStun(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(UnitStep))
				return false;
			
			return true;
		}

		/// <summary>
		/// True only when the current condition is UnitStep. UiDebugActions, LevelConditionRules2
		/// and unlisted types give false.
		/// </summary>
		public bool CanHandleTowerCondition(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(UnitStep))
				return true;
			
			return false;
		}

		public void OnFinish(ConditionContext context)
		{
		}

		/// <summary>
		/// True only when the current condition is UiDebugActions. The other two listed types and
		/// unlisted types give false.
		/// </summary>
		public bool CanHandleSkillCondition(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(UnitStep))
				return false;
			
			return false;
		}

		public void OnLoop(ConditionContext context)
		{
		}

		public ConditionEnum GetStunCondition()
		{
			return ConditionEnum.Stun;
		}
	}
}
