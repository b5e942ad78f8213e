/*
 * Each Begine call rolls at most once per 0.9 seconds, spawning a right-lane shell about 16% of
 * the time.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Shield_05_shell : Action, IActionScript
    {
		private float lastRollTime = 0f;

		public void Begine(string parameter)
		{
			if (Time.time - lastRollTime > 0.9f)
			{
				var rnd = Random.Range(0, 1f);
				if (rnd < 0.16f) 
				{ 
					SpawnShellAt(0, 0, new Vector2(0, 0), CollisionType.UnitCollision, false, SpawnLane.Right);
				}
				
				// Reset after hits and misses alike.
				lastRollTime = Time.time;
            }
		}
    }
}
