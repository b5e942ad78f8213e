/*
 * Fires one shell of random type on the right lane after a random delay of up to 0.2 seconds.
 */
using Defense.LevelGame;
using System;
using UnityEngine;
namespace Defense.Actions
{
	public class FireATowerAttack : global::Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string parameter)
		{
			float num = UnityEngine.Random.Range(0f, 0.2f);
			base.DelayedCallback(num, new System.Action(this.StartAttack));
		}
		private void StartAttack()
		{
			this.FireRandomShell();
		}
		private void FireRandomShell()
		{
			// Integer Random.Range excludes its upper bound, giving type 0, 1 or 2.
			int attackType = UnityEngine.Random.Range(0, 3);
			this.SpawnShellAt(attackType, 0, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Right);
		}
	}
}
