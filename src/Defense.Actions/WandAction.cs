/*
 * An action script whose Begine ignores its parameter and makes one right-lane
 * SpawnEffectFromOthers call.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions{

public class WandAction : Defense.LevelGame.Action, IActionScript {

	public void Begine (string parameter){

		this.SpawnEffectFromOthers(0, 0, default(Vector2), true, Defense.LevelGame.SpawnLane.Right);
	}

	public WandAction () {}
}
}
