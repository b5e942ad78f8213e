/*
 * Plays audio clip 0, then queues a right-lane effect at 1.3 and a unit-colliding left-lane shell
 * at 1.5.
 */
using Defense.LevelGame;
using System;
using UnityEngine;

namespace Defense.Actions
{
	public class C_archer_skill : Defense.LevelGame.Action, IScriptedAction
	{
		public void Begine(String argument)
		{
			PlayAudioOneShot(0);
			DelayedCallback(1.3f, delegate
			{
				ts();
			});
			DelayedCallback(1.5f, delegate
			{
				SpawnShellAt(1, 0, default(UnityEngine.Vector2), CollisionType.UnitCollision, false, SpawnLane.Left);
			});
		}
		/// <summary>
		/// Called only from the 1.3 delayed callback in Begine.
		/// </summary>
		private void ts()
		{
			SpawnEffectFromOthers(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}
	}
}
