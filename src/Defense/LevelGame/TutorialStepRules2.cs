/*
 * Holds a set of gate predicates and argument setters that work on a ConditionContext passed in by
 * the caller. Each Allow method reads the context's current condition Type and compares it against
 * six known types in one fixed order: StunKnockBackState, UiDebugActions, LevelConditionRules2,
 * UnitStep, TutorialStep, DebugStep. The first exact match decides the result, and a per-method
 * fallback covers any other type. The Set and Show methods only push a fixed string into the
 * context through SetArgument, and the Get methods return constant ConditionEnum values. CanEnter
 * and Enter, the two ConditionBase overrides, wire the class to one predicate and one setter, and
 * no fields are held, so every result depends only on the context given.
 */
namespace Defense.LevelGame
{
    /// <summary>
    /// Derives from ConditionBase and overrides only CanEnter and Enter; every other public member
    /// is a helper that takes the context, or nothing, and keeps no state between calls.
    /// </summary>
    public class TutorialStepRules2 : ConditionBase
    {
        /// <summary>
        /// Entry is allowed only when the current condition type is none of the six checked types,
        /// including when GetCurrentConditionType returns null, since no typeof comparison equals
        /// null. For example, a context whose current type is UnitStep gives false, while any
        /// unlisted type gives true.
        /// </summary>
        public override bool CanEnter(ConditionContext context) { return AllowOnlyUnknownCondition(context); }
        /// <summary>
        /// Entering has one effect: SetBeginSkillArgument writes "BegineSkill" into the context.
        /// Changing that setter changes what every Enter writes.
        /// </summary>
        public override void Enter(ConditionContext context) { SetBeginSkillArgument(context); }

        public void ShowEditorDebugNotice(ConditionContext context)
        {
            // Pushes a fixed debug notice string as the context argument, with the text used
            // exactly as written.
            context.SetArgument("Debug saveds not iplemantation on editor");
        }

        /// <summary>
        /// Has an empty body: calling it leaves the context unchanged and returns at once, like
        /// every other NoOpStep method here.
        /// </summary>
        public void NoOpStep1(ConditionContext context)
        {
        }

        /// <summary>
        /// Returns true only when the current condition type is exactly LevelConditionRules2; each
        /// other listed type and any unlisted or null type give false. Because the test is Type
        /// equality, a class derived from LevelConditionRules2 does not match.
        /// </summary>
        public bool AllowOnlyDefense(ConditionContext context)
        {
            // Each branch calls GetCurrentConditionType afresh instead of storing it once. The six
            // checks run in the same order in every predicate here, and the first equal type
            // decides the answer.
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStep))
            {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(DebugStep))
            {
                return false;
            }
            // Fallback reached for a type outside the six listed or a null type; here it rejects.
            return false;
        }

        /// <summary>
        /// True for StunKnockBackState or UnitStep, false for the other four listed types and for
        /// any unlisted type. It gives the same answer as AllowIdleAndMovementSecondary for every
        /// input.
        /// </summary>
        public bool AllowIdleAndMovementPrimary(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return true;
            }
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

        /// <summary>
        /// True for StunKnockBackState and for any type outside the six listed, false for the other
        /// five listed types. Example: a current type of DebugStep returns false at its branch,
        /// while an unlisted type reaches the final line and returns true.
        /// </summary>
        public bool AllowIdleOrUnknown(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStep))
            {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(DebugStep))
            {
                return false;
            }
            // Unlike most predicates here, the fallback is true, so a null or unrecognised type
            // passes this gate.
            return true;
        }

        public void NoOpStep2(ConditionContext context)
        {
        }

        public void NoOpStep3(ConditionContext context)
        {
        }

        /// <summary>
        /// True only for StunKnockBackState or TutorialStep; the fallback is false, so an unlisted
        /// type is rejected.
        /// </summary>
        public bool AllowIdleAndMenu(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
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

        public void NoOpStep4(ConditionContext context)
        {
        }

        /// <summary>
        /// Sets a single pipe character as the argument.
        /// </summary>
        public void SetPipeSeparatorArgument(ConditionContext context)
        {
            context.SetArgument("|");
        }

        public void NoOpStep5(ConditionContext context)
        {
        }

        public void NoOpStep6(ConditionContext context)
        {
        }

        public void NoOpStep7(ConditionContext context)
        {
        }

        /// <summary>
        /// Returns the constant ConditionEnum.Skill, takes no context and has no side effects;
        /// GetSkillConditionVariant2 returns the same member.
        /// </summary>
        public ConditionEnum GetSkillCondition()
        {
            return ConditionEnum.Skill;
        }

        public void NoOpStep8(ConditionContext context)
        {
        }

        /// <summary>
        /// Returns ConditionEnum.MoveBacward, spelled as the enum member is named;
        /// GetMoveBackwardConditionVariant2 returns the same member.
        /// </summary>
        public ConditionEnum GetMoveBackwardCondition()
        {
            return ConditionEnum.MoveBacward;
        }

        /// <summary>
        /// Returns ConditionEnum.None with no other effect.
        /// </summary>
        public ConditionEnum GetNoneCondition()
        {
            return ConditionEnum.None;
        }

        /// <summary>
        /// Sets the path fragment "GUI/" as the argument, trailing slash included.
        /// </summary>
        public void SetGuiPathArgument(ConditionContext context)
        {
            context.SetArgument("GUI/");
        }

        public void NoOpStep9(ConditionContext context)
        {
        }

        public void NoOpStep10(ConditionContext context)
        {
        }

        /// <summary>
        /// Returns ConditionEnum.MoveForward, the same member GetMoveForwardConditionVariant2
        /// returns.
        /// </summary>
        public ConditionEnum GetMoveForwardCondition()
        {
            return ConditionEnum.MoveForward;
        }

        public void NoOpStep11(ConditionContext context)
        {
        }

        /// <summary>
        /// Sets the argument to the literal "object".
        /// </summary>
        public void SetObjectArgument(ConditionContext context)
        {
            context.SetArgument("object");
        }

        /// <summary>
        /// Returns ConditionEnum.AutoAttack; GetAutoAttackConditionVariant2 returns the same value.
        /// </summary>
        public ConditionEnum GetAutoAttackCondition()
        {
            return ConditionEnum.AutoAttack;
        }

        /// <summary>
        /// Sets the argument to the literal "voice_mute".
        /// </summary>
        public void SetVoiceMuteArgument(ConditionContext context)
        {
            context.SetArgument("voice_mute");
        }

        public void NoOpStep12(ConditionContext context)
        {
        }

        public void NoOpStep13(ConditionContext context)
        {
        }

        public void NoOpStep14(ConditionContext context)
        {
        }

        public void NoOpStep15(ConditionContext context)
        {
        }

        public void NoOpStep16(ConditionContext context)
        {
        }

        /// <summary>
        /// Returns ConditionEnum.FullToHalfTower.
        /// </summary>
        public ConditionEnum GetFullToHalfTowerCondition()
        {
            return ConditionEnum.FullToHalfTower;
        }

        /// <summary>
        /// True for LevelConditionRules2, UnitStep or TutorialStep, and false for the others and
        /// the fallback. AllowDefenseMovementMenuSecondary has the identical table, so the two give
        /// the same result for every input.
        /// </summary>
        public bool AllowDefenseMovementMenuPrimary(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return true;
            }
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

        public void NoOpStep17(ConditionContext context)
        {
        }

        /// <summary>
        /// True for UiDebugActions, LevelConditionRules2 or UnitStep. StunKnockBackState,
        /// TutorialStep, DebugStep and any unlisted type give false.
        /// </summary>
        public bool AllowCombatDefenseMovement(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return true;
            }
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

        /// <summary>
        /// Same truth table as AllowIdleAndMovementPrimary: true only for StunKnockBackState or
        /// UnitStep.
        /// </summary>
        public bool AllowIdleAndMovementSecondary(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return true;
            }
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

        /// <summary>
        /// Returns ConditionEnum.Skill, the same as GetSkillCondition.
        /// </summary>
        public ConditionEnum GetSkillConditionVariant2()
        {
            return ConditionEnum.Skill;
        }

        /// <summary>
        /// Returns ConditionEnum.Stun; four Variant methods below return this same member.
        /// </summary>
        public ConditionEnum GetStunCondition()
        {
            return ConditionEnum.Stun;
        }

        public void NoOpStep18(ConditionContext context)
        {
        }

        public void NoOpStep19(ConditionContext context)
        {
        }

        /// <summary>
        /// Returns ConditionEnum.Freez, named as the enum member is.
        /// </summary>
        public ConditionEnum GetFreezeCondition()
        {
            return ConditionEnum.Freez;
        }

        public void NoOpStep20(ConditionContext context)
        {
        }

        /// <summary>
        /// Sets a completion message whose literal ends with a space that stays part of the
        /// argument.
        /// </summary>
        public void ShowActionCompletedMessage(ConditionContext context)
        {
            context.SetArgument("Action has been completed ");
        }

        public void NoOpStep21(ConditionContext context)
        {
        }

        /// <summary>
        /// Sets the argument to the literal "asset_id".
        /// </summary>
        public void SetAssetIdArgument(ConditionContext context)
        {
            context.SetArgument("asset_id");
        }

        public void NoOpStep22(ConditionContext context)
        {
        }

        public void NoOpStep23(ConditionContext context)
        {
        }

        /// <summary>
        /// Returns ConditionEnum.KnockBack.
        /// </summary>
        public ConditionEnum GetKnockBackCondition()
        {
            return ConditionEnum.KnockBack;
        }

        /// <summary>
        /// Sets the argument "BegineDefense" with the spelling exactly as the literal stands, so
        /// anything that compares against it must use the same spelling.
        /// </summary>
        public void SetBeginDefenseArgument(ConditionContext context)
        {
            context.SetArgument("BegineDefense");
        }

        /// <summary>
        /// Sets a file name with a .png extension as the argument.
        /// </summary>
        public void SetFeedbackAttachmentArgument(ConditionContext context)
        {
            context.SetArgument("feedback_attachment.png");
        }

        public void NoOpStep24(ConditionContext context)
        {
        }

        /// <summary>
        /// True for UiDebugActions or TutorialStep only; the fallback is false.
        /// AllowCombatAndMenuSecondary has the same table.
        /// </summary>
        public bool AllowCombatAndMenuPrimary(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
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

        /// <summary>
        /// Sets a fixed Cyrillic validation message as the argument.
        /// </summary>
        public void ShowShopIconRequiredMessage(ConditionContext context)
        {
            context.SetArgument("Иконка магазина должна быть назначена");
        }

        /// <summary>
        /// Sets a prefix that begins with a carriage return and line feed and ends with a space, so
        /// the argument starts on a new line when printed as text.
        /// </summary>
        public void ShowVersionNumberPrefix(ConditionContext context)
        {
            context.SetArgument("\r\nVersion number: ");
        }

        public void NoOpStep25(ConditionContext context)
        {
        }

        public void NoOpStep26(ConditionContext context)
        {
        }

        public void NoOpStep27(ConditionContext context)
        {
        }

        /// <summary>
        /// True for StunKnockBackState, LevelConditionRules2 or TutorialStep; false for
        /// UiDebugActions, UnitStep, DebugStep and any unlisted type.
        /// </summary>
        public bool AllowIdleDefenseMenu(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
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

        /// <summary>
        /// True for StunKnockBackState, DebugStep and any unlisted or null type. It is false only
        /// for UiDebugActions, LevelConditionRules2, UnitStep and TutorialStep, and differs from
        /// AllowIdleAndResult only in that fallback.
        /// </summary>
        public bool AllowIdleResultOrUnknown(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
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

        /// <summary>
        /// Sets the argument to the literal "pull".
        /// </summary>
        public void SetPullArgument(ConditionContext context)
        {
            context.SetArgument("pull");
        }

        public void NoOpStep28(ConditionContext context)
        {
        }

        /// <summary>
        /// Sets the literal "Creat ScreenShot" as the argument, spelled as written.
        /// </summary>
        public void SetScreenShotArgument(ConditionContext context)
        {
            context.SetArgument("Creat ScreenShot");
        }

        /// <summary>
        /// Sets the literal "Invoke event" as the argument.
        /// </summary>
        public void SetInvokeEventArgument(ConditionContext context)
        {
            context.SetArgument("Invoke event");
        }

        public void NoOpStep29(ConditionContext context)
        {
        }

        public void NoOpStep30(ConditionContext context)
        {
        }

        public void NoOpStep31(ConditionContext context)
        {
        }

        public void NoOpStep32(ConditionContext context)
        {
        }

        /// <summary>
        /// Sets the literal "move_forward". GetMoveForwardCondition returns a matching enum member,
        /// but nothing in this class links the two.
        /// </summary>
        public void SetMoveForwardArgument(ConditionContext context)
        {
            context.SetArgument("move_forward");
        }

        /// <summary>
        /// Returns the same value as GetMoveBackwardCondition.
        /// </summary>
        public ConditionEnum GetMoveBackwardConditionVariant2()
        {
            return ConditionEnum.MoveBacward;
        }

        /// <summary>
        /// Sets a different fixed Cyrillic validation message as the argument.
        /// </summary>
        public void ShowTalentCategoryIconMessage(ConditionContext context)
        {
            context.SetArgument("Иконка категории таланта должна быть назначенна");
        }

        public void NoOpStep33(ConditionContext context)
        {
        }

        /// <summary>
        /// True for five of the six listed types and false for TutorialStep and for any unlisted
        /// type. Example: DebugStep returns true at its branch, while a null type falls through to
        /// false.
        /// </summary>
        public bool AllowAllButMenu(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStep))
            {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(DebugStep))
            {
                return true;
            }
            return false;
        }

        public void NoOpStep34(ConditionContext context)
        {
        }

        public void NoOpStep35(ConditionContext context)
        {
        }

        /// <summary>
        /// The gate CanEnter uses. It gives false for every one of the six listed types and true
        /// only through the final line, so adding a type to this list removes it from the set that
        /// can enter.
        /// </summary>
        public bool AllowOnlyUnknownCondition(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStep))
            {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(DebugStep))
            {
                return false;
            }
            // Only path to true: the current type matched none of the six checks.
            return true;
        }

        /// <summary>
        /// True for StunKnockBackState, LevelConditionRules2 or UnitStep; false for the other
        /// listed types and for unlisted types.
        /// </summary>
        public bool AllowIdleDefenseMovement(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return true;
            }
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

        /// <summary>
        /// Returns the same value as GetMoveForwardCondition.
        /// </summary>
        public ConditionEnum GetMoveForwardConditionVariant2()
        {
            return ConditionEnum.MoveForward;
        }

        /// <summary>
        /// False only for StunKnockBackState and LevelConditionRules2. True for the other four
        /// listed types and for any unlisted or null type.
        /// </summary>
        public bool AllowAllButIdleAndDefense(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return true;
            }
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

        public void NoOpStep36(ConditionContext context)
        {
        }

        public void NoOpStep37(ConditionContext context)
        {
        }

        /// <summary>
        /// True only for StunKnockBackState or DebugStep. Unlisted types give false here, whereas
        /// AllowIdleResultOrUnknown lets them through.
        /// </summary>
        public bool AllowIdleAndResult(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStep))
            {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(DebugStep))
            {
                return true;
            }
            return false;
        }

        public void NoOpStep38(ConditionContext context)
        {
        }

        /// <summary>
        /// True only for LevelConditionRules2 or TutorialStep; every other type, listed or not,
        /// gives false.
        /// </summary>
        public bool AllowDefenseAndMenu(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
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

        /// <summary>
        /// Returns ConditionEnum.Stun, identical to GetStunCondition.
        /// </summary>
        public ConditionEnum GetStunConditionVariant2()
        {
            return ConditionEnum.Stun;
        }

        /// <summary>
        /// Sets the literal "Diamonds", capitalised as written.
        /// </summary>
        public void SetDiamondsArgument(ConditionContext context)
        {
            context.SetArgument("Diamonds");
        }

        public void NoOpStep39(ConditionContext context)
        {
        }

        /// <summary>
        /// True for StunKnockBackState, UiDebugActions, DebugStep and any unlisted type. False for
        /// LevelConditionRules2, UnitStep and TutorialStep.
        /// </summary>
        public bool AllowIdleCombatResult(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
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

        /// <summary>
        /// True for UiDebugActions, UnitStep, TutorialStep and any unlisted type. DebugStep is
        /// listed explicitly as false, so it never reaches the true fallback: DebugStep gives false
        /// at its branch, while an unlisted type gives true.
        /// </summary>
        public bool AllowCombatMovementMenu(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return true;
            }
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

        /// <summary>
        /// Sets the literal "Wait" as the argument.
        /// </summary>
        public void SetWaitArgument(ConditionContext context)
        {
            context.SetArgument("Wait");
        }

        public void NoOpStep40(ConditionContext context)
        {
        }

        public void NoOpStep41(ConditionContext context)
        {
        }

        /// <summary>
        /// Same table as AllowCombatAndMenuPrimary: true for UiDebugActions or TutorialStep only.
        /// </summary>
        public bool AllowCombatAndMenuSecondary(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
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

        /// <summary>
        /// Sets a Cyrillic label containing "fps" as the argument.
        /// </summary>
        public void SetShowFpsArgument(ConditionContext context)
        {
            context.SetArgument("Показать fps");
        }

        /// <summary>
        /// Called by Enter. Any change to this literal changes the argument every entry writes.
        /// </summary>
        public void SetBeginSkillArgument(ConditionContext context)
        {
            context.SetArgument("BegineSkill");
        }

        /// <summary>
        /// Sets a Cyrillic validation message; ShowRewardListEmptyWarning writes the identical
        /// text.
        /// </summary>
        public void ShowRewardListEmptyMessage(ConditionContext context)
        {
            context.SetArgument("Список наград не должен быть пустым");
        }

        public void NoOpStep42(ConditionContext context)
        {
        }

        /// <summary>
        /// Sets a single slash as the argument.
        /// </summary>
        public void SetSlashSeparatorArgument(ConditionContext context)
        {
            context.SetArgument("/");
        }

        /// <summary>
        /// Returns the same value as GetAutoAttackCondition.
        /// </summary>
        public ConditionEnum GetAutoAttackConditionVariant2()
        {
            return ConditionEnum.AutoAttack;
        }

        /// <summary>
        /// Returns ConditionEnum.Stun, like the other Stun getters.
        /// </summary>
        public ConditionEnum GetStunConditionVariant3()
        {
            return ConditionEnum.Stun;
        }

        /// <summary>
        /// Writes the same text as ShowRewardListEmptyMessage, so callers see no difference between
        /// the two.
        /// </summary>
        public void ShowRewardListEmptyWarning(ConditionContext context)
        {
            context.SetArgument("Список наград не должен быть пустым");
        }

        public void NoOpStep43(ConditionContext context)
        {
        }

        /// <summary>
        /// Same table as AllowDefenseMovementMenuPrimary: true for LevelConditionRules2, UnitStep
        /// or TutorialStep.
        /// </summary>
        public bool AllowDefenseMovementMenuSecondary(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return true;
            }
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

        /// <summary>
        /// True for LevelConditionRules2, UnitStep and any unlisted or null type. False for
        /// StunKnockBackState, UiDebugActions, TutorialStep and DebugStep.
        /// </summary>
        public bool AllowDefenseMovementOrUnknown(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return true;
            }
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

        /// <summary>
        /// Returns ConditionEnum.Stun, like the other Stun getters.
        /// </summary>
        public ConditionEnum GetStunConditionVariant4()
        {
            return ConditionEnum.Stun;
        }

        /// <summary>
        /// True for StunKnockBackState, UiDebugActions, TutorialStep and any unlisted type. False
        /// for LevelConditionRules2, UnitStep and DebugStep.
        /// </summary>
        public bool AllowIdleCombatMenuOrUnknown(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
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

        public void NoOpStep44(ConditionContext context)
        {
        }

        public void NoOpStep45(ConditionContext context)
        {
        }

        /// <summary>
        /// Returns ConditionEnum.Stun, the last of the five getters for that member.
        /// </summary>
        public ConditionEnum GetStunConditionVariant5()
        {
            return ConditionEnum.Stun;
        }

        /// <summary>
        /// True only when the current type is exactly DebugStep. Everything else, including
        /// unlisted and null types, gives false, which makes this the mirror of AllowOnlyDefense
        /// for a different type.
        /// </summary>
        public bool AllowOnlyResult(ConditionContext context)
        {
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
            if (context.GetCurrentConditionType() == typeof(UnitStep))
            {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStep))
            {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(DebugStep))
            {
                return true;
            }
            return false;
        }
    }
}
