/*
 * Begine schedules 26 jittered left-lane shells, each at a random height with a sound.
 */
using UnityEngine;
using System;
using Defense.LevelGame;
namespace Defense.Actions{
	public class Runeword_ice_fire_empty: Defense.LevelGame.Action , IActionScript {

		public void Begine(string guid) {
			for(int i=0;i<26;i++)
			{
				float  _time = UnityEngine.Random.Range(0.0f,0.5f);
				// Call i fires at 0.3*i s plus up to 0.5 s of jitter, so the last one fires
				// between 7.5 and 8 s.
				DelayedCallback(0.3f*i+_time,new System.Action(SpawnRandomShell));
			}
		}

		private void SpawnRandomShell() {
			float _time = UnityEngine.Random.Range(1f,2.5f);
			Vector2 _pos = new Vector2(0f, _time);
			SpawnShellAt(0,0, _pos, CollisionType.UnitCollision, false,SpawnLane.Left);
			PlayAudioOneShot(0);
		}

		public Runeword_ice_fire_empty() {
		}
	}
}
