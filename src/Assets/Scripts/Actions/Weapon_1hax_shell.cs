/*
 * On each trigger at most every 0.6 seconds, rolls a chance and on success spawns a shell 1.8
 * units up, heading right.
 */
using System;

namespace Defense.Actions
{
	public class Weapon_1hax_shell : Defense.LevelGame.Action, IActionScript
	{
		private float roll;
		
		private float lastAttemptTime;
		
		public void Begine(string eventName)
		{
			// Value 0 is a percentage, for example 25 becomes a 0.25 chance.
			float a = this.GetFloatValue(0) * 0.01f;
			if (UnityEngine.Time.time - this.lastAttemptTime > 0.6f)
			{
				this.roll = UnityEngine.Random.Range(0f, 1f);
				if (this.roll < a)
				{
					UnityEngine.Vector2 anchorPosition = new UnityEngine.Vector2(0f, 1.8f);
					this.SpawnShellAt(0, 0, anchorPosition, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
				}
				// Also set after a failed roll, so the 0.6-second wait follows every attempt.
				this.lastAttemptTime = UnityEngine.Time.time;
			}
		}
		
		public Weapon_1hax_shell()
		{
		}
	}
}
