/*
 * Begine ignores its parameter and calls the inherited SpawnShellAt once, on the right lane, with
 * any-collision mode.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions{

public class Wolf_howl : Defense.LevelGame.Action, IActionScript {

	public Wolf_howl () {}

	public void Begine (string parameter){

		// Unlike WandActionShell, x is -0.4 rather than zero.
		Vector2 position = new Vector2(-0.4f, 0f);
		this.SpawnShellAt(0, 0, position, Defense.LevelGame.CollisionType.AnyCollision, false, Defense.LevelGame.SpawnLane.Right);
	}
}
}
