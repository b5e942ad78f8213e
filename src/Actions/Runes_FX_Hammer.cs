/*
 * Ignores its parameter; spawns an effect on the left lane, then shakes the camera.
 */
using System;
using UnityEngine;
using Defense;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Runes_FX_Hammer : LevelGame.Action, IScriptedAction
	{
		public void Begine(string parameter)
		{
			SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);
			ShakeCamera(0.2f);
		}
	}
}
