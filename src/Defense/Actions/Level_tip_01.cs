/*
 * Script action that, after a delay of 1, resumes the wave timer and shows content panel 0.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Level_tip_01 : Action, IActionScript
    {
        public void Begine(string args)
        {
            DelayedCallback(1f, () =>
            {
                // The wave resumes first and then the panel is shown, all inside the delayed
                // callback.
                WaitTimer.LogWaveStartAndResume();
                ShowContentPanelAlt(0, null);
                Debug.Log("!!!!Tower Destroyed!!!!");
            });
        }
    }
}
