/*
 * Schedules twenty callbacks at times 0 through 19, each spawning a random left-lane shell and
 * playing a sound.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Runeword_fire_diamond_empty : Action, IActionScript
	{
		public void Begine(string param)
		{
			int max = 20;
			float offset = 1;
			for (int i = 0; i < max; i += 1)
			{
				float time = i * offset;
				DelayedCallback(time, SpawnWaveUnit);
			}
		}
		
		private void SpawnWaveUnit()
		{
			var position = new Vector2(0, 2.1f);
			// Integer Random.Range excludes its upper bound, so the shell index is 0, 1 or 2.
			SpawnShellAt(UnityEngine.Random.Range(0, 3), 0, position, CollisionType.UnitCollision, false, SpawnLane.Left);
			PlayAudioOneShot(0);
		}
	}
}
