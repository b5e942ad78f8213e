/*
 * Script action that activates its view, then shows content panel 0 after a delay.
 */
using Defense;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Diamond_drop : Action, IActionScript
    {
        private void ShowFirstPanel()
        {
            ShowContentPanelAlt(0, null);
        }

        public void Begine(string args)
        {
            ActivateView();
            // The panel opens 0.5 after the view is activated rather than at once.
            DelayedCallback(0.5f, new System.Action(ShowFirstPanel));
        }
    }
}
