/*
 * Starts a preattack that schedules an effect on the left lane and then a hero-colliding shell on
 * the right.
 */
using System;
using Defense.LevelGame;
using UnityEngine;
namespace Defense.Actions
{
	public class BonesATowerPreattack : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string param)
		{
			base.DelayedCallback(0.1f, delegate
			{
				base.SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);
			});
			// Both delays are counted from the same Begine call, so the shell appears 0.2 after
			// the effect.
			base.DelayedCallback(0.3f, delegate
			{
				base.SpawnShellAt(0, 0, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Right);
			});
		}

		public BonesATowerPreattack()
		{
		}
	}
}
