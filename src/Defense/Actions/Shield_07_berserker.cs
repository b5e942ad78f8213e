/*
 * Begine grants mask 0 with a chance given in percent by float value 0.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Shield_07_berserker : Action, IActionScript
    {
		public void Begine(string parameter)
		{
			// A value of 40 becomes 0.4, about a 40% chance.
			var expected = GetFloatValue(0) * 0.01f;
			var rnd = Random.Range(0f, 1f);
			if (rnd < expected)
			{
				GrantMask(0);
			}
		}
    }
}
