/*
 * Script action whose start call only asks WaitTimer to log a wave stop and pause.
 */
using Defense;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Level_01_start : Action, IActionScript
    {
        public void Begine(string args)
        {
            WaitTimer.LogWaveStopAndPause();
        }
    }
}
