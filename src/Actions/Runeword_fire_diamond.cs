/*
 * Ignores its parameter; spawns an effect on the left lane with the flag true, then calls
 * SpawnEmptyFromController.
 */
using System;
using UnityEngine;
using Defense;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Runeword_fire_diamond : LevelGame.Action, IScriptedAction
	{
		public void Begine(string parameter)
		{
			SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Left);
			SpawnEmptyFromController(0);
		}
	}
}
