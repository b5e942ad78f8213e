/*
 * At most once per 1.9 seconds of game time, an event rolls a percent chance to show a view.
 */
using UnityEngine;
using Defense;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Weapon_2hax06_trigger : Action, IActionScript 
	{
		private float lastTriggerTime = 0.0f;

		public void Begine(string eventName)
		{

			// A value of 25 becomes 0.25, which gives a 25% chance.
			float specialBonus = GetFloatValue(0) * 0.01f;
			float specailTime = 1.9f; //special time
			if (UnityEngine.Time.time - lastTriggerTime > specailTime)
			{
				float randomValue = UnityEngine.Random.Range(0.0f, 1.0f); //random
				if (randomValue < specialBonus)
				{
					ShowView();
				}
				lastTriggerTime = UnityEngine.Time.time;
			}
		}
	}
}
