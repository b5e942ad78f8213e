/*
 * Each public method here answers a named event by making a single call to one of the spawn
 * helpers inherited from Action, passing a fixed pair of integers, a fixed Vector2, a flag and a
 * SpawnLane. The eventName argument is never read, so a handler does the same thing whatever name
 * it is invoked with. The class declares no fields and its constructor is empty, so the handlers
 * can run in any order; any shared state lives in the base class.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Tower_impact_target : Defense.LevelGame.Action, IActionScript
	{
		public void PlayBurstOne(string eventName)
		{
			// In this class the first integer argument is always 0 or 1, while the second ranges
			// from 0 to 8.
			SpawnEffectAt(1, 2, new UnityEngine.Vector2(896f, 1258f), true, SpawnLane.Right);
		}

		public void PlayWaveOne(string eventName)
		{
			SpawnEffectOnController(0, 3, new UnityEngine.Vector2(1338f, 396f), false, SpawnLane.Right);
		}

		public void PlayPulseOne(string eventName)
		{
			SpawnEffectAt(1, 1, new UnityEngine.Vector2(236f, 1241f), false, SpawnLane.Right);
		}

		public void PlayRippleOne(string eventName)
		{
			SpawnEffectOnController(1, 0, new UnityEngine.Vector2(1919f, 1431f), false, SpawnLane.Left);
		}

		public Tower_impact_target()
		{
		}

		public void PlayWaveTwo(string eventName)
		{
			// PlayWaveTwo and PlayWaveThree use the same helper, integers (1, 6) and Right lane,
			// and differ only in position and flag: true here, false in PlayWaveThree.
			SpawnEffectOnController(1, 6, new UnityEngine.Vector2(1428f, 1159f), true, SpawnLane.Right);
		}

		public void PlayBurstTwo(string eventName)
		{
			SpawnEffectAt(0, 7, new UnityEngine.Vector2(458f, 1378f), true, SpawnLane.Right);
		}

		public void PlayBurstThree(string eventName)
		{
			SpawnEffectAt(1, 7, new UnityEngine.Vector2(684f, 1907f), false, SpawnLane.Right);
		}

		public void PlayPulseTwo(string eventName)
		{
			SpawnEffectFromController(0, 4, new UnityEngine.Vector2(1423f, 1155f), false, SpawnLane.Right);
		}

		public void PlayFlashOne(string eventName)
		{
			SpawnEffectFromOthers(1, 0, new UnityEngine.Vector2(1190f, 1494f), true, SpawnLane.Left);
		}

		public void PlayPulseThree(string eventName)
		{
			SpawnEffectFromController(1, 6, new UnityEngine.Vector2(978f, 144f), true, SpawnLane.Left);
		}

		public void Begine(string eventName)
		{
			// Begine passes (0, -0.5), far smaller than every other vector in this class, whose
			// components all lie between 42 and 1919, and it is the only one with a negative
			// component.
			SpawnEffectFromOthers(0, 2, new UnityEngine.Vector2(0f, -0.5f), true, SpawnLane.Right);
		}

		public void PlayBurstFour(string eventName)
		{
			SpawnEffectAt(0, 7, new UnityEngine.Vector2(1048f, 1818f), false, SpawnLane.Right);
		}

		public void PlayPulseFour(string eventName)
		{
			SpawnEffectFromController(0, 8, new UnityEngine.Vector2(410f, 671f), true, SpawnLane.Right);
		}

		public void PlayWaveThree(string eventName)
		{
			SpawnEffectOnController(1, 6, new UnityEngine.Vector2(1359f, 994f), false, SpawnLane.Right);
		}

		public void PlayShockOne(string eventName)
		{
			// PlayShockOne and PlayShockTwo call the same helper with the same integers (1, 5) and
			// the same false flag, but pass opposite lanes: Left here and Right in PlayShockTwo.
			SpawnEffectOnController(1, 5, new UnityEngine.Vector2(1366f, 1848f), false, SpawnLane.Left);
		}

		public void PlayWaveFour(string eventName)
		{
			SpawnEffectOnController(1, 4, new UnityEngine.Vector2(254f, 1028f), true, SpawnLane.Right);
		}

		public void PlayShockTwo(string eventName)
		{
			SpawnEffectOnController(1, 5, new UnityEngine.Vector2(283f, 387f), false, SpawnLane.Right);
		}

		public void PlayFlashThree(string eventName)
		{
			SpawnEffectFromOthers(0, 7, new UnityEngine.Vector2(388f, 1429f), false, SpawnLane.Left);
		}

		public void PlayFlashFour(string eventName)
		{
			SpawnEffectFromOthers(1, 7, new UnityEngine.Vector2(83f, 317f), true, SpawnLane.Right);
		}

		public void PlayPulseFive(string eventName)
		{
			SpawnEffectFromController(1, 7, new UnityEngine.Vector2(42f, 1286f), false, SpawnLane.Left);
		}

		public void PlayWaveFive(string eventName)
		{
			SpawnEffectOnController(1, 2, new UnityEngine.Vector2(1440f, 916f), false, SpawnLane.Left);
		}

		public void PlayFlashFive(string eventName)
		{
			SpawnEffectFromOthers(0, 0, new UnityEngine.Vector2(1193f, 1801f), true, SpawnLane.Right);
		}
	}
}
