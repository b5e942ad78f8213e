/*
 * Starting the action schedules one callback that, after 6.6 seconds, calls the alternate panel
 * display with index 0.
 */
using Defense.LevelGame;
using UnityEngine;
using System;
using Defense;

namespace Defense.Actions
{
    public class Shield_move_back : Defense.LevelGame.Action, IActionScript
    {
        private void ShowFirstPanel()
        {
            ShowContentPanelAlt(0, null);
        }
        public void Begine(string param)
        {
            // The param argument is unused, so every start waits the same fixed delay.
            DelayedCallback(6.6f, new System.Action(ShowFirstPanel));
        }
    }
}
