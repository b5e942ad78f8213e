/*
 * Calls inherited SpawnEffectFromOthers with 3, 0, a zero Vector2, false and SpawnLane.Right; link
 * goes unused.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions;

public class FX_Index_03 : Action, IActionScript
{
	public void Begine(string link)
	{
		SpawnEffectFromOthers(3, 0, new Vector2(), false, SpawnLane.Right);
	}
}
