/*
 * Spawns a shell on the right lane whenever the action begins; the parameter is ignored.
 */
using System;
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Item_bomb : Defense.LevelGame.Action, IScriptedAction
	{
		public void Begine(string parameter)
		{
			Vector2 offset = new Vector2(0,1);
			// The shell uses unit collision and the (0,1) offset.
			SpawnShellAt(0,0, offset, CollisionType.UnitCollision, false, SpawnLane.Right);
		}
	}
}
