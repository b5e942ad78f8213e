/*
 * Rolls a percent chance from float value 0, at most once per 0.9 seconds, to spawn a shell on the
 * right lane.
 */
using Telravo;
using Defense.LevelGame;
using UnityEngine;


namespace Defense.Actions
{
    public class Shield_02_thorns : Action, IActionScript
    {
        private float lastTriggerTime;

		public void Begine(string parameter)
        {
            float chance = GetFloatValue(0) * 0.01f;
			if (Time.time - lastTriggerTime > 0.9f)
			{
				float roll = UnityEngine.Random.Range(0f, 1f);
				if (roll < chance)
				{
					Vector2 offset = new Vector2(1.1f, 0f);
					SpawnShellAt(0, 0, offset, CollisionType.UnitCollision, false, SpawnLane.Right);
				}

				// Set even when the roll fails, so the cooldown limits attempts, not hits.
				lastTriggerTime = Time.time;
			}
        }
   }
}
