/*
 * Grants mask 0 by chance, reading float value 0 as a percent, so 25 means 0.25. Rolls must be
 * more than 0.9 seconds of game time apart.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Weapon_2hax05_trigger : Action, IActionScript
    {
		private float lastRollTime;
		public Weapon_2hax05_trigger()
        {
            
        }
		public void Begine(string ActionName) {
			float chance = GetFloatValue(0) * 0.01f;
			if (UnityEngine.Time.time - lastRollTime > 0.9f)
            {
                float roll = UnityEngine.Random.Range(0f,1f);
				if (roll<chance) {
					GrantMask(0);
				}
                // The timestamp is reset after failed rolls too, so every roll starts the
                // 0.9-second wait.
                lastRollTime = UnityEngine.Time.time;
            }
		}
	}
}
