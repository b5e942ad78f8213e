/*
 * Runs a timed wave: Begine spawns an effect and plays a sound, schedules ten shell spawns 1.6
 * seconds apart, and schedules a closing sound at 16 seconds.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class LevelWaveAction : Action, IActionScript
	{
		public LevelWaveAction()
		{
		}

		public void Begine(string name)
		{
			float num = 1.6f;
			int num2 = 10;
			Vector2 spawnPosition = new Vector2(-1.8f, 3.1f);
			SpawnEffectFromOthers(0, 0, spawnPosition, true, SpawnLane.Left);
			PlayAudioOneShot(0);
			DelayedCallback(16f, OnWaveEnd);
			for (int i = 0; i < num2; i++)
			{
				// Shell times run 0, 1.6, … 14.4 seconds, so the last shell comes before the
				// 16-second end callback.
				float time = (float)i * num;
				DelayedCallback(time, SpawnWaveShell);
			}
		}

		private void OnWaveEnd()
		{
			PlayAudioOneShot(1);
		}

		private void SpawnWaveShell()
		{
			Vector2 spawnPosition = new Vector2(-1.2f, 3.7f);
			SpawnShellAt(0, 0, spawnPosition, CollisionType.UnitCollision, false, SpawnLane.Left);
			PlayAudioOneShot(2);
		}
	}
}
