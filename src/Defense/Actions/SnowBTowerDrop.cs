/*
 * Maps each public entry method to one view call from the Action base: Begine and DropTrigger01
 * through DropTrigger30 each make exactly one call to ShowView, ShowLevelView, ExitView,
 * ExitViewAlt or DeactivateView and nothing else. No fields or state live here, so a trigger's
 * effect depends only on which of the five calls it makes.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
    public class SnowBTowerDrop : Action, IActionScript
    {
        /// <summary>
        /// Begine makes the same ShowView call as DropTrigger10, DropTrigger19 and DropTrigger22,
        /// so those triggers repeat the starting view step.
        /// </summary>
        public void Begine(string actionName)
        {
            ShowView();
        }

        public void DropTrigger10(string actionName)
        {
            ShowView();
        }

        /// <summary>
        /// ExitView is reached from DropTrigger07, 21, 25, 26 and 27, ExitViewAlt from a separate
        /// set (03, 04, 05, 06, 09, 11, 15); keep the two exits apart when editing triggers.
        /// </summary>
        public void DropTrigger07(string actionName)
        {
            ExitView();
        }

        public void DropTrigger30(string actionName)
        {
            // ShowLevelView is made by six triggers: 01, 08, 14, 23, 29 and 30.
            ShowLevelView();
        }

        public void DropTrigger08(string actionName)
        {
            ShowLevelView();
        }

        /// <summary>
        /// DeactivateView is the most common call, made by nine triggers: 02, 12, 13, 16, 17, 18,
        /// 20, 24 and 28.
        /// </summary>
        public void DropTrigger13(string actionName)
        {
            DeactivateView();
        }

        public void DropTrigger03(string actionName)
        {
            ExitViewAlt();
        }

        public void DropTrigger17(string actionName) 
        {
            DeactivateView();
        }

        public void DropTrigger22(string actionName)
        {
            ShowView();
        }
        public void DropTrigger01(string actionName)
        {
            ShowLevelView();
        }
        public void DropTrigger29(string actionName)
        {
            ShowLevelView();
        }

        public void DropTrigger02(string actionName)
        {
            DeactivateView();
        }

        public void DropTrigger04(string actionName)
        {
            ExitViewAlt();
        }

        public void DropTrigger05(string actionName)
        {
            ExitViewAlt();
        }

        public void DropTrigger06(string actionName)
        {
            ExitViewAlt();
        }

        public void DropTrigger09(string actionName)
        {
            ExitViewAlt();
        }

        public void DropTrigger11(string actionName)
        {
            ExitViewAlt();
        }

        public void DropTrigger12(string actionName)
        {
            DeactivateView();
        }

        public void DropTrigger14(string actionName)
        {
            ShowLevelView();
        }

        public void DropTrigger15(string actionName)
        {
            ExitViewAlt();
        }

        public void DropTrigger16(string actionName)
        {
            DeactivateView();
        }

        public void DropTrigger18(string actionName)
        {
            DeactivateView();
        }

        public void DropTrigger19(string actionName)
        {
            ShowView();
        }

        public void DropTrigger20(string actionName)
        {
            DeactivateView();
        }

        public void DropTrigger21(string actionName)
        {
            ExitView();
        }

        public void DropTrigger23(string actionName)
        {
            ShowLevelView();
        }

        public void DropTrigger24(string actionName)
        {
            DeactivateView();
        }

        public void DropTrigger25(string actionName)
        {
            ExitView();
        }

        public void DropTrigger26(string actionName)
        {
            ExitView();
        }

        public void DropTrigger27(string actionName)
        {
            ExitView();
        }

        public void DropTrigger28(string actionName)
        {
            DeactivateView();
        }
    }
}
