/*
 * Spawns a left-lane shell at (1.5, 1.5) on each Begine call, at most once per 0.2 seconds.
 */
using UnityEngine;
using System;
using Defense.LevelGame;
namespace Defense.Actions{
	public class Runeword_ice_diamond_empty: Defense.LevelGame.Action , IActionScript {
		private float time;
		public Runeword_ice_diamond_empty() {
		}
		public void Begine(string guid) {
			if (Time.time - time > 0.2f)
			{
				Vector2 _pos = new Vector2(1.5f, 1.5f);
				SpawnShellAt(0,0,_pos, CollisionType.UnitCollision, false,SpawnLane.Left);
				// Only a call that spawns resets the timer, so rapid repeated calls still fire
				// every 0.2 s.
				time = Time.time;
			}
		}
	}
}
