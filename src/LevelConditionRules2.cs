/*
 * Lets a condition run only when the context's current condition type is none of three listed
 * types, and on entry writes a fixed argument string into the context. CanEnter hands its decision
 * to CanRunOnNoListedType, and Enter hands off to ApplyRejectionArgument. The other Can*
 * predicates run the same three-way check, each with its own true/false table. The Get* methods
 * return fixed ConditionEnum values, each Apply* method sets one constant argument, and the On*
 * hooks do nothing. Every check is an exact Type equality, so a subclass of a listed type counts
 * as unlisted.
 */
using UnityEngine;

namespace Defense.LevelGame {
    public class LevelConditionRules2 : ConditionBase {
        /// <summary>
        /// Only the three listed types are refused: UnitStep as the current type gives false, while
        /// any other type, such as one not named here, gives true.
        /// </summary>
        public override bool CanEnter(ConditionContext context) { return CanRunOnNoListedType(context); }
        /// <summary>
        /// Sets the argument without consulting CanEnter, so any gating by CanEnter has to happen
        /// before this call.
        /// </summary>
        public override void Enter(ConditionContext context) { ApplyRejectionArgument(context); }

        /// <summary>
        /// Returns true for UiDebugActions, UnitStep and unlisted types, so StunKnockBackState is
        /// the only type that yields false.
        /// </summary>
        public bool CanEnterWhenOkomfOrBhhoa(ConditionContext context) {
            // GetCurrentConditionType is called again for each comparison rather than cached, so
            // each check reads whatever the context returns at that moment.
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Like every other On* hook in this class, the body is empty, so calling it has no effect
        /// on the context.
        /// </summary>
        public void OnConditionStart(ConditionContext context) {
        }
        public void OnConditionTick(ConditionContext context) {
        }
        public void OnConditionEnd(ConditionContext context) {
        }
        /// <summary>
        /// Returns ConditionEnum.Freez, the same value GetSecondFreezeCondition returns.
        /// </summary>
        public ConditionEnum GetFreezeCondition() {
            return ConditionEnum.Freez;
        }
        public void ApplyItemIdArgument(ConditionContext context) {
            context.SetArgument("item_02_id");
        }
        /// <summary>
        /// GetSecondFullToHalfTowerCondition, GetThirdFullToHalfTowerCondition and
        /// GetFourthFullToHalfTowerCondition return this same FullToHalfTower value, so all four
        /// give identical results.
        /// </summary>
        public ConditionEnum GetFullToHalfTowerCondition() {
            return ConditionEnum.FullToHalfTower;
        }
        public void OnConditionPause(ConditionContext context) {
        }
        public ConditionEnum GetKnockBackCondition() {
            return ConditionEnum.KnockBack;
        }
        public ConditionEnum GetSecondFullToHalfTowerCondition() {
            return ConditionEnum.FullToHalfTower;
        }
        public ConditionEnum GetStunCondition() {
            return ConditionEnum.Stun;
        }
        public void OnConditionReset(ConditionContext context) {
        }
        public void OnConditionRelease(ConditionContext context) {
        }
        public void OnConditionEarlyUpdate(ConditionContext context) {
        }
        public ConditionEnum GetMoveBackwardCondition() {
            return ConditionEnum.MoveBacward;
        }
        public void OnConditionLateUpdate(ConditionContext context) {
        }
        /// <summary>
        /// Returns true for UnitStep only; UiDebugActions, StunKnockBackState and any unlisted type
        /// all give false.
        /// </summary>
        public bool CanInterruptOnSecondType(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return false;
            }
            return false;
        }
        public void OnConditionHit(ConditionContext context) {
        }
        /// <summary>
        /// Returns false for UiDebugActions and UnitStep; StunKnockBackState and unlisted types
        /// give true.
        /// </summary>
        public bool CanApplyOnThirdType(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Uses the same table as CanEnterWhenOkomfOrBhhoa, so only StunKnockBackState yields
        /// false.
        /// </summary>
        public bool CanContinueOnFirstOrSecondType(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return false;
            }
            return true;
        }
        public ConditionEnum GetAutoAttackCondition() {
            return ConditionEnum.AutoAttack;
        }
        /// <summary>
        /// Each Apply* method calls SetArgument with one fixed string, so calling several in a row
        /// leaves whatever the context's SetArgument keeps from those calls.
        /// </summary>
        public void ApplyCloudSaveArgument(ConditionContext context) {
            context.SetArgument("CloudSaveNotification");
        }
        /// <summary>
        /// Returns true for UiDebugActions and also for any unlisted type; only UnitStep and
        /// StunKnockBackState give false.
        /// </summary>
        public bool CanRunOnlyOnFirstType(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return false;
            }
            return true;
        }
        public void OnConditionFinish(ConditionContext context) {
        }
        /// <summary>
        /// Every branch returns true, so the result never depends on the current type; the
        /// comparisons only cost the repeated GetCurrentConditionType calls.
        /// </summary>
        public bool CanAlwaysRun(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return true;
            }
            return true;
        }
        public void OnConditionCancel(ConditionContext context) {
        }
        public void OnConditionBegin(ConditionContext context) {
        }
        /// <summary>
        /// Same as CanAlwaysRun: true for every possible current type.
        /// </summary>
        public bool CanAlwaysRunAgain(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Sets a single slash character as the argument.
        /// </summary>
        public void ApplySlashArgument(ConditionContext context) {
            context.SetArgument("/");
        }
        public void OnConditionSkip(ConditionContext context) {
        }
        public void OnConditionRecover(ConditionContext context) {
        }
        public ConditionEnum GetSecondFreezeCondition() {
            return ConditionEnum.Freez;
        }
        public void OnConditionChange(ConditionContext context) {
        }
        public ConditionEnum GetThirdFullToHalfTowerCondition() {
            return ConditionEnum.FullToHalfTower;
        }
        public void OnConditionPrepare(ConditionContext context) {
        }
        /// <summary>
        /// Returns false for UiDebugActions and StunKnockBackState, and true for UnitStep and for
        /// unlisted types.
        /// </summary>
        public bool CanRunOnlyOnSecondType(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return false;
            }
            return true;
        }
        public void ApplyUpdateArgument(ConditionContext context) {
            context.SetArgument("Update");
        }
        /// <summary>
        /// This is CanEnter's test: false for all three listed types and true for anything else.
        /// </summary>
        public bool CanRunOnNoListedType(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return false;
            }
            return true;
        }
        public void OnConditionWarmUp(ConditionContext context) {
        }
        /// <summary>
        /// Sets a single period as the argument.
        /// </summary>
        public void ApplyDotArgument(ConditionContext context) {
            context.SetArgument(".");
        }
        /// <summary>
        /// Sets a fixed Russian-language message as the argument.
        /// </summary>
        public void ApplyEmptyPrefabErrorArgument(ConditionContext context) {
            context.SetArgument("Префаб предмета не должен быть пустым");
        }
        public void OnConditionIdle(ConditionContext context) {
        }
        /// <summary>
        /// Uses exactly the same table as CanRunOnlyOnSecondType: true for UnitStep and unlisted
        /// types, false for the other two.
        /// </summary>
        public bool CanRunOnlyOnSecondTypeExclusive(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return false;
            }
            return true;
        }
        public void OnConditionStop(ConditionContext context) {
        }
        public void OnConditionDispose(ConditionContext context) {
        }
        /// <summary>
        /// Returns the same MoveBacward value as GetMoveBackwardCondition.
        /// </summary>
        public ConditionEnum GetSecondMoveBackwardCondition() {
            return ConditionEnum.MoveBacward;
        }
        /// <summary>
        /// The argument string ends with a trailing space, which SetArgument receives as-is.
        /// </summary>
        public void ApplyNewCardIdArgument(ConditionContext context) {
            context.SetArgument("New Card id ");
        }
        public ConditionEnum GetFourthFullToHalfTowerCondition() {
            return ConditionEnum.FullToHalfTower;
        }
        public void OnConditionSettle(ConditionContext context) {
        }
        public void OnConditionResolve(ConditionContext context) {
        }
        /// <summary>
        /// Enter calls this, so every entry sets the argument to this string.
        /// </summary>
        public void ApplyRejectionArgument(ConditionContext context) {
            context.SetArgument("BegineRejection");
        }
        /// <summary>
        /// Returns the same KnockBack value as GetKnockBackCondition.
        /// </summary>
        public ConditionEnum GetSecondKnockBackCondition() {
            return ConditionEnum.KnockBack;
        }
    }
}
