/*
 * Queues a single left-lane effect, index 0, to spawn after a 0.9 delay once Begine runs.
 */
using Defense.LevelGame;
using System;
using UnityEngine;

namespace Defense.Actions
{
	public class C_archer_spot : Defense.LevelGame.Action, IScriptedAction
	{
		public void Begine(String argument)
		{
			DelayedCallback(0.9f, delegate
			{
				SpawnEffectFromOthers(0, 0, default(UnityEngine.Vector2), false, SpawnLane.Left);
			});
		}
	}
}
