/*
 * Spawns an effect on the right lane with a default (0,0) vector; the parameter is ignored.
 */
using System;
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Item_bomb_explosion : Defense.LevelGame.Action, IScriptedAction
	{
		public void Begine(string parameter)
		{
			SpawnEffectFromOthers(0,0, default(Vector2), false, SpawnLane.Right);
		}
	}
}
