/*
 * Defines a condition whose CanEnter allows entry only when the context's current condition type
 * is none of four checked types. Its Enter and Exit hooks each pass a fixed auto-attack marker
 * string to the context's SetArgument. The other public members take three shapes. Predicates map
 * the current condition type to a boolean with the same four-way type check and a fallback value.
 * Actions hand a fixed string to PlayAudio or SetArgument, and getters return a fixed
 * ConditionEnum value. The class declares no fields, so each member's result depends only on the
 * context it is given and on constant data.
 */
using System;

namespace Defense.LevelGame
{
	/// <summary>
	/// Overrides the three ConditionBase hooks; the other members are public helpers that take the
	/// context explicitly instead of reading any instance state.
	/// </summary>
	public class LevelValidationRules : ConditionBase
	{
		/// <summary>
		/// Entry is granted exactly when DenyAllConditions returns true. For example, a current
		/// type of StunKnockBackState gives false, while any type outside the four checked ones
		/// gives true, including a subclass of one of them, because the checks compare Type objects
		/// with ==.
		/// </summary>
		public override bool CanEnter(ConditionContext context) { return DenyAllConditions(context); }
		/// <summary>
		/// Enter passes the marker BegineAutoAttack, spelled as in the literal;
		/// SetAutoAttackStartArgument sends the identical string, so either produces the same
		/// argument.
		/// </summary>
		public override void Enter(ConditionContext context) { SetBeginAutoAttackArgument(context); }
		/// <summary>
		/// Exit passes EndAutoAttack, the counterpart of the marker that Enter sets.
		/// </summary>
		public override void Exit(ConditionContext context) { SetEndAutoAttackArgument(context); }

		/// <summary>
		/// Sends a single underscore to PlayAudio; PlayPlaceholderAudio sends the same
		/// one-character string.
		/// </summary>
		public void PlayBlankAudio(ConditionContext context)
		{
			context.PlayAudio("_");
		}

		public void SetGuiPerSecArgument(ConditionContext context)
		{
			context.SetArgument("gui@persec");
		}

		public void SetClientArgument(ConditionContext context)
		{
			context.SetArgument("Client");
		}

		public void PlayFlagNotFoundAudio(ConditionContext context)
		{
			// The Russian text says a flag was not found, and it keeps its trailing space as part
			// of the literal.
			context.PlayAudio("Не найден Флаг ");
		}

		public void PlayLabelPrefixAudio(ConditionContext context)
		{
			// The verbatim @ prefix changes nothing here, since the text has no backslashes or
			// quotes; the leading space and the colon are passed as they are.
			context.PlayAudio(@" M:");
		}

		/// <summary>
		/// Gives false only when the current type is TutorialStepRules2 or StunKnockBackState.
		/// UiDebugActions, LevelConditionRules2 and every other type give true, so the last two
		/// explicit checks return the same value as the fallback.
		/// </summary>
		public bool AllowUnlessTutorialOrBattle(ConditionContext context)
		{
			// Each check calls GetCurrentConditionType again and compares with ==, which matches
			// one exact Type. Because the four types differ, at most one branch can match, and the
			// order of the checks does not change the result as long as the call keeps returning
			// the same type.
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return true;
		}

		/// <summary>
		/// The parameterless constructor has an empty body; nothing is set up, since every method
		/// works only from the context passed to it.
		/// </summary>
		public LevelValidationRules()
		{
		}

		/// <summary>
		/// Returns the enum member named Freez, spelled as the enum declares it.
		/// </summary>
		public ConditionEnum GetFreezeCondition()
		{
			return ConditionEnum.Freez;
		}

		public void PlayTalentNotAssignedAudio(ConditionContext context)
		{
			// The Russian message says a talent must be assigned to an amulet; it goes to
			// PlayAudio unchanged.
			context.PlayAudio("Талант должен быть назначен в амулет");
		}

		public void PlayMissingBackgroundSoundAudio(ConditionContext context)
		{
			context.PlayAudio("Фоновый звук уровня должен быть назначен");
		}

		public ConditionEnum GetSkillCondition()
		{
			return ConditionEnum.Skill;
		}

		public void SetShopIconMissingArgument(ConditionContext context)
		{
			// This validation-style Russian message, saying a shop icon must be assigned, goes to
			// SetArgument rather than PlayAudio, unlike several similar messages in this class.
			context.SetArgument("Иконка для магазина должна быть назначенна");
		}

		/// <summary>
		/// Table: TutorialStepRules2 true, StunKnockBackState false, UiDebugActions true,
		/// LevelConditionRules2 false, any other type true. AllowTutorialOrShopDefault returns the
		/// same table.
		/// </summary>
		public bool AllowTutorialAndShop(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return true;
		}

		public void SetOffsetArgument(ConditionContext context)
		{
			context.SetArgument("offset");
		}

		/// <summary>
		/// Table: TutorialStepRules2 true, StunKnockBackState true, UiDebugActions false,
		/// LevelConditionRules2 true, any other type false.
		/// </summary>
		public bool AllowTutorialBattleOrMenu(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return false;
		}

		public ConditionEnum GetStunCondition()
		{
			return ConditionEnum.Stun;
		}

		public void SetCompleteComboDelayArgument(ConditionContext context)
		{
			context.SetArgument("CompleteComboDelay");
		}

		public void PlayEmptyItemListAudio(ConditionContext context)
		{
			context.PlayAudio("Список предметов не должен быть пустым");
		}

		/// <summary>
		/// Gives true for TutorialStepRules2 and also for UiDebugActions; StunKnockBackState,
		/// LevelConditionRules2 and unlisted types give false. AllowTutorialAndShopOnly has the
		/// identical table.
		/// </summary>
		public bool AllowTutorialOnly(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return false;
		}

		public ConditionEnum GetMoveForwardCondition()
		{
			return ConditionEnum.MoveForward;
		}

		/// <summary>
		/// Only LevelConditionRules2 yields true; the three other checked types and the fallback
		/// all give false.
		/// </summary>
		public bool AllowMenuOnly(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return true;
			}
			return false;
		}

		public void PlayLastMinuteAudio(ConditionContext context)
		{
			// The 61 is part of the fixed text and is not computed here.
			context.PlayAudio("Last minute has 61 seconds");
		}

		/// <summary>
		/// Returns the same value as GetSkillCondition; GetSkillConditionC and GetSkillConditionD
		/// do too, so callers get Skill from any of the four.
		/// </summary>
		public ConditionEnum GetSkillConditionB()
		{
			return ConditionEnum.Skill;
		}

		public void SetAchievementListArgument(ConditionContext context)
		{
			context.SetArgument("Список ачивок должен быть назнаен");
		}

		public void SetRewardStarCountArgument(ConditionContext context)
		{
			context.SetArgument("Колличество звезд в награде должно быть > 0");
		}

		public void SetCurrentHintArgument(ConditionContext context)
		{
			context.SetArgument("CurrentHint");
		}

		public ConditionEnum GetKnockBackCondition()
		{
			return ConditionEnum.KnockBack;
		}

		public void PlayAutoAttackEnumeratorAudio(ConditionContext context)
		{
			context.PlayAudio("AutoAttackEnumerator");
		}

		public void PlayOfferNotInShopAudio(ConditionContext context)
		{
			context.PlayAudio("Покупка оффера должна содержаться в покупках магазина");
		}

		public ConditionEnum GetKnockBackConditionB()
		{
			return ConditionEnum.KnockBack;
		}

		/// <summary>
		/// Gives false only for LevelConditionRules2; the three other checked types and any
		/// unlisted type give true.
		/// </summary>
		public bool AllowAllExceptMenu(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return false;
			}
			return true;
		}

		public void PlayBackwardAudio(ConditionContext context)
		{
			context.PlayAudio("bwd");
		}

		public void PlayDeathAudio(ConditionContext context)
		{
			context.PlayAudio("death");
		}

		/// <summary>
		/// TutorialStepRules2, StunKnockBackState and UiDebugActions give true;
		/// LevelConditionRules2 and any unlisted type give false.
		/// </summary>
		public bool AllowTutorialBattleShop(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Table: TutorialStepRules2 true, StunKnockBackState true, UiDebugActions false,
		/// LevelConditionRules2 false, any other type true. AllowTutorialBattleDefault returns the
		/// same table.
		/// </summary>
		public bool AllowTutorialBattleOnly(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return true;
		}

		/// <summary>
		/// Returns false for each of the four checked types and true for any other type, which is
		/// the rule CanEnter applies. For example, an unrelated state type gives true, so entry is
		/// allowed.
		/// </summary>
		public bool DenyAllConditions(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return true;
		}

		public void PlayTutorialHeroMissingAudio(ConditionContext context)
		{
			context.PlayAudio("Герой туториала должен быть назначен");
		}

		public void SetMissArgument(ConditionContext context)
		{
			context.SetArgument("MISS");
		}

		public void PlayDeleteAudio(ConditionContext context)
		{
			context.PlayAudio("Delete");
		}

		public void PlayCreatedObjectCountAudio(ConditionContext context)
		{
			// The two concatenations fold into one constant that contains a literal {0}. Nothing
			// here fills that placeholder, so PlayAudio receives the braces as plain text.
			context.PlayAudio("Creat Has " + "{0}" + " objects.");
		}

		public void SetGameplayArgument(ConditionContext context)
		{
			context.SetArgument("Gameplay");
		}

		public void SetHeroCollisionArgument(ConditionContext context)
		{
			context.SetArgument("Hero Collision");
		}

		public ConditionEnum GetNoneCondition()
		{
			return ConditionEnum.None;
		}

		public void SetMissingMechanicComponentArgument(ConditionContext context)
		{
			// The Russian text, saying something has no Mechanics component, starts with a space
			// and is passed with that space kept.
			context.SetArgument(" не имеет компонента Механики");
		}

		public void SetCardRewardGuiArgument(ConditionContext context)
		{
			context.SetArgument("CardRewardGUI");
		}

		/// <summary>
		/// StunKnockBackState and LevelConditionRules2 give true; TutorialStepRules2,
		/// UiDebugActions and unlisted types give false.
		/// </summary>
		public bool AllowBattleAndMenu(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return false;
		}

		public void SetVideoAdContentArgument(ConditionContext context)
		{
			context.SetArgument("Контент недоступновсти видео рекламы должен быть назначен");
		}

		/// <summary>
		/// Only TutorialStepRules2 and StunKnockBackState give true; every other case, including
		/// the fallback, gives false.
		/// </summary>
		public bool AllowTutorialAndBattleOnly(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return false;
		}

		public ConditionEnum GetAutoAttackCondition()
		{
			return ConditionEnum.AutoAttack;
		}

		/// <summary>
		/// Every branch returns false, so the result is false whatever the current condition type
		/// is.
		/// </summary>
		public bool AlwaysDenied(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return false;
		}

		public void PlayTalentUpdateAudio(ConditionContext context)
		{
			context.PlayAudio("TalentUpdate");
		}

		public void PlayLifetimeAudio(ConditionContext context)
		{
			context.PlayAudio("lifetime");
		}

		public void SetSntpRequestErrorArgument(ConditionContext context)
		{
			// The verbatim literal keeps its trailing space.
			context.SetArgument(@"Error SNTP Request format ");
		}

		public ConditionEnum GetSkillConditionC()
		{
			return ConditionEnum.Skill;
		}

		/// <summary>
		/// Gives false only for UiDebugActions; the other three checked types and any unlisted type
		/// give true.
		/// </summary>
		public bool AllowTutorialBattleMenu(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return true;
		}

		public void PlaySymmetricActiveAudio(ConditionContext context)
		{
			context.PlayAudio("Symmetric Active");
		}

		/// <summary>
		/// Same table as AllowTutorialOnly: true for TutorialStepRules2 and UiDebugActions, false
		/// for everything else.
		/// </summary>
		public bool AllowTutorialAndShopOnly(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return false;
		}

		/// <summary>
		/// TutorialStepRules2 and any unlisted type give true; StunKnockBackState, UiDebugActions
		/// and LevelConditionRules2 give false.
		/// </summary>
		public bool AllowTutorialExclusively(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return true;
		}

		/// <summary>
		/// GetFullToHalfTowerConditionB returns the same member.
		/// </summary>
		public ConditionEnum GetFullToHalfTowerCondition()
		{
			return ConditionEnum.FullToHalfTower;
		}

		public void SetSoulArgument(ConditionContext context)
		{
			context.SetArgument("soul");
		}

		public void SetEmptyArgument(ConditionContext context)
		{
			// The question mark is part of the literal and is passed as is.
			context.SetArgument("?Empty");
		}

		public void PlayTutorialLevelMissingAudio(ConditionContext context)
		{
			context.PlayAudio("Уровень туториала должен быть назначен в игру");
		}

		public ConditionEnum GetStunConditionB()
		{
			return ConditionEnum.Stun;
		}

		public void SetEndAutoAttackArgument(ConditionContext context)
		{
			context.SetArgument("EndAutoAttack");
		}

		public void SetTowerArgument(ConditionContext context)
		{
			context.SetArgument("Tower");
		}

		/// <summary>
		/// Passes whatever LiteralDecryptor.Decrypt.DecryptLiteral returns for this fixed byte
		/// array with the flag set to true. Each call allocates a new array and calls
		/// DecryptLiteral again, so the result is not cached here.
		/// </summary>
		public void SetEncodedLiteralArgument(ConditionContext context)
		{
			context.SetArgument(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]
			{
				8,
				101,
				254,
				143,
				226,
				201,
				37,
				168,
				77,
				74,
				4,
				119,
				62,
				236,
				187,
				78,
				160,
				123,
				111,
				84,
				39,
				183,
				81,
				219,
				223,
				203,
				149,
				246,
				224,
				193,
				168,
				166,
				124,
				100,
				173,
				63,
				0,
				205,
				81,
				45,
				221,
				67,
				13,
				97,
				122,
				236,
				68,
				27,
				255,
				103,
				119,
				93,
				130,
				202,
				58,
				129,
				134,
				215,
				81,
				144,
				158,
				9,
				222,
				75,
				48,
				142,
				119,
				169,
				72,
				108,
				118,
				17,
				171,
				244,
				252,
				110,
				93,
				158,
				41,
				59,
				199,
				83,
				216,
				246,
				165,
				162,
				251,
				54,
				126,
				24,
				61,
				50,
				185,
				238,
				164,
				214,
				207,
				34,
				227,
				233,
				8,
				104,
				111,
				72,
				121,
				253,
				50,
				226,
				208,
				242,
				234,
				181,
				9,
				94,
				187,
				74,
				181,
				192,
				247,
				25,
				216,
				24,
				131,
				135,
				11,
				218,
				246,
				1
			}, true));
		}

		public void SetBeginAutoAttackArgument(ConditionContext context)
		{
			context.SetArgument("BegineAutoAttack");
		}

		/// <summary>
		/// Sends Delete, the same string as PlayDeleteAudio.
		/// </summary>
		public void PlayDeleteCompletedAudio(ConditionContext context)
		{
			context.PlayAudio("Delete");
		}

		public void PlayAttackAudio(ConditionContext context)
		{
			context.PlayAudio("attack");
		}

		public ConditionEnum GetFullToHalfTowerConditionB()
		{
			return ConditionEnum.FullToHalfTower;
		}

		/// <summary>
		/// Every branch returns true, so the current condition type never changes the result.
		/// </summary>
		public bool AlwaysAllowed(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return true;
		}

		/// <summary>
		/// True for each of the four checked types and false for any other; AllowAllExceptDefault
		/// has the identical table.
		/// </summary>
		public bool AllowAllKnownConditions(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return false;
		}

		public void SetAssetArgument(ConditionContext context)
		{
			context.SetArgument("asset");
		}

		public ConditionEnum GetKnockBackConditionC()
		{
			return ConditionEnum.KnockBack;
		}

		public void SetLevelUpEventInvokeErrorArgument(ConditionContext context)
		{
			context.SetArgument("LevelUpEventManager invoke exception ");
		}

		/// <summary>
		/// Only StunKnockBackState gives true; the other checked types and the fallback give false.
		/// </summary>
		public bool AllowBattleOnly(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return false;
		}

		public void SetRunArgument(ConditionContext context)
		{
			context.SetArgument("Run");
		}

		/// <summary>
		/// Sends the same BegineAutoAttack string that Enter sets through
		/// SetBeginAutoAttackArgument.
		/// </summary>
		public void SetAutoAttackStartArgument(ConditionContext context)
		{
			context.SetArgument("BegineAutoAttack");
		}

		public ConditionEnum GetSkillConditionD()
		{
			return ConditionEnum.Skill;
		}

		public void SetUnspecifiedArgument(ConditionContext context)
		{
			context.SetArgument("Unspecified");
		}

		/// <summary>
		/// TutorialStepRules2 and LevelConditionRules2 give true; StunKnockBackState,
		/// UiDebugActions and unlisted types give false.
		/// </summary>
		public bool AllowTutorialOrMenu(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(UiDebugActions))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
			{
				return true;
			}
			return false;
		}

		public void PlayPlaceholderAudio(ConditionContext context)
		{
			context.PlayAudio("_");
		}

		public void SetScrollTargetArgument(ConditionContext context)
		{
			context.SetArgument("scroll_target");
		}

		public ConditionEnum GetStunConditionC()
		{
			return ConditionEnum.Stun;
		}

		public void SetActionCompletedArgument(ConditionContext context)
		{
			context.SetArgument("Action has been completed ");
		}

		public void SetFreeChestGeneratorArgument(ConditionContext context)
		{
			// The Russian message says a free chest generator must be assigned; it is set as the
			// argument unchanged.
			context.SetArgument("Генератор бесплатного сундука должен быть назначен");
		}

		public void SetHeroArgument(ConditionContext context)
		{
			context.SetArgument("Hero");
		}

		public ConditionEnum GetMoveForwardConditionB()
		{
			return ConditionEnum.MoveForward;
		}

		public void PlayColonSeparatorAudio(ConditionContext context)
		{
			context.PlayAudio(" : ");
		}

		public void SetItemIdArgument(ConditionContext context)
		{
			context.SetArgument("item_01_id");
		}

		/// <summary>
		/// Same table as AllowTutorialBattleOnly: false only for UiDebugActions and
		/// LevelConditionRules2.
		/// </summary>
		public bool AllowTutorialBattleDefault(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return true;
		}

		/// <summary>
		/// False only when the current type is none of the four checked ones; for example, a
		/// subclass of TutorialStepRules2 does not match == and falls through to false.
		/// </summary>
		public bool AllowAllExceptDefault(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return false;
		}

		/// <summary>
		/// Same table as AllowTutorialAndShop: false for StunKnockBackState and
		/// LevelConditionRules2, true otherwise.
		/// </summary>
		public bool AllowTutorialOrShopDefault(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return true;
		}

		/// <summary>
		/// UiDebugActions and LevelConditionRules2 give true; TutorialStepRules2,
		/// StunKnockBackState and unlisted types give false.
		/// </summary>
		public bool AllowShopOrMenu(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return false;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return false;
		}

		public void SetEventGuiArgument(ConditionContext context)
		{
			context.SetArgument("EventGUI");
		}

		/// <summary>
		/// False for StunKnockBackState and for unlisted types; TutorialStepRules2, UiDebugActions
		/// and LevelConditionRules2 give true.
		/// </summary>
		public bool AllowTutorialShopMenu(ConditionContext context)
		{
			if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
			{
				return true;
			}
			if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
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
			return false;
		}

		public void SetUpdateArgument(ConditionContext context)
		{
			context.SetArgument("Update");
		}

		/// <summary>
		/// Works like SetEncodedLiteralArgument with a different fixed byte array: DecryptLiteral
		/// runs on every call with the flag true, and its result goes straight to SetArgument.
		/// </summary>
		public void SetSecondEncodedLiteralArgument(ConditionContext context)
		{
			context.SetArgument(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]
			{
				88,
				234,
				1,
				118,
				183,
				161,
				36,
				109,
				129,
				62,
				5,
				35,
				105,
				8,
				137,
				76,
				75,
				152,
				225,
				59,
				155,
				60,
				254,
				128,
				103,
				126,
				177,
				73,
				58,
				24,
				100,
				255,
				171,
				248,
				32,
				17,
				195,
				67,
				217,
				83,
				160,
				208,
				223,
				39,
				162,
				110,
				157,
				137,
				118,
				92,
				221,
				208,
				55,
				143,
				141,
				229,
				8,
				130,
				80,
				110,
				75,
				1,
				190,
				45,
				181,
				61,
				37,
				74,
				58,
				254,
				167,
				174,
				248,
				222,
				241,
				215,
				67,
				172,
				7,
				135,
				17,
				36,
				170,
				111,
				143,
				244,
				24,
				16,
				172,
				158,
				185,
				28,
				191,
				56,
				242,
				4,
				238,
				109,
				245,
				3,
				227,
				42,
				86,
				78,
				125,
				81,
				171,
				251,
				210,
				40,
				102,
				74,
				7,
				77,
				210,
				105,
				198,
				86,
				246,
				197,
				121,
				9,
				147,
				158,
				189,
				233,
				36,
				51
			}, true));
		}

		/// <summary>
		/// Returns the same member as GetAutoAttackCondition.
		/// </summary>
		public ConditionEnum GetAutoAttackConditionB()
		{
			return ConditionEnum.AutoAttack;
		}

		/// <summary>
		/// Returns Stun, as GetStunCondition, GetStunConditionB and GetStunConditionC also do.
		/// </summary>
		public ConditionEnum GetStunConditionD()
		{
			return ConditionEnum.Stun;
		}

		/// <summary>
		/// Sends the word Use to PlayAudio.
		/// </summary>
		public void PlayUseAudio(ConditionContext context)
		{
			context.PlayAudio("Use");
		}
	}
}
