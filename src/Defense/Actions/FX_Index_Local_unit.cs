/*
 * Calls inherited SpawnEffectFromOthers with 0, 0, a zero Vector2, true and SpawnLane.Right; link
 * goes unused.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions;

public class FX_Index_Local_unit : Action, IActionScript
{
	public void Begine(string link)
	{
		SpawnEffectFromOthers(0, 0, new Vector2(), true, SpawnLane.Right);
	}
}
