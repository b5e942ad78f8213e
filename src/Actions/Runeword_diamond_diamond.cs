/*
 * In play mode only, sets badge 5 on the level controller, then spawns an effect with the flag
 * true.
 */
using System;
using UnityEngine;
using Telravo;
using Defense;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Runeword_diamond_diamond : LevelGame.Action, IScriptedAction
	{
		public void Begine(string parameter)
		{
			// Outside play mode the effect is skipped too.
			if (!Application.isPlaying)
			{
				return;
			}
			Singleton<LevelController>.Instance2.SetBadge(5);
			SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Left);
		}
	}
}
