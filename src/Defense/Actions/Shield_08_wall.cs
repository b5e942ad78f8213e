/*
 * Begine grants mask 0 on about 15.1% of calls, with no cooldown.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Shield_08_wall : Action, IActionScript
    {
		public void Begine(string parameter)
		{
			var rnd = Random.Range(0f, 1f);
			if (rnd < 0.151f)
			{
				GrantMask(0);
			}
		}
    }
}
