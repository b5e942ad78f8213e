/*
 * Two coroutines: one plays a trumpet one second after game over and then starts the game-over
 * routine, and the other waits until the scheduled next-wave time, then advances to and starts the
 * next wave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Telravo;
using System.Linq;
using Debug = UnityEngine.Debug;
using Telravo.RuntimeConsole;

namespace Defense.LevelGame
{
    public partial class LevelController : Telravo.Singleton<LevelController>, Telravo.RuntimeConsole.IRuntimeConsoleHandler
    {
		IEnumerator TrumpetGameOverRoutine()
		{
			yield return new WaitForSeconds(1f);
			Telravo.Singleton<PlayerController>.Instance2.PlayAudioAsset(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameTrumpet, false);
			StartCoroutine(GameOverRoutine());
		}

		IEnumerator EWaitForNextWave()
		{
			// Waits only for the remaining gap: nextWaveTime 10 at realtime 7 waits 3 seconds.
			if (HasNextWave() && nextWaveTime > Time.realtimeSinceStartup)
			{
				OnWaveStarted.Invoke();
				yield return new DelayInstruction(nextWaveTime - Time.realtimeSinceStartup);
			}
			WaveIndex++;
			// Past the last wave the index still grows, but no wave starts.
			if (WaveIndex < LevelAsset.waves.Count)
			{
				StartWave(LevelAsset.waves[WaveIndex].wave[0]);
				yield return new DelayInstruction(LevelAsset.waves[WaveIndex].wave[0].time);
				if (!IsLevelRunning)
				{
					StartCoroutine(TimerRoutine());
				}
			}
		}
    }
}
