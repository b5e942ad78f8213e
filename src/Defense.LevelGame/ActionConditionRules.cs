/*
 * Supplies one kind of condition for the level game's ConditionBase machinery: CanEnter, Enter and
 * Exit are overridden by handing off to ShouldSkipMoveFlag, PlayMoveBackwardAnimation and
 * SetEndMoveArguments. The other public methods fall into three groups. Boolean predicates compare
 * the context's current condition type against a fixed series of types and read one completion
 * flag by key. Action helpers push string arguments, audio keys or a weapon animation into the
 * context. Getters return ConditionEnum constants. The class keeps no state of its own, so
 * everything it reads or changes lives in the ConditionContext passed to each call.
 */
namespace Defense.LevelGame
{
	/// <summary>
	/// The class has no fields, so two calls with the same context and the same context state give
	/// the same result.
	/// </summary>
	public class ActionConditionRules : ConditionBase
	{
		/// <summary>
		/// Entry is allowed only when ShouldSkipMoveFlag returns true. For example, if the current
		/// type is UnitStep and "move_flag" is complete, it returns false. If the type is none of
		/// the five listed and the flag is complete, it returns true.
		/// </summary>
		public override bool CanEnter(ConditionContext context) { return ShouldSkipMoveFlag(context); }
		/// <summary>
		/// Entry plays the move_backward animation and then sets the Begine* arguments. Exit later
		/// sets the matching End* arguments.
		/// </summary>
		public override void Enter(ConditionContext context) { PlayMoveBackwardAnimation(context); }
		/// <summary>
		/// This mirrors Enter. Where Enter set BegineMoveBackward and BegineDefense, this sets
		/// EndMove and EndDefense.
		/// </summary>
		public override void Exit(ConditionContext context) { SetEndMoveArguments(context); }

		/// <summary>
		/// Every ShouldSkip* predicate follows the same fixed order: two type checks, then the flag
		/// lookup, then three more type checks, then a default. Moving a check changes the result.
		/// Here the outcome is true for TutorialStepRules2 or StunKnockBackState whatever the flag
		/// says. It is also true when flag "." is incomplete. It is false for UiDebugActions,
		/// LevelConditionRules2 and UnitStep, and true for any other type.
		/// </summary>
		public bool ShouldSkipWhenFlagMissing(ConditionContext context)
		{
			// Each comparison calls GetCurrentConditionType afresh. Because the flag is read only
			// after the first two checks, those two types return before the flag is looked up.
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return true;
			}
			if (!context.GetFlagComplete("."))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// With StunKnockBackState the result is false before the flag is read, even if the flag is
		/// incomplete. Trace: TutorialStepRules2 gives true. Stun gives false. A missing flag gives
		/// true. UiDebugActions and LevelConditionRules2 give false. UnitStep and all other types
		/// give true.
		/// </summary>
		public bool ShouldSkipIconCheck(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return false;
			}
			if (!context.GetFlagComplete("Иконка категории таланта должна быть назначенна"))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// Sets two arguments in order. The second key is also used by SetSyncArguments and
		/// PlayVersionAudio.
		/// </summary>
		public void SetHeroPreviewArguments(ConditionContext context)
		{
			context.SetArgument("Спрайт привью героя должен быть назначен");
			context.SetArgument("\r\nVersion number: ");
		}
		/// <summary>
		/// Getters like this one take no context and return a fixed ConditionEnum value.
		/// </summary>
		public ConditionEnum GetAutoAttackCondition()
		{
			return ConditionEnum.AutoAttack;
		}
		public ConditionEnum GetKnockBackCondition()
		{
			return ConditionEnum.KnockBack;
		}
		public void PlayUnlockAudio(ConditionContext context)
		{
			context.PlayAudio("Unlock");
		}
		public ConditionEnum GetSkillCondition()
		{
			return ConditionEnum.Skill;
		}
		/// <summary>
		/// GetFreezeStateCondition and GetFreezeStateAltCondition return this same Freez value.
		/// </summary>
		public ConditionEnum GetFreezeCondition()
		{
			return ConditionEnum.Freez;
		}
		/// <summary>
		/// Exit calls this, so it runs each time the condition is left.
		/// </summary>
		public void SetEndMoveArguments(ConditionContext context)
		{
			context.SetArgument("EndMove");
			context.SetArgument("EndDefense");
		}
		/// <summary>
		/// Here an incomplete flag gives false, not true. Trace: TutorialStepRules2 gives false.
		/// Stun gives true. A missing flag gives false. UiDebugActions and LevelConditionRules2
		/// give false. UnitStep and other types give true.
		/// </summary>
		public bool ShouldSkipTimeGraphCheck(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return true;
			}
			if (!context.GetFlagComplete("TIme Graf: Unit {0} Line {1} Position {2}"))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// True is returned only at the final default. That requires the type to be none of the
		/// five checked and "move_flag" to be complete. Every earlier branch returns false.
		/// </summary>
		public bool ShouldSkipMoveFlag(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return false;
			}
			if (!context.GetFlagComplete("move_flag"))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// True in two cases. One is flag "%20" incomplete while the type is neither
		/// TutorialStepRules2 nor StunKnockBackState. The other is flag complete with type
		/// LevelConditionRules2. All other paths give false.
		/// </summary>
		public bool ShouldSkipPercentFlag(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return false;
			}
			if (!context.GetFlagComplete("%20"))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// Uses the same first key as SetHeroPreviewArguments' second argument, followed by
		/// "Synchonized".
		/// </summary>
		public void SetSyncArguments(ConditionContext context)
		{
			context.SetArgument("\r\nVersion number: ");
			context.SetArgument("Synchonized");
		}
		public void PlayVersionAudio(ConditionContext context)
		{
			context.PlayAudio("\r\nVersion number: ");
		}
		public void SetIdleCardShopArguments(ConditionContext context)
		{
			context.SetArgument("idle");
			context.SetArgument("CardShop");
		}
		public void PlayGrafEmptyAudio(ConditionContext context)
		{
			context.PlayAudio("Graf не должен быть пустым");
		}
		/// <summary>
		/// Enter calls this. The animation starts before the two arguments are set, and true is
		/// passed as PlayAnimationWithWeapon's flag.
		/// </summary>
		public void PlayMoveBackwardAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("move_backward", true);
			context.SetArgument("BegineMoveBackward");
			context.SetArgument("BegineDefense");
		}
		/// <summary>
		/// Passes the key "Unit" twice in a row. What a repeat does is decided by
		/// ConditionContext.SetArgument.
		/// </summary>
		public void SetUnitArguments(ConditionContext context)
		{
			context.SetArgument("Unit");
			context.SetArgument("Unit");
		}
		public ConditionEnum GetFullToHalfTowerCondition()
		{
			return ConditionEnum.FullToHalfTower;
		}
		public ConditionEnum GetFreezeStateCondition()
		{
			return ConditionEnum.Freez;
		}
		/// <summary>
		/// False only in two cases: the type is StunKnockBackState, or the flag is complete and the
		/// type is none of the five listed. TutorialStepRules2, a missing flag, UiDebugActions,
		/// LevelConditionRules2 and UnitStep all give true.
		/// </summary>
		public bool ShouldSkipItemListCheck(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return false;
			}
			if (!context.GetFlagComplete("Список предметов не должен быть пустым"))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Starts the EndMove animation with the flag set to false, then sets two arguments.
		/// </summary>
		public void PlayEndMoveAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("EndMove", false);
			context.SetArgument("https://play.google.com/store/apps/details?id=");
			context.SetArgument("transform_bone_");
		}
		public ActionConditionRules()
		{
		}
		public void PlayUnlockAchievementAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("SOCIAL: Unlock Achievement ", true);
			context.SetArgument("Use Item");
			context.SetArgument("idle_talk");
		}
		public void PlayMechanicsMissingAudio(ConditionContext context)
		{
			context.PlayAudio(" не имеет компонента Механики");
		}
		public void PlayRewardListAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Список наград не должен быть пустым", false);
			context.SetArgument("action");
			context.SetArgument("Руны должны быть назначены в игру");
		}
		/// <summary>
		/// The audio key is the string that LiteralDecryptor.Decrypt.DecryptLiteral returns for the
		/// embedded byte array, with true as its second argument.
		/// </summary>
		public void PlayEncodedAudio(ConditionContext context)
		{
			context.PlayAudio(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{
						107,
						154,
						251,
						41,
						231,
						5,
						236,
						121,
						173,
						44,
						240,
						191,
						84,
						234,
						27,
						122,
						80,
						61,
						215,
						120,
						144,
						118,
						228,
						140,
						98,
						221,
						206,
						197,
						90,
						68,
						40,
						33,
						129,
						3,
						161,
						159,
						47,
						38,
						166,
						93,
						52,
						178,
						5,
						240,
						47,
						133,
						119,
						0,
						1,
						171,
						37,
						147,
						180,
						112,
						98,
						4,
						242,
						95,
						113,
						183,
						5,
						137,
						91,
						26,
						202,
						117,
						127,
						191,
						134,
						163,
						60,
						48,
						78,
						155,
						220,
						249,
						136,
						203,
						146,
						252,
						55,
						104,
						54,
						12,
						118,
						209,
						241,
						28,
						216,
						19,
						25,
						207,
						162,
						120,
						241,
						25,
						85,
						170,
						2,
						169,
						109,
						164,
						78,
						72,
						251,
						44,
						210,
						198,
						23,
						137,
						11,
						58,
						146,
						30,
						31,
						91,
						241,
						77,
						38,
						145,
						193,
						151,
						7,
						74,
						192,
						75,
						110,
						111
					}, true));
		}
		/// <summary>
		/// The flag key " ms" starts with a space, so it must match the context's key exactly.
		/// Trace: TutorialStepRules2, Stun and a missing flag give false. UiDebugActions and
		/// LevelConditionRules2 give true. UnitStep gives false. Other types give true.
		/// </summary>
		public bool ShouldSkipMsFlag(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return false;
			}
			if (!context.GetFlagComplete(" ms"))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// The second argument is not a literal: it is the string returned by DecryptLiteral for
		/// the byte array below.
		/// </summary>
		public void SetAvatarPrefabArguments(ConditionContext context)
		{
			context.SetArgument("Префаб аватара для карты должен быть назначен");
			context.SetArgument(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{
						163,
						12,
						138,
						111,
						38,
						251,
						17,
						102,
						253,
						54,
						225,
						14,
						45,
						38,
						246,
						116,
						137,
						89,
						253,
						13,
						198,
						228,
						192,
						156,
						231,
						245,
						10,
						225,
						231,
						158,
						40,
						51,
						87,
						67,
						254,
						127,
						179,
						191,
						164,
						183,
						6,
						0,
						16,
						80,
						146,
						181,
						187,
						134,
						64,
						219,
						249,
						170,
						252,
						163,
						81,
						199,
						207,
						85,
						40,
						60,
						80,
						76,
						26,
						219,
						29,
						6,
						99,
						230,
						203,
						114,
						115,
						62,
						130,
						96,
						243,
						146,
						222,
						184,
						8,
						51,
						95,
						186,
						254,
						87,
						222,
						133,
						9,
						176,
						71,
						37,
						26,
						244,
						74,
						5,
						63,
						228,
						187,
						55,
						209,
						85,
						74,
						168,
						108,
						98,
						193,
						6,
						52,
						39,
						175,
						222,
						1,
						226,
						11,
						164,
						36,
						31,
						146,
						251,
						206,
						198,
						28,
						138,
						72,
						205,
						82,
						233,
						44,
						36
					}, true));
		}
		/// <summary>
		/// Starts the animation with the flag false, then sets "LCO" and "%" as arguments in that
		/// order.
		/// </summary>
		public void PlayEnumeratorVersionAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Enumerator version {0} != Dictionary version {1}", false);
			context.SetArgument("LCO");
			context.SetArgument("%");
		}
		/// <summary>
		/// False only for StunKnockBackState, or for UnitStep when "asset_id" is complete. All
		/// other paths, including a missing flag, give true.
		/// </summary>
		public bool ShouldSkipAssetCheck(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return false;
			}
			if (!context.GetFlagComplete("asset_id"))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return true;
		}
		public void SetLevelUpArguments(ConditionContext context)
		{
			context.SetArgument("Настроки событий levelup-а должны быть назначенны");
			context.SetArgument("Use");
		}
		/// <summary>
		/// Uses the same "asset_id" key that ShouldSkipAssetCheck reads as a flag.
		/// </summary>
		public void PlayAssetIdAudio(ConditionContext context)
		{
			context.PlayAudio("asset_id");
		}
		/// <summary>
		/// True only for TutorialStepRules2, or for UiDebugActions when "hit_block" is complete. A
		/// missing flag gives false here, and so does every other type.
		/// </summary>
		public bool ShouldSkipHitBlockCheck(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return false;
			}
			if (!context.GetFlagComplete("hit_block"))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// GetMoveBackwardStateCondition returns this same MoveBacward value.
		/// </summary>
		public ConditionEnum GetMoveBackwardCondition()
		{
			return ConditionEnum.MoveBacward;
		}
		public void PlayRewardAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("scroll_target", true);
			context.SetArgument("One Shot Localization Audio with Mixer");
			context.SetArgument("Список наград не должен быть пустым");
		}
		public ConditionEnum GetMoveBackwardStateCondition()
		{
			return ConditionEnum.MoveBacward;
		}
		public ConditionEnum GetAutoAttackStateCondition()
		{
			return ConditionEnum.AutoAttack;
		}
		public ConditionEnum GetSkillStateCondition()
		{
			return ConditionEnum.Skill;
		}
		public void SetShopIconArguments(ConditionContext context)
		{
			context.SetArgument("Иконка для магазина должна быть назначенна");
			context.SetArgument("Амуниция для дистанционого двуручного должна быть > 0");
		}
		/// <summary>
		/// True for TutorialStepRules2, or when the flag is incomplete and the type is not
		/// StunKnockBackState. Once the flag is complete, every type after the first two gives
		/// false.
		/// </summary>
		public bool ShouldSkipXmlLoadCheck(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return false;
			}
			if (!context.GetFlagComplete("Start XML Loading from URL {0}"))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return false;
		}
		public void PlayDropItemLifetimeAudio(ConditionContext context)
		{
			context.PlayAudio("EDropItemLifetime");
		}
		/// <summary>
		/// Stun gives true before the flag is read. A missing "idle" flag then gives false.
		/// UiDebugActions, LevelConditionRules2 and other unlisted types give true, and only
		/// UnitStep gives false.
		/// </summary>
		public bool ShouldSkipIdleFlag(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return true;
			}
			if (!context.GetFlagComplete("idle"))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return true;
		}
		public void PlayBackwardAudio(ConditionContext context)
		{
			context.PlayAudio("bwd");
		}
		public ConditionEnum GetMoveForwardCondition()
		{
			return ConditionEnum.MoveForward;
		}
		public ConditionEnum GetFreezeStateAltCondition()
		{
			return ConditionEnum.Freez;
		}
		/// <summary>
		/// Returns true unless the flag is complete and the type is not TutorialStepRules2,
		/// StunKnockBackState, UiDebugActions or LevelConditionRules2. UnitStep and other types
		/// reach false.
		/// </summary>
		public bool ShouldSkipJoltingBlendCheck(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return true;
			}
			if (!context.GetFlagComplete("Jolting Blend"))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// True when "stars" is incomplete and the type is neither of the first two. With the flag
		/// complete, only UnitStep gives true.
		/// </summary>
		public bool ShouldSkipStarsCheck(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return false;
			}
			if (!context.GetFlagComplete("stars"))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return true;
			}
			return false;
		}
		public void SetClassArguments(ConditionContext context)
		{
			context.SetArgument(". Class:");
			context.SetArgument(".");
		}
		public ConditionEnum GetStunCondition()
		{
			return ConditionEnum.Stun;
		}
		/// <summary>
		/// True for the first two types and for a missing "death" flag. With the flag complete,
		/// UiDebugActions, LevelConditionRules2 and UnitStep give false and any other type gives
		/// true.
		/// </summary>
		public bool ShouldSkipDeathCheck(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return true;
			}
			if (!context.GetFlagComplete("death"))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UnitStep))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Shares the "EndDefense" key with SetEndMoveArguments, and the "stars" key with
		/// ShouldSkipStarsCheck's flag.
		/// </summary>
		public void SetEndDefenseArguments(ConditionContext context)
		{
			context.SetArgument("EndDefense");
			context.SetArgument("stars");
		}
		/// <summary>
		/// Like the other Play*Animation helpers, this starts the animation first and then sets its
		/// two arguments.
		/// </summary>
		public void PlayTrinketAlertAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("gui@new_trinket_alert", true);
			context.SetArgument("fulltohalf");
			context.SetArgument("hit");
		}
		public void PlayBowComboAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("Bow_combo_1", true);
			context.SetArgument("GUI@weapon_props_durability");
			context.SetArgument("ACHIEVEMENT_ID_PLACEHOLDER");
		}
		public void SetAuthenticateArguments(ConditionContext context)
		{
			context.SetArgument("loading@authenticate");
			context.SetArgument("Длительность эффекта должна быть > 0");
		}
		/// <summary>
		/// Passes false as the animation flag, then sets two arguments in order.
		/// </summary>
		public void PlayOffsetAnimation(ConditionContext context)
		{
			context.PlayAnimationWithWeapon("offset", false);
			context.SetArgument("Unity Ask True!!");
			context.SetArgument("x");
		}
	}
}
