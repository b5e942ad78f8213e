/*
 * Decides whether a tower may enter or start various conditions, and picks which tower animation
 * to play, working only from the context it is given. Every predicate asks the context for its
 * current condition type and compares it with DebugStep. Every Play method passes a fixed
 * animation name and a flag to the context's PlayTowerAnimation. The Get methods return fixed
 * ConditionEnum values, and the remaining hooks do nothing. The class keeps no state of its own,
 * so its methods may be called in any order and on any context.
 */
using Defense.LevelGame;

namespace Defense.LevelGame
{
	/// <summary>
	/// Overrides CanEnter and Enter from ConditionBase; every other public method here has no
	/// override modifier, so it runs only when a caller invokes it by name.
	/// </summary>
	public class TowerAnimationBehaviour: ConditionBase
	{
		/// <summary>
		/// Entry is refused exactly when the context's current condition type is DebugStep itself.
		/// The test compares Type objects with ==, so a type derived from DebugStep is not a match
		/// and entry is allowed.
		/// </summary>
		public override bool CanEnter(ConditionContext context) { return IsNotMoveCondition(context); }
		/// <summary>
		/// Entering goes through PlayIdleAnimation, which forwards "idle" with the flag set to
		/// true.
		/// </summary>
		public override void Enter(ConditionContext context) { PlayIdleAnimation(context); }

		
		
		/// <summary>
		/// This hook and the other On* hooks have empty bodies, so calling them leaves the context
		/// untouched.
		/// </summary>
		public void OnEnterIdle(ConditionContext context) {}
		
		
		/// <summary>
		/// Forwards "EndMove" with the flag true. The Play methods differ only in the name and flag
		/// they pass, and none of them checks the current condition first.
		/// </summary>
		public void PlayEndMoveAnimation(ConditionContext context) {context.PlayTowerAnimation("EndMove", true);}
		
		
		public void OnExitIdle(ConditionContext context) {}
		
		
		/// <summary>
		/// The enter, resume and skip getters all return MoveForward, while the exit, fail, stop,
		/// abort and timeout getters return None.
		/// </summary>
		public ConditionEnum GetEnterCondition() {return ConditionEnum.MoveForward; }
		
		
		public void OnUpdateStart(ConditionContext context) {}
		
		
		public void OnUpdateEnd(ConditionContext context) {}
		
		
		/// <summary>
		/// Returns false when the current condition type is DebugStep and true for any other type.
		/// For example, a context in DebugStep gives false, so CanEnter refuses it. CanStartSkill,
		/// CanStartMove, CanStartDeath, CanStartSpawn and CanStartReward run the same test and give
		/// the same results.
		/// </summary>
		public bool IsNotMoveCondition(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return false; } else { return true; }}
		
		
		/// <summary>
		/// Both branches return true, so the result does not depend on the context's condition.
		/// AlwaysAllowSecondary, CanStartRetreat, CanStartIdle and CanAlwaysStart behave the same
		/// way.
		/// </summary>
		public bool AlwaysAllowTransition(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return true; } else { return true; }}
		
		
		public void OnTransitionIdle(ConditionContext context) {}
		
		
		public bool AlwaysAllowSecondary(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return true; } else { return true; }}
		
		
		public ConditionEnum GetExitCondition() {return ConditionEnum.None; }
		
		
		/// <summary>
		/// The inverse of IsNotMoveCondition: true only for DebugStep. IsCurrentConditionMatch
		/// gives an identical result.
		/// </summary>
		public bool IsMoveCondition(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return true; } else { return false; }}
		
		
		public ConditionEnum GetFailCondition() {return ConditionEnum.None; }
		
		
		public void PlaySkillConditionStartAnimation(ConditionContext context) {context.PlayTowerAnimation(" skillConditionStart:", false);}
		
		
		public bool CanStartSkill(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return false; } else { return true; }}
		
		
		public void PlayToHalfAnimation(ConditionContext context) {context.PlayTowerAnimation("to_half", true);}
		
		
		public void OnHalfStart(ConditionContext context) {}
		
		
		public ConditionEnum GetStopCondition() {return ConditionEnum.None; }
		
		
		public void OnSkillEnd(ConditionContext context) {}
		
		
		public void OnSkillStart(ConditionContext context) {}
		
		
		public void PlayHeroAnimation(ConditionContext context) {context.PlayTowerAnimation("Hero", true);}
		
		
		public void PlayMoveFlagAnimation(ConditionContext context) {context.PlayTowerAnimation("move_flag", false);}
		
		
		public bool CanStartMove(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return false; } else { return true; }}
		
		
		public void OnMoveUpdate(ConditionContext context) {}
		
		
		public void PlayHeroIdAnimation(ConditionContext context) {context.PlayTowerAnimation("hero_id", false);}
		
		
		public void OnAlertStart(ConditionContext context) {}
		
		
		public void OnAlertEnd(ConditionContext context) {}
		
		
		public void OnDeathStart(ConditionContext context) {}
		
		
		public void OnDeathEnd(ConditionContext context) {}
		
		
		public bool CanStartDeath(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return false; } else { return true; }}
		
		
		public bool CanStartSpawn(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return false; } else { return true; }}
		
		
		public void PlaySearchAnimation(ConditionContext context) {context.PlayTowerAnimation("search?game_id=30974&filter={\"metadata.level\":\"", false);}
		
		
		public void OnSearchStart(ConditionContext context) {}
		
		
		public void OnSearchEnd(ConditionContext context) {}
		
		
		/// <summary>
		/// The text here, and in PlayDropLifetimeWarningAnimation, is passed unchanged as the
		/// animation name, with the flag false.
		/// </summary>
		public void PlayHeroListWarningAnimation(ConditionContext context) {context.PlayTowerAnimation("Список героев не должен быть пустым", false);}
		
		
		public bool IsCurrentConditionMatch(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return true; } else { return false; }}
		
		
		public void OnRewardStart(ConditionContext context) {}
		
		
		public void OnRewardEnd(ConditionContext context) {}
		
		
		public bool CanStartReward(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return false; } else { return true; }}
		
		
		public void PlayDropLifetimeWarningAnimation(ConditionContext context) {context.PlayTowerAnimation("Время жизни дропа не должно быть <= 0", false);}
		
		
		public ConditionEnum GetAbortCondition() {return ConditionEnum.None; }
		
		
		public ConditionEnum GetResumeCondition() {return ConditionEnum.MoveForward; }
		
		
		public void PlayDeathAnimation(ConditionContext context) {context.PlayTowerAnimation("death", false);}
		
		
		public bool CanStartRetreat(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return true; } else { return true; }}
		
		
		public void PlayManaCostAnimation(ConditionContext context) {context.PlayTowerAnimation("manacost:", true);}
		
		
		public void PlayRewardGuiAnimation(ConditionContext context) {context.PlayTowerAnimation("RewardGUI", true);}
		
		
		public bool CanStartIdle(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return true; } else { return true; }}
		
		
		public ConditionEnum GetSkipCondition() {return ConditionEnum.MoveForward; }
		
		
		public void OnRetreatStart(ConditionContext context) {}
		
		
		public void OnRetreatEnd(ConditionContext context) {}
		
		
		public ConditionEnum GetTimeoutCondition() {return ConditionEnum.None; }
		
		
		public void OnFrozenStart(ConditionContext context) {}
		
		
		public void PlaySecondHeroAlertAnimation(ConditionContext context) {context.PlayTowerAnimation("gui@second_hero_alert", false);}
		
		
		public void OnFrozenEnd(ConditionContext context) {}
		
		
		/// <summary>
		/// Also reached from Enter, so any change to the name or flag here changes what every
		/// entered tower plays.
		/// </summary>
		public void PlayIdleAnimation(ConditionContext context) {context.PlayTowerAnimation("idle", true);}
		
		
		public void OnLoadStart(ConditionContext context) {}
		
		
		public void OnLoadEnd(ConditionContext context) {}
		
		
		public void OnCooldownStart(ConditionContext context) {}
		
		
		public void PlayLoadingAnimation(ConditionContext context) {context.PlayTowerAnimation("loading@resources", true);}
		
		
		/// <summary>
		/// Both branches return false, so this method never reports a context as blocked.
		/// </summary>
		public bool IsBlocked(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return false; } else { return false; }}
		
		
		public bool CanAlwaysStart(ConditionContext context) {if (((context.GetCurrentConditionType() == typeof(DebugStep)))) { return true; } else { return true; }}
	}
}
