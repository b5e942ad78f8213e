/*
 * Immediately spawns one type-0 shell on the right lane using unit collision.
 */
using Defense.LevelGame;
using System;
using UnityEngine;
namespace Defense.Actions
{
	public class FireBTowerDeath : global::Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string parameter)
		{
			this.SpawnShellAt(0, 0, default(Vector2), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
	}
}
