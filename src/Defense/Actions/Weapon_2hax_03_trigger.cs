/*
 * At most once per 1.9 seconds of game time, rolls a percent chance to grant mask 0.
 */
using UnityEngine;
using Defense;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Weapon_2hax_03_trigger : Action, IActionScript
	{
		private float randomValue = 0.0f;

		private float lastTriggerTime = 0.0f;

		public void Begine(string eventName)
		{

			float specialBonus = GetFloatValue(0) * 0.01f;
			float specailTime = 1.9f; //special time
			if (UnityEngine.Time.time - lastTriggerTime > specailTime)
			{
				randomValue = UnityEngine.Random.Range(0.0f, 1.0f); //random
				if (randomValue < specialBonus)
				{
					GrantMask(0);
				}
				// The timer resets after every roll, hit or miss, so nearby events are skipped.
				lastTriggerTime = UnityEngine.Time.time;
			}
		}
	}
}
