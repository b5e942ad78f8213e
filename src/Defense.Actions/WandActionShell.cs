/*
 * Begine ignores its parameter and calls the inherited SpawnShellAt once, on the right lane, with
 * unit collision.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions{

public class WandActionShell : Defense.LevelGame.Action, IActionScript {

	public void Begine (string parameter){

		// A zero vector, the same value default(Vector2) gives.
		Vector2 origin = new Vector2(0f, 0f);
		Vector2 position = origin;
		this.SpawnShellAt(0, 0, position, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
	}

	public WandActionShell () {}
}
}
