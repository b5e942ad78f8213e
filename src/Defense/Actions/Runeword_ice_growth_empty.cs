/*
 * Begine schedules 16 waves at 1.2 s steps, the last at 18 s; each wave shows effect 1 on the
 * right lane before its shell.
 */
using UnityEngine;
using System;
using Defense.LevelGame;
namespace Defense.Actions{
	public class Runeword_ice_growth_empty: Defense.LevelGame.Action , IActionScript {
		private void SpawnGrowthWave() {
			float _time = UnityEngine.Random.Range(2f,14f);
			Vector2 _pos = new Vector2(_time, 0.0f);
			SpawnEffectFromOthers(1,0, _pos, false,SpawnLane.Right);
			// The closure captures _time, so the shell lands 0.9 s later at the effect's x.
			DelayedCallback(0.9f,new System.Action(() => {
				SpawnShellAt(0,0, new Vector2(_time, 0.0f), CollisionType.UnitCollision, false,SpawnLane.Right);
				PlayAudioOneShot(0);
			}));
		}
		public Runeword_ice_growth_empty() {
		}

		public void Begine(string guid) {
			for(int i=0;i<16;i++)
			{
				DelayedCallback(1.2f*i,new System.Action(SpawnGrowthWave));
			}
		}
	}
}
