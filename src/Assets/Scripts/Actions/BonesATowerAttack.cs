/*
 * Spawns one shell with unit collision on the left lane when the action begins, at no offset.
 */
using System;
using Defense.LevelGame;
using UnityEngine;
namespace Defense.Actions
{
	public class BonesATowerAttack : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string param)
		{
			base.SpawnShellAt(0, 0, default(Vector2), CollisionType.UnitCollision, false, SpawnLane.Left);
		}

		public BonesATowerAttack()
		{
		}
	}
}
