/*
 * Each call has a 16% chance to add spawned units, their count being float value 0 truncated to an
 * int.
 */
using Telravo;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Shield_03_gold : Action, IActionScript
    {
	    public void Begine(string parameter)
        {
            float roll = UnityEngine.Random.Range(0f, 1f);
			if (roll < 0.16f)
			{
				Telravo.Singleton<LevelController>.Instance2.AddSpawnedUnits((int)GetFloatValue(0), null, Vector2.zero);
			}
        }
    }
}
