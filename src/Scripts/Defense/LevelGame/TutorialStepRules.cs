/*
 * Decides whether a move-forward step may start and runs it, alongside helper actions and
 * predicates that all work through the ConditionContext passed in. Each predicate first checks
 * whether the current condition type is TutorialStepRules2. Only when it is not does it ask
 * whether a named flag is complete, and then it branches on the current type again, so each answer
 * depends on both the flag and the active condition. The action helpers only forward fixed strings
 * to PlayAudio, PlayAnimationWithWeapon or SetArgument. The class holds no fields, so every result
 * comes from the context. The three overrides tie it together: the move-flag predicate gates
 * entry, entry starts the move animation, and exit sets the end-of-move argument.
 */
namespace Defense.LevelGame
{
    public class TutorialStepRules : ConditionBase
    {
        /// <summary>
        /// Entry is allowed only when move_flag is complete and the current type is none of
        /// TutorialStepRules2, StunKnockBackState, UiDebugActions, LevelConditionRules2 or
        /// UnitStep.
        /// </summary>
        public override bool CanEnter(ConditionContext context) { return IsMoveFlagCondition(context); }
        /// <summary>
        /// Enter sets BegineMoveForward and Exit later sets EndMove, so after a full enter and exit
        /// the last SetArgument call from this class carries EndMove.
        /// </summary>
        public override void Enter(ConditionContext context) { PlayMoveForwardStep(context); }
        public override void Exit(ConditionContext context) { SetEndMoveArgument(context); }

        public void PlayWeaponIdleAndSetDeviceType(ConditionContext context)
        {
            // Passes false as the second animation argument, where every other animation helper
            // here passes true; the trailing space in the argument string is passed as written.
            context.PlayAnimationWithWeapon("Weapon", false);
            context.SetArgument("DeviceType ");
        }
        public  void PlayConsumablesWarning(ConditionContext context) 
        {
 context.PlayAudio("Расходники туториала должны быть назначены"); 
        }
        public void PlayUpdateRadeEnergy(ConditionContext context)
        {
            context.PlayAnimationWithWeapon("Update Rade Energy ", true);
            // The argument is a single space, not an empty string.
            context.SetArgument(" ");
        }
        public  bool ShouldTriggerBattleStep(ConditionContext context) 
        {
            // Traced outcomes: TutorialStepRules2 active gives true without reading the flag. The
            // flag key is the same string PlayRewardListWarning plays; when it is complete,
            // StunKnockBackState, UiDebugActions and UnitStep give true, while
            // LevelConditionRules2 and any other type give false. When it is incomplete the result
            // is false.
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
            {
                return true;
            }
            else if (context.GetFlagComplete("Список наград не должен быть пустым"))
            { if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) { return true; }else if (context.GetCurrentConditionType() == typeof(UiDebugActions)) { return true; }else if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) { return false; }else if (context.GetCurrentConditionType() == typeof(UnitStep)) { return true; }return false; }
            return false;
        }
        public void PlayDeathAudio(ConditionContext context)
        {
            context.PlayAudio("death");
        }
        public  void PlaySlashAudio(ConditionContext context) 
        {
 context.PlayAudio("/"); 
        }
        public  bool IsFlagPendingCondition(ConditionContext context) 
        {
            // True in exactly one case: "@" is complete and the current type is none of the five
            // types checked. TutorialStepRules2, any of the four inner types, or an incomplete
            // flag all give false; IsMoveFlagCondition has the same shape.
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
            {
                return false;
            }
            else if ( context.GetFlagComplete("@"))
            {
                if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
                { return false; }
                else if (context.GetCurrentConditionType() == typeof(UiDebugActions)) { return false; }
                else if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) 
                { return false; }
                else if (context.GetCurrentConditionType() == typeof(UnitStep))
                { return false; }
                return true;
            }
            return false;
        }
        public  bool IsTowerFlagCondition(ConditionContext context) 
        {
            // Every inner branch returns true, so the result reduces to: true when
            // TutorialStepRules2 is not active and "Tower" is complete, false otherwise.
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
            {
                return false;
            }
            else if (context.GetFlagComplete("Tower"))
            {
                if (context.GetCurrentConditionType() == typeof(StunKnockBackState))
                { return true; }
                else if (context.GetCurrentConditionType() == typeof(UiDebugActions)) { return true; }
                else if (context.GetCurrentConditionType() == typeof(LevelConditionRules2))
                { return true; }
                else if (context.GetCurrentConditionType() == typeof(UnitStep))
                { return true; }
                return true;
            }
            return false;
        }
        public  void PlayDiamondMonitorAudio(ConditionContext context) 
        {
 context.PlayAudio("DiamondMonitor"); 
        }
        public void SetMaskActionArgument(ConditionContext context)
        {
            context.SetArgument("Mask Actoin");
        }
        public  void SetSlashArgument(ConditionContext context) 
        {
 context.SetArgument("/"); 
        }
        public void PlayNullAudio(ConditionContext context)
        {
            context.PlayAudio("?null");
        }
        public void PlayRewardListWarning(ConditionContext context)
        {
            // Plays the same text that ShouldTriggerBattleStep uses as its flag key, here as an
            // audio key.
            context.PlayAudio("Список наград не должен быть пустым");
        }
        public bool IsComboFlagCondition(ConditionContext context)
        {
            // False only when "_combo_" is complete and StunKnockBackState or UnitStep is active;
            // TutorialStepRules2, an incomplete flag or any other type gives true.
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
            {
                return true;
            }
            else if (context.GetFlagComplete("_combo_"))
            { if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) { return false; }else if (context.GetCurrentConditionType() == typeof(UiDebugActions)) { return true; }else if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) { return true; }else if (context.GetCurrentConditionType() == typeof(UnitStep)) { return false; }return true; }
            return true;
        }
        public void SetTimeGraphArgument(ConditionContext context)
        {
            // The {0}, {1} and {2} placeholders are set unfilled; nothing in this class formats
            // them.
            context.SetArgument("TIme Graf: Unit {0} Line {1} Position {2}");
        }
        public  void SetXArgument(ConditionContext context) 
        {
 context.SetArgument("x"); 
        }
        public void PlayVoiceMuteSkill(ConditionContext context)
        {
            // Plays voice_mute with true, then sets the skill-use argument text.
            context.PlayAnimationWithWeapon("voice_mute", true);
            context.SetArgument("Используеться скилл");
        }
        public void PlayMoveForwardStep(ConditionContext context)
        {
            context.PlayAnimationWithWeapon("move_forward", true);
            context.SetArgument("BegineMoveForward");
        }
        public  bool IsMoveFlagCondition(ConditionContext context) 
        {
            // CanEnter relies on this predicate. Example: with move_flag complete, UnitStep active
            // gives false, while an unlisted type such as TutorialStepRules itself gives true.
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
            {
                return false;
            }
            else if (context.GetFlagComplete("move_flag"))
            { if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) { return false; }else if (context.GetCurrentConditionType() == typeof(UiDebugActions)) { return false; }else if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) { return false; }else if (context.GetCurrentConditionType() == typeof(UnitStep)) { return false; }return true; }
            return false;
        }
        /// <summary>
        /// GetIdleCondition, GetDefaultCondition, GetUnsetCondition and GetEmptyCondition all
        /// return ConditionEnum.None; none takes a context, so each is constant.
        /// </summary>
        public  ConditionEnum GetIdleCondition(){ return ConditionEnum.None; }
        /// <summary>
        /// GetMoveForwardTrigger returns the same MoveForward value as this method.
        /// </summary>
        public  ConditionEnum GetMoveForwardCondition() 
        {
 return ConditionEnum.MoveForward; 
        }
        public void SetEndMoveArgument(ConditionContext context)
        {
            // Exit calls this, so leaving the step sets EndMove as the argument; PlayEndMoveAudio
            // uses the same text as an audio key but is not called on exit.
            context.SetArgument("EndMove");
        }
        public  void PlayOperatingSystemAudio(ConditionContext context) 
        {
 context.PlayAudio("OperatingSystem "); 
        }
        public bool IsDmFlagCondition(ConditionContext context)
        {
            // True when TutorialStepRules2 is active, or when "Dm" is complete with
            // StunKnockBackState, UiDebugActions or LevelConditionRules2 active. UnitStep, other
            // types or an incomplete flag give false.
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
            {
                return true;
            }
            else if (context.GetFlagComplete("Dm"))
            { if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) { return true; }else if (context.GetCurrentConditionType() == typeof(UiDebugActions)) { return true; }else if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) { return true; }else if (context.GetCurrentConditionType() == typeof(UnitStep)) { return false; }return false; }
            return false;
        }
        public bool IsFirstLaunchLoadingCondition(ConditionContext context)
        {
            // True by default: TutorialStepRules2 active or the flag incomplete both give true.
            // With the flag complete, only StunKnockBackState and LevelConditionRules2 give true;
            // UiDebugActions, UnitStep and other types give false.
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
            {
                return true;
            }
            else if (context.GetFlagComplete("loading@first_launch"))
            { if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) { return true; }else if (context.GetCurrentConditionType() == typeof(UiDebugActions)) { return false; }else if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) { return true; }else if (context.GetCurrentConditionType() == typeof(UnitStep)) { return false; }return false; }
            return true;
        }
        public void SetFinishInvokeArgument(ConditionContext context)
        {
            context.SetArgument("Finish Invoke Aside Tokens");
        }
        public  ConditionEnum GetDefaultCondition(){ return ConditionEnum.None; }
        public  void PlayEndMoveAudio(ConditionContext context) 
        {
 context.PlayAudio("EndMove"); 
        }
        public void PlayStartingWeaponWarning(ConditionContext context)
        {
            context.PlayAudio("список стартового оружия не должен быть пустым");
        }
        public void PlayUnitAudio(ConditionContext context)
        {
            context.PlayAudio("Unit");
        }
        public  void SetSingletonArgument(ConditionContext context) 
        {
 context.SetArgument("(singleton) "); 
        }
        public bool IsPurchaseIdFlagCondition(ConditionContext context)
        {
            // TutorialStepRules2 active gives false and an incomplete flag gives true. A complete
            // flag gives true only with UiDebugActions or UnitStep active.
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
            {
                return false;
            }
            else if (context.GetFlagComplete("индификатор покупки должен быть назначен"))
            { if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) { return false; }else if (context.GetCurrentConditionType() == typeof(UiDebugActions)) { return true; }else if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) { return false; }else if (context.GetCurrentConditionType() == typeof(UnitStep)) { return true; }return false; }
            return true;
        }
        public  ConditionEnum GetUnsetCondition(){ return ConditionEnum.None; }
        public  void PlayTargetAudio(ConditionContext context) 
        {
 context.PlayAudio("target"); 
        }
        public  void PlayForwardAudio(ConditionContext context) 
        {
 context.PlayAudio("fwd"); 
        }
        public  bool IsTimeManagerDebugCondition(ConditionContext context) 
        {
            // TutorialStepRules2 active gives false and an incomplete "timemanagerdebug" flag
            // gives true. With the flag complete, only UiDebugActions gives true.
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2))
            {
                return false;
            }
            else if (context.GetFlagComplete("timemanagerdebug"))
            { if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) { return false; }else if (context.GetCurrentConditionType() == typeof(UiDebugActions)) { return true; }else if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) { return false; }else if (context.GetCurrentConditionType() == typeof(UnitStep)) { return false; }return false; }
            return true;
        }
        public void SetAvatarPrefabArgument(ConditionContext context)
        {
            context.SetArgument("Префаб аватара для карты должен быть назначен");
        }
        public void PlayAttackAudio(ConditionContext context)
        {
            context.PlayAudio("attack");
        }
        public void PlayPlayerWaveStep(ConditionContext context)
        {
            // Follows the same pattern as PlayMoveForwardStep: the animation with true, then an
            // argument string.
            context.PlayAnimationWithWeapon("player", true);
            context.SetArgument("Wave игры должен быть назначен");
        }
        public  ConditionEnum GetMoveForwardTrigger() 
        {
 return ConditionEnum.MoveForward; 
        }
        public  ConditionEnum GetEmptyCondition(){ return ConditionEnum.None; }
        public  void PlayAtlasAudio(ConditionContext context) 
        {
 context.PlayAudio("Atlasses/"); 
        }
        public void SetPollIntervalArgument(ConditionContext context)
        {
            // The argument begins with a carriage return and line feed and is passed as written.
            context.SetArgument("\r\nPoll Interval: ");
        }
    }
}
