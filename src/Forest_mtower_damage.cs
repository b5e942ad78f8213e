/*
 * Rate-limits a begin event: each call more than two seconds after the last firing spawns one
 * shell and two effects on the right lane.
 */
using System;
using UnityEngine;
using Defense.LevelGame;
using Defense.Actions;

namespace Defense.Actions
{
	public class Forest_mtower_damage : Defense.LevelGame.Action, IActionScript
	{
		/// <summary>
		/// Starts at zero, so nothing fires until Time.time passes two seconds.
		/// </summary>
		private float lastSpawnTime;

		public Forest_mtower_damage ()
		{
		}

		public void Begine(string eventName)
		{
			if (Time.time - lastSpawnTime > 2f)
			{
				SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
				SpawnEffectFromOthers(0, 0, Vector2.zero, true, SpawnLane.Right);
				Vector2 c = new Vector2(0f, 5f);
				SpawnEffectFromOthers(2, 0, c, false, SpawnLane.Right);
				lastSpawnTime = Time.time;
			}
		}
	}
}
