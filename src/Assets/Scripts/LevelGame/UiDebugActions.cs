/*
 * Supplies a condition whose CanEnter admits any context whose current condition type is not
 * exactly UnitStep. Its Enter passes EndAutoAttack and then EndMove to SetArgument before calling
 * PlayAnimationWithWeapon with death and false, and it defines no Exit override. The remaining
 * members are building blocks: getters that return only None or MoveForward, methods with empty
 * bodies, one-string PlayAudio actions, Show methods that make two SetArgument calls and then one
 * PlayAnimationWithWeapon call, and predicates that branch only on whether the type is UnitStep.
 * There are no fields, so every effect goes through the context passed in.
 */
namespace Defense.LevelGame
{
	/// <summary>
	/// Predicates here follow one of four result patterns: always true, always false, true only for
	/// UnitStep, or false only for UnitStep. Read the body to see which pattern a predicate follows
	/// before swapping one for another.
	/// </summary>
	public class UiDebugActions : ConditionBase
	{
		/// <summary>
		/// Delegates to IsNotDebugCondition. A UnitStep context gets false, and any other type gets
		/// true, including a subclass of UnitStep, because == on Type matches only the exact type.
		/// </summary>
		public override bool CanEnter(ConditionContext context) { return IsNotDebugCondition(context); }
		/// <summary>
		/// Entering runs EndAttackAndPlayDeath; no Exit override is defined in this class.
		/// </summary>
		public override void Enter(ConditionContext context) { EndAttackAndPlayDeath(context); }

		public ConditionEnum GetForwardCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void HideFpsAndAlert(ConditionContext context)
		{
			// Two SetArgument calls come first and the animation call with true comes last. The
			// first string is the same one ShowSkillIconWarning passes first.
			context.SetArgument("gui@new_talent_alert");
			context.SetArgument("GUI@weapon_props_damage");
			context.PlayAnimationWithWeapon("Cкрыть fps", true);
		}

		public void EndAttackAndPlayDeath(ConditionContext context)
		{
			// The two end markers reach SetArgument before the animation call, which gets false as
			// its second argument. Reordering these lines changes the sequence the context
			// receives.
			context.SetArgument("EndAutoAttack");
			context.SetArgument("EndMove");
			context.PlayAnimationWithWeapon("death", false);
		}

		public ConditionEnum GetEmptyCondition()
		{
			return ConditionEnum.None;
		}

		/// <summary>
		/// Empty body: calling it leaves the context untouched.
		/// </summary>
		public void SkipChestAction(ConditionContext context)
		{
		}

		public void PlayToHalfAudio(ConditionContext context)
		{
			context.PlayAudio("to_half");
		}

		public void PlayAppearAudio(ConditionContext context)
		{
			context.PlayAudio("appear");
		}

		public bool IsUnconditionallyEnabled(ConditionContext context)
		{
			// Both paths return true, so the type check has no effect on the result. The same
			// holds for IsAlwaysEnabledForAll, IsEnabledRegardless and the other always-true
			// predicates here.
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return true;
		}

		public bool IsAlwaysEnabledForAll(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return true;
		}

		public bool IsDebugConditionActive(ConditionContext context)
		{
			// True only when the current type is exactly UnitStep. IsDebugConditionOnly,
			// IsDebugConditionExclusive, IsDebugConditionPreferred and IsDebugConditionEnabled
			// give the same results.
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return false;
		}

		public void SkipFallbackAction(ConditionContext context)
		{
		}

		public void ShowMissingNodeWarning(ConditionContext context)
		{
			// Passes a slash and then a second string as arguments, followed by the animation name
			// spelled Mask Actoin with false.
			context.SetArgument("/");
			context.SetArgument("Не найден нод уровня ");
			context.PlayAnimationWithWeapon("Mask Actoin", false);
		}

		public void ShowGetCompleteWarning(ConditionContext context)
		{
			// The animation call receives a long text string rather than a short clip name, with
			// true. The two SetArgument calls come before it, in this order.
			context.SetArgument("Необходимо переопределить метод GetComplete");
			context.SetArgument("Пауза игры");
			context.PlayAnimationWithWeapon("Сумарное количество масок на оружие не должно быть более 4-х", true);
		}

		public bool IsNotDebugCondition(ConditionContext context)
		{
			// Example: a context whose type is UnitStep returns false here, so CanEnter rejects
			// it, while a TutorialStep context falls through and returns true.
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return true;
		}

		public ConditionEnum GetNoneCondition()
		{
			return ConditionEnum.None;
		}

		public ConditionEnum GetIdleCondition()
		{
			// One of eight getters that return None under different names: GetEmptyCondition,
			// GetNoneCondition, GetIdleCondition, GetRestCondition, GetStandbyCondition,
			// GetPendingCondition, GetInactiveCondition and GetBlankCondition.
			return ConditionEnum.None;
		}

		public ConditionEnum GetAdvanceCondition()
		{
			// MoveForward is returned by GetForwardCondition, GetAdvanceCondition,
			// GetStepCondition, GetProceedCondition, GetStrideCondition and GetMoveCondition. No
			// getter in this class returns any value besides MoveForward and None.
			return ConditionEnum.MoveForward;
		}

		public ConditionEnum GetStepCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void ShowUseItemAnimation(ConditionContext context)
		{
			// Passes a percent sign and then a CR-LF line break as two separate arguments, before
			// the Use Item animation with true.
			context.SetArgument("%");
			context.SetArgument("\r\n");
			context.PlayAnimationWithWeapon("Use Item", true);
		}

		public ConditionEnum GetRestCondition()
		{
			return ConditionEnum.None;
		}

		public bool IsEnabledRegardless(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return true;
		}

		public ConditionEnum GetStandbyCondition()
		{
			return ConditionEnum.None;
		}

		public void PlayVersionAudio(ConditionContext context)
		{
			// The audio string begins with a CR-LF pair, so the line break comes before the text.
			context.PlayAudio("\r\nVersion number: ");
		}

		public void ShowKeyListWarning(ConditionContext context)
		{
			context.SetArgument("Список ключей должен быть назначен");
			context.SetArgument("market_id");
			// The animation name is a single vertical bar, passed with false.
			context.PlayAnimationWithWeapon("|", false);
		}

		public bool IsAlwaysEnabledByDefault(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return true;
		}

		public void ShowMissUnitLoading(ConditionContext context)
		{
			context.SetArgument("MISS");
			context.SetArgument("Unit");
			context.PlayAnimationWithWeapon("loading@resources", true);
		}

		public void SkipPlaceholderAction(ConditionContext context)
		{
		}

		public void ShowRewardsWarning(ConditionContext context)
		{
			context.SetArgument("Все команды консоли");
			context.SetArgument("Broadcast");
			context.PlayAnimationWithWeapon("Список наград не должен быть пустым", true);
		}

		public void SkipIdleAction(ConditionContext context)
		{
		}

		public ConditionEnum GetProceedCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void PlayUpdateAudio(ConditionContext context)
		{
			context.PlayAudio("_Update");
		}

		public void ShowSkillIconWarning(ConditionContext context)
		{
			context.SetArgument("gui@new_talent_alert");
			context.SetArgument("Иконка скила 190 должна быть назначенна");
			context.PlayAnimationWithWeapon("restart", false);
		}

		public void ShowTimeManagerDebugWarning(ConditionContext context)
		{
			// Passes the same string that ShowSkillIconWarning passes second, then another string,
			// then the position animation with true.
			context.SetArgument("Иконка скила 190 должна быть назначенна");
			context.SetArgument("Включить/Выключить дебаг таймменеджера");
			context.PlayAnimationWithWeapon("position", true);
		}

		public bool IsEnabledForAllTypes(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return true;
		}

		public void ShowParameterNotFoundWarning(ConditionContext context)
		{
			context.SetArgument("EndMove");
			context.SetArgument("day");
			// The animation string holds {0} and {1} placeholders that this method does not fill.
			context.PlayAnimationWithWeapon("Параметр {0} в объекте {1} не найден", false);
		}

		public void PlayAssetConversionAudio(ConditionContext context)
		{
			context.PlayAudio("Попытка преобразовать ассет типа ");
		}

		public void ShowBackgroundSoundWarning(ConditionContext context)
		{
			// Passes the literal text min < 0 as an argument; no comparison is made here.
			context.SetArgument("min < 0");
			context.SetArgument("Фоновый звук уровня должен быть назначен");
			context.PlayAnimationWithWeapon("asset", true);
		}

		public ConditionEnum GetPendingCondition()
		{
			return ConditionEnum.None;
		}

		public ConditionEnum GetInactiveCondition()
		{
			return ConditionEnum.None;
		}

		public void ShowUpdateAnimation(ConditionContext context)
		{
			context.SetArgument(" ");
			context.SetArgument("Update");
			context.PlayAnimationWithWeapon("asset_id", true);
		}

		public void ShowIdleAnimation(ConditionContext context)
		{
			context.SetArgument("idle");
			context.SetArgument("username");
			context.PlayAnimationWithWeapon("N/A", true);
		}

		public bool IsEnabledFallback(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return true;
		}

		public void SkipReadyAction(ConditionContext context)
		{
		}

		public bool IsEnabledPassthrough(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return true;
		}

		public void SkipPauseAction(ConditionContext context)
		{
		}

		public bool IsDisabledAlways(ConditionContext context)
		{
			// Both paths return false. IsNeverEnabled and IsDisabledByDefault give the same
			// results.
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return false;
		}

		public void PlayDeathAudio(ConditionContext context)
		{
			// PlayDeathCueAudio passes the same death string.
			context.PlayAudio("death");
		}

		public void ShowCardCountWarning(ConditionContext context)
		{
			context.SetArgument("Колличество карточек в награде должно быть > 0");
			context.SetArgument(" - ");
			context.PlayAnimationWithWeapon("\r\n", false);
		}

		public void PlayCardShopAudio(ConditionContext context)
		{
			context.PlayAudio("CardShop");
		}

		public bool IsNotDebugConditionAlt(ConditionContext context)
		{
			// Same results as IsNotDebugCondition: false only for UnitStep.
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return true;
		}

		public void SkipSilentAction(ConditionContext context)
		{
		}

		public void PlayTimeManagerAudio(ConditionContext context)
		{
			context.PlayAudio("timemanagerdebug");
		}

		public ConditionEnum GetBlankCondition()
		{
			return ConditionEnum.None;
		}

		public void PlayTutorialSuppliesAudio(ConditionContext context)
		{
			context.PlayAudio("Расходники туториала должны быть назначены");
		}

		public void ShowGuiIconWarning(ConditionContext context)
		{
			// Passes the identical string gui@persec twice in a row, so the context receives two
			// calls, not one.
			context.SetArgument("gui@persec");
			context.SetArgument("gui@persec");
			context.PlayAnimationWithWeapon("Иконка для ГУИ должна быть назначена", true);
		}

		public void PlayKeyAudio(ConditionContext context)
		{
			context.PlayAudio("key");
		}

		public void PlayBuyBrokenWeaponAudio(ConditionContext context)
		{
			context.PlayAudio("BuyBrokenWeapon");
		}

		public void SkipOffsetAction(ConditionContext context)
		{
		}

		public bool IsNeverEnabled(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return false;
		}

		public void ShowMonsterHitBackAnimation(ConditionContext context)
		{
			context.SetArgument("++++ Monster Hit Back ++++");
			context.SetArgument("bg_mute");
			context.PlayAnimationWithWeapon("player", false);
		}

		public void ShowFirstLaunchAnimation(ConditionContext context)
		{
			context.SetArgument("loading@first_launch");
			context.SetArgument("Wait");
			context.PlayAnimationWithWeapon("Open", true);
		}

		public bool IsEnabledSecondary(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return true;
		}

		public void SkipKillComboAction(ConditionContext context)
		{
		}

		public void SkipBlankAction(ConditionContext context)
		{
		}

		public bool IsNotDebugConditionOnly(ConditionContext context)
		{
			// Same results as IsNotDebugCondition and IsNotDebugConditionAlt.
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return true;
		}

		public void SkipNoopAction(ConditionContext context)
		{
		}

		public void PlayLocalClockAudio(ConditionContext context)
		{
			context.PlayAudio("\r\nLocal Clock Offset: ");
		}

		public bool IsDebugConditionOnly(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return false;
		}

		public void ShowMillisecondsAnimation(ConditionContext context)
		{
			context.SetArgument(" ms");
			context.SetArgument("GUI/");
			context.PlayAnimationWithWeapon("stars", true);
		}

		public void PlayBeginMoveForwardAudio(ConditionContext context)
		{
			context.PlayAudio("BegineMoveForward");
		}

		public void PlayMetadataAudio(ConditionContext context)
		{
			context.PlayAudio("metadata");
		}

		public bool IsEnabledTertiary(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return true;
		}

		public bool IsDebugConditionExclusive(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return false;
		}

		public void PlayDashAudio(ConditionContext context)
		{
			context.PlayAudio(" - ");
		}

		public bool IsDebugConditionPreferred(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return false;
		}

		public void ShowXTargetAnimation(ConditionContext context)
		{
			context.SetArgument("x");
			context.SetArgument("target");
			// The animation name is the digit 5 given as a string, not as a number.
			context.PlayAnimationWithWeapon("5", false);
		}

		public void SkipKeyAction(ConditionContext context)
		{
		}

		public bool IsDisabledByDefault(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return false;
		}

		public void PlayDeathCueAudio(ConditionContext context)
		{
			context.PlayAudio("death");
		}

		public bool IsDebugConditionEnabled(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return false;
		}

		public ConditionEnum GetStrideCondition()
		{
			return ConditionEnum.MoveForward;
		}

		public void PlayUnitAudio(ConditionContext context)
		{
			context.PlayAudio("Unit");
		}

		public void SkipUnderscoreAction(ConditionContext context)
		{
		}

		public void ShowDamageAnimation(ConditionContext context)
		{
			context.SetArgument("Все команды консоли");
			context.SetArgument("damage");
			context.PlayAnimationWithWeapon("unity_ads", false);
		}

		public void ShowProjectileRadiusWarning(ConditionContext context)
		{
			context.SetArgument("Радиус снаряда должен быть больше 0.");
			context.SetArgument("delete");
			// The animation text is the same long string that ShowGetCompleteWarning uses, also
			// passed with true.
			context.PlayAnimationWithWeapon("Сумарное количество масок на оружие не должно быть более 4-х", true);
		}

		public ConditionEnum GetMoveCondition()
		{
			return ConditionEnum.MoveForward;
		}

		/// <summary>
		/// Empty body, like the other Skip methods, so the context is not touched.
		/// </summary>
		public void SkipEndAttackAction(ConditionContext context)
		{
		}
	}
}
