/*
 * Coroutine that waits a delay, then shows one unit's object from the result panel's entries for a
 * given wave.
 */
using Defense.Core.Assets;
using Telravo;
using Telravo.RuntimeConsole;
using System.Collections;

namespace Defense.LevelGame
{
    public partial class LevelController : Singleton<LevelController>, IRuntimeConsoleHandler
    {
        
        IEnumerator ShowWaveUnitLater(float delay, WaveAsset wave, int unitIndex) {
		
		yield return new DelayInstruction(delay);
        // Looks up the wave first, then the unit by its position in that wave.
        resultPanel.WaveObjects[wave][unitIndex].Instance.SetActive(true);
		}
    }
}
