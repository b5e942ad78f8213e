/*
 * Spawns a shell on the right lane with a 16% chance per Begine call, checked at most once per 0.9
 * seconds.
 */
namespace Defense.Actions
{
	using Telravo;
	using UnityEngine;
	using Defense.LevelGame;

	public class Weapon_2hax02_impact : Action, IActionScript 
	{
		private float lastSpawnTime;

		public void Begine(string id) 
		{
			if (Time.time - lastSpawnTime > 0.9f)
			{
				var roll = UnityEngine.Random.Range(0f, 1f);
				if (roll < 0.16f)
				{
					Vector2 spawnPoint = new Vector2(-2.5f, 1.1f);
					SpawnShellAt(0, 0, spawnPoint, CollisionType.UnitCollision, false, SpawnLane.Right);
				}
				// This resets even when the roll fails, so a miss also waits.
				lastSpawnTime = Time.time;
			}
		}
		
	}
}
