/*
 * Plays the idle clip once when entered. CanStartOnNonSkill decides entry and admits only
 * condition types other than UiDebugActions, TutorialStepRules2 and LevelConditionRules2. The
 * other predicates check the current condition type against those same three types in the same
 * order, and the first match decides the result. Several predicates give identical outcomes under
 * different names. The getters return either ConditionEnum.None or ConditionEnum.MoveForward. The
 * Play methods pass one fixed clip name and a fixed second argument to
 * context.PlayAnimationWithWeapon, and the On hooks have empty bodies.
 */
using UnityEngine;

namespace Defense.LevelGame
{
	public class WeaponAnimationState : ConditionBase
	{
		/// <summary>
		/// Entry needs a current condition type outside the three listed ones. Enter then plays
		/// idle with false, whereas PlayIdleAnimation and PlayIdleLoopAnimation pass true.
		/// </summary>
		public override bool CanEnter(ConditionContext context) { return CanStartOnNonSkill(context); }
		public override void Enter(ConditionContext context) { PlayIdleOnceAnimation(context); }

		/// <summary>
		/// True for UiDebugActions and LevelConditionRules2. False for TutorialStepRules2 and any
		/// unlisted type.
		/// </summary>
		public bool CanStartOnSkillOrFreeze(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return true;
			
			return false;
		}

		public void OnExit(ConditionContext context)
		{
		}

		/// <summary>
		/// True only for UiDebugActions. Its outcomes match CanStartOnSkill for every current type.
		/// </summary>
		public bool CanHandleSkillOnly(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			return false;
		}

		/// <summary>
		/// This getter, GetReadyCondition, GetWaitCondition, GetPauseCondition, GetHoldCondition,
		/// GetRestCondition and GetStandCondition all return ConditionEnum.None.
		/// </summary>
		public ConditionEnum GetIdleCondition()
		{
			return ConditionEnum.None;
		}

		/// <summary>
		/// Example: with TutorialStepRules2 current, the first check misses and the second returns
		/// false, so CanEnter refuses. With any unlisted type, all three checks miss and the result
		/// is true.
		/// </summary>
		public bool CanStartOnNonSkill(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			return true;
		}

		public ConditionEnum GetReadyCondition()
		{
			return ConditionEnum.None;
		}

		/// <summary>
		/// True for TutorialStepRules2 and LevelConditionRules2. False for UiDebugActions and any
		/// unlisted type.
		/// </summary>
		public bool CanStartOnMoveOrFreeze(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return true;
			
			return false;
		}

		public ConditionEnum GetWaitCondition()
		{
			return ConditionEnum.None;
		}

		public void PlayOffsetAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("offset", false);
		}

		/// <summary>
		/// This getter and the Advance, Step, Dash, Sprint, Jump, Land, Run, Walk, Crouch and Turn
		/// getters all return ConditionEnum.MoveForward, so their results can't be told apart.
		/// </summary>
		public ConditionEnum GetForwardCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void OnEnter(ConditionContext context)
		{
		}

		public void PlaySystemLanguageAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("SystemLanguage", true);
		}

		/// <summary>
		/// False only for LevelConditionRules2. Every other type, listed or unlisted, gives true.
		/// CanStartOnSkillOrStunAlt has identical outcomes.
		/// </summary>
		public bool CanStartOnNonMove(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			return true;
		}

		public ConditionEnum GetAdvanceCondition()
		{
			return ConditionEnum.MoveForward;
		}

		/// <summary>
		/// True only when the current condition is UiDebugActions. TutorialStepRules2,
		/// LevelConditionRules2 and unlisted types give false.
		/// </summary>
		public bool CanStartOnSkill(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			return false;
		}

		public ConditionEnum GetStepCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void PlayBackCameraAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Back Camera", false);
		}

		public ConditionEnum GetPauseCondition()
		{
			return ConditionEnum.None;
		}

		public ConditionEnum GetHoldCondition()
		{
			return ConditionEnum.None;
		}

		public void OnLoopEnd(ConditionContext context)
		{
		}

		public void PlayNoticeAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Ассет за рекламу не должен стоить алмазов", true);
		}

		/// <summary>
		/// False for UiDebugActions and LevelConditionRules2. True for TutorialStepRules2 and any
		/// unlisted type.
		/// </summary>
		public bool CanStartOnFreeze(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			return true;
		}

		public void OnTick(ConditionContext context)
		{
		}

		/// <summary>
		/// False only for TutorialStepRules2 and LevelConditionRules2. UiDebugActions and unlisted
		/// types give true. CanStartOnSkillAndNotStun has the same outcomes for every current type.
		/// </summary>
		public bool CanStartOnSkillOnly(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			return true;
		}

		public void PlayPlusAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("+", false);
		}

		public void OnTrigger(ConditionContext context)
		{
		}

		public void PlayWeaponAlertAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("gui@new_wt_alert", false);
		}

		public void PlayEndAutoAttackAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("EndAutoAttack", false);
		}

		public ConditionEnum GetDashCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public ConditionEnum GetSprintCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void OnCharge(ConditionContext context)
		{
		}

		public void OnChargeComplete(ConditionContext context)
		{
		}

		public void PlayCheetahAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("cheetah", false);
		}

		/// <summary>
		/// True for all three listed types and false for any other type. This is the exact inverse
		/// of CanStartOnNonSkill, which CanEnter uses.
		/// </summary>
		public bool CanStartOnAnyStatus(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return true;
			
			return false;
		}

		public void PlayEffectWarningAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Длительность эффекта должна быть > 0", true);
		}

		public void OnHitReaction(ConditionContext context)
		{
		}

		public ConditionEnum GetJumpCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void OnSkillStart(ConditionContext context)
		{
		}

		public ConditionEnum GetLandCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void PlayIdleAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("idle", true);
		}

		/// <summary>
		/// False only for UiDebugActions. TutorialStepRules2, LevelConditionRules2 and unlisted
		/// types all give true, so the two middle checks don't change the answer.
		/// CanStartOnNotSkill has identical outcomes.
		/// </summary>
		public bool CanStartOnAnyExceptSkill(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return true;
			
			return true;
		}

		public void OnBlock(ConditionContext context)
		{
		}

		public ConditionEnum GetRestCondition()
		{
			return ConditionEnum.None;
		}

		/// <summary>
		/// Checked case by case, this returns the same results as CanStartOnSkillOnly.
		/// </summary>
		public bool CanStartOnSkillAndNotStun(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			return true;
		}

		/// <summary>
		/// The only idle variant that passes false, and the one Enter calls. PlayIdleAnimation and
		/// PlayIdleLoopAnimation make the same call with true.
		/// </summary>
		public void PlayIdleOnceAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("idle", false);
		}

		public void OnEvade(ConditionContext context)
		{
		}

		public ConditionEnum GetRunCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void PlayBracketAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon(")", false);
		}

		public void PlayTalentGradeAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Talent Grade ", true);
		}

		public void PlayMaskLimitAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Сумарное количество масок на оружие не должно быть более 4-х", false);
		}

		public void OnRecover(ConditionContext context)
		{
		}

		public ConditionEnum GetWalkCondition()
		{
			return ConditionEnum.MoveForward;
		}

		/// <summary>
		/// Example: with LevelConditionRules2 current, the third check returns false. Every other
		/// type gives true.
		/// </summary>
		public bool CanStartOnSkillOrStunAlt(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return false;
			
			return true;
		}

		public void OnFinish(ConditionContext context)
		{
		}

		/// <summary>
		/// Makes the same call as PlayIdleAnimation, with the same clip name and true.
		/// </summary>
		public void PlayIdleLoopAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("idle", true);
		}

		public ConditionEnum GetCrouchCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void OnLoop(ConditionContext context)
		{
		}

		public ConditionEnum GetStandCondition()
		{
			return ConditionEnum.None;
		}

		/// <summary>
		/// Only UiDebugActions gives false. Both later checks and the fallthrough return true.
		/// </summary>
		public bool CanStartOnNotSkill(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
				return false;
			
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
				return true;
			
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
				return true;
			
			return true;
		}

		public void PlaySpaceAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon(" ", true);
		}

		public void PlayEmptyListWarningAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Список талантов не должен быть пустым", false);
		}

		public void OnCharged(ConditionContext context)
		{
		}

		public void OnGuard(ConditionContext context)
		{
		}

		public void OnStun(ConditionContext context)
		{
		}

		public ConditionEnum GetTurnCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void OnPhaseEnd(ConditionContext context)
		{
		}

		public void OnCancelled(ConditionContext context)
		{
		}

		public void PlayParentAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("parent", false);
		}

		public void PlayPlaceholderAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("x", true);
		}
	}
}
