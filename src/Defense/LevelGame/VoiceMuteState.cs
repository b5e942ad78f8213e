/*
 * Loops the idle animation when entered. CanHandleOtherCondition decides entry and admits only
 * condition types outside four listed ones. Each predicate compares the current condition type
 * with UiDebugActions, TutorialStepRules2, LevelConditionRules2 and UnitStep in that order, and
 * the first match decides the result. The Play methods hand one fixed clip name and a fixed second
 * argument to context.PlayAnimationWithWeapon. The getters return constant ConditionEnum values,
 * and the On hooks have empty bodies.
 */
using UnityEngine;

namespace Defense.LevelGame
{
	public class VoiceMuteState : ConditionBase
	{
		/// <summary>
		/// Entry is refused for UiDebugActions, TutorialStepRules2, LevelConditionRules2 and
		/// UnitStep, and accepted for any other current condition type. Enter then plays idle with
		/// true as the second argument.
		/// </summary>
		public override bool CanEnter(ConditionContext context) { return CanHandleOtherCondition(context); }
		public override void Enter(ConditionContext context) { PlayIdleAnimation(context); }

		public void OnEnter(ConditionContext context)
		{
		}

		/// <summary>
		/// True for UiDebugActions, TutorialStepRules2 and any unlisted type. False only for
		/// LevelConditionRules2 and UnitStep. Example: with LevelConditionRules2 current, the first
		/// two checks miss and the third returns false.
		/// </summary>
		public bool CanHandleSkillOrStun(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(UnitStep))
				return false;
			
			return true;
		}

		public ConditionEnum GetMoveForwardCondition()
		{
			return ConditionEnum.MoveForward;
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

		/// <summary>
		/// Passes true as the second argument, the same value PlayIdleAnimation,
		/// PlayToHalfAnimation and PlayDefenseStartAnimation use.
		/// </summary>
		public void PlayBgMuteAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("bg_mute", true);
		}

		public void OnDamage(ConditionContext context)
		{
		}

		/// <summary>
		/// This getter, GetNoneStateCondition, GetNoneTypeCondition and GetNoneDefaultCondition all
		/// return ConditionEnum.None, so the four are interchangeable by result.
		/// </summary>
		public ConditionEnum GetNoneCondition()
		{
			return ConditionEnum.None;
		}

		public ConditionEnum GetNoneStateCondition()
		{
			return ConditionEnum.None;
		}

		public ConditionEnum GetNoneTypeCondition()
		{
			return ConditionEnum.None;
		}

		public void PlayToHalfAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("to_half", true);
		}

		public void PlayVoiceMuteSetAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Voice Mute Set {0}", true);
		}

		public void OnRecover(ConditionContext context)
		{
		}

		/// <summary>
		/// Passes false as the second argument, unlike the idle clip used on Enter, which passes
		/// true.
		/// </summary>
		public void PlayMoveBackwardAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("BegineMoveBackward", false);
		}

		public void OnFinish(ConditionContext context)
		{
		}

		public void PlayIdleAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("idle", true);
		}

		public void OnLoop(ConditionContext context)
		{
		}

		/// <summary>
		/// True only when the current condition is UnitStep. The other three listed types and any
		/// unlisted type give false.
		/// </summary>
		public bool CanEnterTower(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(UnitStep))
				return true;
			
			return false;
		}

		public void OnCharge(ConditionContext context)
		{
		}

		public void OnStart(ConditionContext context)
		{
		}

		/// <summary>
		/// Every check and the fallthrough return false, so this answers no for every current
		/// condition type.
		/// </summary>
		public bool CanInterruptWithNone(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(UnitStep))
				return false;
			
			return false;
		}

		/// <summary>
		/// Passes false as the second argument, like PlayMoveBackwardAnimation and
		/// PlayMessageAnimation.
		/// </summary>
		public void PlayWandComboAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Wand_combo_2", false);
		}

		public void OnTick(ConditionContext context)
		{
		}

		public void OnPause(ConditionContext context)
		{
		}

		public void OnResume(ConditionContext context)
		{
		}

		public ConditionEnum GetNoneDefaultCondition()
		{
			return ConditionEnum.None;
		}

		public void OnSkillStart(ConditionContext context)
		{
		}

		public void OnCancel(ConditionContext context)
		{
		}

		public void OnComplete(ConditionContext context)
		{
		}

		public void PlayMessageAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Категория достижения должна быть назначена", false);
		}

		public void OnTowerEnd(ConditionContext context)
		{
		}

		/// <summary>
		/// CanEnter uses this rule, so its outcome decides entry. The four listed types return
		/// false, and only a type that matches none of them reaches the final true. Example: with
		/// UnitStep current, the first three checks miss and the fourth returns false.
		/// </summary>
		public bool CanHandleOtherCondition(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(UnitStep))
				return false;
			
			return true;
		}

		/// <summary>
		/// Passes true as the second argument, like the idle clip played on Enter.
		/// </summary>
		public void PlayDefenseStartAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("BegineDefense", true);
		}

		/// <summary>
		/// Returns the same value as GetMoveForwardCondition.
		/// </summary>
		public ConditionEnum GetMoveForwardStateCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void OnDefend(ConditionContext context)
		{
		}

		public void OnBlock(ConditionContext context)
		{
		}

		public void OnParry(ConditionContext context)
		{
		}

		public void OnEvade(ConditionContext context)
		{
		}

		/// <summary>
		/// True for LevelConditionRules2 and UnitStep. False for UiDebugActions, TutorialStepRules2
		/// and any unlisted type. This is the reverse of CanHandleSkillOrStun for those four listed
		/// types, but not for unlisted ones.
		/// </summary>
		public bool CanHandleFreezeOrTower(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(UnitStep))
				return true;
			
			return false;
		}

		public void OnRelease(ConditionContext context)
		{
		}
	}
}
