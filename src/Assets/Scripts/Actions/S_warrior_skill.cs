/*
 * Routes string-argument handlers to five base-class calls, passing a fixed index of 0 or 1 and
 * ignoring the data argument. Each name prefix maps to one call. Off passes 0 and On passes 1.
 * Step numbers play no role.
 */
using UnityEngine;
using Defense.LevelGame;
namespace Defense.Actions
{
    public class S_warrior_skill : Action, IActionScript
    {
        /// <summary>
        /// Recover handlers, and SendEventAlt below, all go to StartActionFromItems.
        /// </summary>
        public void RecoverOffStep07(string data) => StartActionFromItems(0);
        public void SendEventAlt(string data) => StartActionFromItems(1);
        public void RecoverOnStep26(string data) => StartActionFromItems(1);
        public void RecoverOffStep10(string data) => StartActionFromItems(0);
        public void RecoverOnStep05(string data) => StartActionFromItems(1);
        /// <summary>
        /// Prepare handlers go to PlayAction.
        /// </summary>
        public void PrepareOffStep28(string data) => PlayAction(0);
        public void PrepareOnStep01(string data) => PlayAction(1);
        public void PrepareOffStep21(string data) => PlayAction(0);
        public void PrepareOnStep16(string data) => PlayAction(1);
        /// <summary>
        /// Guard handlers go to StartAction. Four of the seven pass 0.
        /// </summary>
        public void GuardOffStep09(string data) => StartAction(0);
        public void GuardOnStep04(string data) => StartAction(1);
        public void GuardOffStep11(string data) => StartAction(0);
        public void GuardOnStep20(string data) => StartAction(1);
        public void GuardOffStep17(string data) => StartAction(0);
        public void GuardOnStep23(string data) => StartAction(1);
        public void GuardOffStep12(string data) => StartAction(0);
        /// <summary>
        /// Finish handlers go to PlayActionCoroutine. More appear further down.
        /// </summary>
        public void FinishOffStep13(string data) => PlayActionCoroutine(0);
        public void FinishOnStep08(string data) => PlayActionCoroutine(1);
        public void FinishOffStep14(string data) => PlayActionCoroutine(0);
        public void FinishOffStep15(string data) => PlayActionCoroutine(0);
        /// <summary>
        /// Strike handlers go to StartActionFromUnit.
        /// </summary>
        public void StrikeOnStep02(string data) => StartActionFromUnit(1);
        public void StrikeOnStep03(string data) => StartActionFromUnit(1);
        public void StrikeOffStep06(string data) => StartActionFromUnit(0);
        public void StrikeOnStep19(string data) => StartActionFromUnit(1);
        /// <summary>
        /// Begine has no On or Off in its name but passes 1, the same call and index as
        /// FinishOnStep08.
        /// </summary>
        public void Begine(string data) => PlayActionCoroutine(1);
        public void FinishOnStep25(string data) => PlayActionCoroutine(1);
        public void FinishOnStep22(string data) => PlayActionCoroutine(1);
        public void FinishOnStep30(string data) => PlayActionCoroutine(1);
        public void StrikeOnStep27(string data) => StartActionFromUnit(1);
        /// <summary>
        /// The groups recur out of order. Declaration order has no effect, since each handler
        /// stands alone.
        /// </summary>
        public void RecoverOffStep31(string data) => StartActionFromItems(0);
        public void RecoverOnStep32(string data) => StartActionFromItems(1);
        public void FinishOffStep33(string data) => PlayActionCoroutine(0);
    }
}
