/*
 * Coroutines for combos: one invokes OnComboHit after one second, the other reports timer progress
 * each frame and then calls OnComboTimerEnd.
 */
using UnityEngine;
using System.Collections;
using Defense.LevelGame;
using UnityEngine.UI;
using Telravo;
using Telravo.RuntimeConsole;

namespace Defense.LevelGame
{
    public partial class LevelController : Singleton<LevelController>, IRuntimeConsoleHandler
    {
        private static IEnumerator ComboDelayRoutine()
        {
            yield return new WaitForSeconds(1f);
            OnComboHit.Invoke();
        }

        private IEnumerator ComboTimerRoutine(float duration)
        {
            float elapsed = 0f;
            float startTime = Time.time;
            while (Time.time < startTime + duration)
            {
                elapsed += Time.deltaTime;
                // Progress is summed frame time over duration, so 1s into a 2s timer gives 0.5;
                // with zero duration the loop never runs.
                UpdateComboProgress(elapsed / duration);
                yield return null;
            }
            OnComboTimerEnd();
        }
    }
}
