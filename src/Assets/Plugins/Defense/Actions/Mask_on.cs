/*
 * Routes 40 public methods, each taking a string it never reads, to one of three helpers reached
 * through Action: AddMaskOnController, AddMaskOnItem and GrantMask. Each helper gets the integer 0
 * or 1, so there are only six distinct calls and most methods have a twin. In the names, Hold goes
 * to AddMaskOnController, Raise to AddMaskOnItem and Lower to GrantMask. On passes 1 and Off
 * passes 0.
 */
using UnityEngine;
using Defense.LevelGame;

#pragma warning disable 0168

namespace Defense.Actions
{
    /// <summary>
    /// No fields are declared, so each method's effect depends only on the helper it calls and the
    /// 0 or 1 it passes, never on the argument.
    /// </summary>
    public class Mask_on : Action, IScriptedAction
    {
        public void HoldOff11(string argument) => AddMaskOnController(0);
        public void RaiseOff20(string argument) => AddMaskOnItem(0);
        public void LowerOn24(string argument) => GrantMask(1);
        public void RaiseOff37(string argument) => AddMaskOnItem(0);
        /// <summary>
        /// Begine falls outside the naming pattern but makes the same call, GrantMask(0), as every
        /// LowerOff method.
        /// </summary>
        public void Begine(string argument) => GrantMask(0);
        public void HoldOff29(string argument) => AddMaskOnController(0);
        public void LowerOff32(string argument) => GrantMask(0);
        public void HoldOff05(string argument) => AddMaskOnController(0);
        public void HoldOff14(string argument) => AddMaskOnController(0);
        public void HoldOff21(string argument) => AddMaskOnController(0);
        public void RaiseOff25(string argument) => AddMaskOnItem(0);
        public void HoldOn31(string argument) => AddMaskOnController(1);
        public void LowerOff13(string argument) => GrantMask(0);
        public void LowerOn22(string argument) => GrantMask(1);
        public void HoldOn33(string argument) => AddMaskOnController(1);
        public void LowerOff36(string argument) => GrantMask(0);
        public void LowerOff23(string argument) => GrantMask(0);
        /// <summary>
        /// SendEvent makes the RaiseOn call, AddMaskOnItem(1), so it matches RaiseOn07 and the
        /// other RaiseOn methods.
        /// </summary>
        public void SendEvent(string argument) => AddMaskOnItem(1);
        public void LowerOn34(string argument) => GrantMask(1);
        public void RaiseOn07(string argument) => AddMaskOnItem(1);
        public void HoldOn35(string argument) => AddMaskOnController(1);
        public void HoldOn19(string argument) => AddMaskOnController(1);
        public void LowerOn02(string argument) => GrantMask(1);
        public void RaiseOff30(string argument) => AddMaskOnItem(0);
        public void RaiseOn38(string argument) => AddMaskOnItem(1);
        public void HoldOn28(string argument) => AddMaskOnController(1);
        public void LowerOn06(string argument) => GrantMask(1);
        public void LowerOn10(string argument) => GrantMask(1);
        public void RaiseOff09(string argument) => AddMaskOnItem(0);
        public void RaiseOff18(string argument) => AddMaskOnItem(0);
        public void LowerOff17(string argument) => GrantMask(0);
        public void HoldOff04(string argument) => AddMaskOnController(0);
        public void LowerOn27(string argument) => GrantMask(1);
        public void RaiseOn01(string argument) => AddMaskOnItem(1);
        public void RaiseOn03(string argument) => AddMaskOnItem(1);
        public void RaiseOn12(string argument) => AddMaskOnItem(1);
        public void LowerOn16(string argument) => GrantMask(1);
        public void LowerOn26(string argument) => GrantMask(1);
        public void HoldOn08(string argument) => AddMaskOnController(1);
        public void RaiseOff15(string argument) => AddMaskOnItem(0);
    }
}
