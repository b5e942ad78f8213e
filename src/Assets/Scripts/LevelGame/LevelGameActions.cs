/*
 * Supplies a condition whose CanEnter admits a context only when its current condition type is
 * exactly neither TutorialStep nor DebugStep. Its Enter and Exit pass the paired strings
 * BegineAutoAttack and EndAutoAttack to the context's SetArgument. The other members are building
 * blocks of three kinds: parameterless getters that return fixed ConditionEnum values, actions
 * that pass one fixed string to SetArgument or PlayAudio, and predicates that branch on
 * GetCurrentConditionType. The class has no fields, so every call reads or writes only through the
 * context passed in, and no member relies on another having been called first.
 */
using System;

namespace Defense.LevelGame
{
	/// <summary>
	/// Holds no state, so any two instances give the same results for the same context.
	/// </summary>
	public class LevelGameActions : ConditionBase
	{
		/// <summary>
		/// Delegates to IsNeitherConditionType, so a TutorialStep or DebugStep context gets false
		/// and any other type gets true.
		/// </summary>
		public override bool CanEnter(ConditionContext context) { return IsNeitherConditionType(context); }
		/// <summary>
		/// Enter and Exit write mirrored markers: a caller that runs Enter and then Exit sees
		/// BegineAutoAttack and then EndAutoAttack reach SetArgument, in that order.
		/// </summary>
		public override void Enter(ConditionContext context) { SetBeginAutoAttackArgument(context); }
		public override void Exit(ConditionContext context) { SetEndAutoAttackArgument(context); }

		public ConditionEnum GetFullToHalfTowerCondition()
		{
			return ConditionEnum.FullToHalfTower;
		}

		public void SetSpaceArgument(ConditionContext context)
		{
			// Passes a single space character, not an empty string.
			context.SetArgument(" ");
		}

		public void PlayIndexLengthAudio(ConditionContext context)
		{
			// The string holds {0} and {1} placeholders that this method leaves unfilled; it
			// reaches PlayAudio as it stands.
			context.PlayAudio("index = {0} array.Length = {1}");
		}

		public bool IsPrimaryConditionOnly(ConditionContext context)
		{
			// The == on Type matches the exact type only, so a subclass of TutorialStep gets false
			// here. Result: true for TutorialStep, false for DebugStep and for every other type.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return false;
			}
			return false;
		}

		public void SetLastMinuteArgument(ConditionContext context)
		{
			context.SetArgument("Last minute has 61 seconds");
		}

		public void SetEndAutoAttackArgument(ConditionContext context)
		{
			context.SetArgument("EndAutoAttack");
		}

		public void SetMillisecondsArgument(ConditionContext context)
		{
			context.SetArgument(" ms");
		}

		public void PlayNoTargetsAudio(ConditionContext context)
		{
			context.PlayAudio("Не наденны таргеты для событий у нода уровня ");
		}

		public ConditionEnum GetMoveBackwardCondition()
		{
			// Returns the member spelled MoveBacward, and no other getter here returns it.
			return ConditionEnum.MoveBacward;
		}

		public bool IsAlwaysEnabled(ConditionContext context)
		{
			// Every branch returns true, so the result never depends on the current type, even
			// though the type is read up to two times.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return true;
			}
			return true;
		}

		public void SetUnderscoreArgument(ConditionContext context)
		{
			context.SetArgument("_");
		}

		public bool IsNotPrimaryCondition(ConditionContext context)
		{
			// False only for TutorialStep; DebugStep and any other type give true.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return true;
			}
			return true;
		}

		public bool IsPrimaryNotSecondaryCondition(ConditionContext context)
		{
			// False only for DebugStep; TutorialStep and all other types give true.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return false;
			}
			return true;
		}

		public ConditionEnum GetAutoAttackCondition()
		{
			return ConditionEnum.AutoAttack;
		}

		public void SetChestArgument(ConditionContext context)
		{
			context.SetArgument("chest");
		}

		public void PlayBackButtonAudio(ConditionContext context)
		{
			context.PlayAudio("Invoke BackButton. Object {0}");
		}

		public ConditionEnum GetNoneCondition()
		{
			// Gives the same result as GetEmptyCondition.
			return ConditionEnum.None;
		}

		public void PlaySubjectAudio(ConditionContext context)
		{
			context.PlayAudio("?subject=");
		}

		public bool IsPrimaryConditionExclusive(ConditionContext context)
		{
			// Same results as IsPrimaryConditionOnly: true only for TutorialStep.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return false;
			}
			return false;
		}

		public ConditionEnum GetEmptyCondition()
		{
			return ConditionEnum.None;
		}

		public void SetWeaponTreeIconArgument(ConditionContext context)
		{
			context.SetArgument("Иконка дерева оружия должна быть назначена");
		}

		public ConditionEnum GetMoveForwardCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void SetXmlLoadUrlArgument(ConditionContext context)
		{
			context.SetArgument("Start XML Loading from URL {0}");
		}

		public bool IsOtherConditionOnly(ConditionContext context)
		{
			// True only when the type is exactly neither TutorialStep nor DebugStep, the same
			// results as IsNeitherConditionType.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return false;
			}
			return true;
		}

		public ConditionEnum GetForwardMoveCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public bool IsNeitherConditionType(ConditionContext context)
		{
			// CanEnter relies on this check. Example: for a context whose current type is
			// DebugStep, the second check returns false, so CanEnter returns false; an unrelated
			// type reaches the last line and returns true.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return false;
			}
			return true;
		}

		public bool IsNeverEnabled(ConditionContext context)
		{
			// All three paths return false, so this predicate rejects every context.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return false;
			}
			return false;
		}

		public void SetBeginAutoAttackArgument(ConditionContext context)
		{
			// The string is spelled BegineAutoAttack. Enter passes exactly this value, and
			// PlayBeginAutoAttackAudio sends the same text to PlayAudio instead.
			context.SetArgument("BegineAutoAttack");
		}

		public ConditionEnum GetAutoAttackTrigger()
		{
			// One of four getters that return AutoAttack, alongside GetAutoAttackCondition,
			// GetAttackOnlyCondition and GetAutoAttackEventCondition.
			return ConditionEnum.AutoAttack;
		}

		public bool IsNotPrimarySecondaryEnabled(ConditionContext context)
		{
			// False only for TutorialStep, the same results as IsNotPrimaryCondition.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return true;
			}
			return true;
		}

		public void SetKillComboArgument(ConditionContext context)
		{
			context.SetArgument("Комбо для килсов должны быть назначенны");
		}

		public void PlayBeginAutoAttackAudio(ConditionContext context)
		{
			context.PlayAudio("BegineAutoAttack");
		}

		public void SetOnehandComboArgument(ConditionContext context)
		{
			context.SetArgument("Onehand_combo_3");
		}

		public void SetHitArgument(ConditionContext context)
		{
			context.SetArgument("hit");
		}

		public void PlayKeyAudio(ConditionContext context)
		{
			context.PlayAudio("key");
		}

		public ConditionEnum GetAttackOnlyCondition()
		{
			return ConditionEnum.AutoAttack;
		}

		public void SetHeroArgument(ConditionContext context)
		{
			context.SetArgument("Hero");
		}

		public ConditionEnum GetKnockBackCondition()
		{
			return ConditionEnum.KnockBack;
		}

		public ConditionEnum GetSkillCondition()
		{
			return ConditionEnum.Skill;
		}

		public void SetWeapon2Argument(ConditionContext context)
		{
			context.SetArgument("Weapon2");
		}

		public bool IsAllConditionsEnabled(ConditionContext context)
		{
			// Returns true on every path, the same results as IsAlwaysEnabled.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return true;
			}
			return true;
		}

		public ConditionEnum GetKnockBackTrigger()
		{
			return ConditionEnum.KnockBack;
		}

		public void SetJsonQueryArgument(ConditionContext context)
		{
			// Passes a query fragment that starts with a closing quote and a comma and ends with
			// limit= followed by no number; this method adds nothing after it.
			context.SetArgument("\",\"metadata.win\":\"true\"}&sort={\"metadata.version\":\"desc\",\"metadata.player\":\"asc\",\"metadata.stars\":\"desc\",\"likes_count\":\"desc\"}&type=video&limit=");
		}

		public void PlayAttackAudio(ConditionContext context)
		{
			context.PlayAudio("attack");
		}

		public bool IsPrimaryOrSecondaryCondition(ConditionContext context)
		{
			// True for TutorialStep or DebugStep and false for every other type, the inverse of
			// IsNeitherConditionType.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return true;
			}
			return false;
		}

		public ConditionEnum GetAutoAttackEventCondition()
		{
			return ConditionEnum.AutoAttack;
		}

		public void SetWeaponPropsDefenseArgument(ConditionContext context)
		{
			context.SetArgument("GUI@weapon_props_defense");
		}

		public void PlayDiamondRewardAudio(ConditionContext context)
		{
			context.PlayAudio("Колличество алмазов в награде должно быть > 0");
		}

		public void SetChestsRequiredArgument(ConditionContext context)
		{
			context.SetArgument("Сундуки должны быть назначенны");
		}

		public ConditionEnum GetSkillEventCondition()
		{
			return ConditionEnum.Skill;
		}

		public void SetDefaultWeaponArgument(ConditionContext context)
		{
			context.SetArgument("Оружие по умолчанию должно быть назначенно");
		}

		public void SetOffsetArgument(ConditionContext context)
		{
			context.SetArgument("offset");
		}

		public void SetDeviceInfoArgument(ConditionContext context)
		{
			context.SetArgument("Информация об устройтсве:");
		}

		public void SetLevelUpEventArgument(ConditionContext context)
		{
			context.SetArgument("LEVELUP Invoke event {0} object: {1}");
		}

		public bool IsPrimaryOrOtherCondition(ConditionContext context)
		{
			// False only for DebugStep, the same results as IsPrimaryNotSecondaryCondition.
			if (context.GetCurrentConditionType() == typeof(TutorialStep))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(DebugStep))
			{
				return false;
			}
			return true;
		}

		public void SetMaskLimitArgument(ConditionContext context)
		{
			context.SetArgument("Сумарное количество масок на оружие не должно быть более 4-х");
		}

		public void PlaySoundAssetNullAudio(ConditionContext context)
		{
			context.PlayAudio("Ассет звука == null");
		}

		public void PlayHelpAudio(ConditionContext context)
		{
			context.PlayAudio("help");
		}

		public void SetUrlArgument(ConditionContext context)
		{
			context.SetArgument("http://google.com");
		}
	}
}
