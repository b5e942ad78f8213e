/*
 * Boss skill that plays an opening effect and sound, then schedules three strikes at random
 * negative x positions, each ending in a camera shake and a shell that collides with heroes.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Boss_02_skill : Action, IActionScript
	{
		public void Begine(string arg)
		{
			SpawnEffectFromOthers(5, 0, Vector2.zero, false, SpawnLane.Right);
			PlayAudioOneShot(0);
			int x = Random.Range(-5, -3);
			// Integer Random.Range excludes the max, so lane is 2 or 3, and it is later used as
			// the effect index.
			int lane = Random.Range(2, 4);
			LaunchAttack(new Vector2(x, 0f), lane);
			x = Random.Range(-6, -10);
			lane = Random.Range(2, 4);
			LaunchAttack(new Vector2(x, 0f), lane);
			x = Random.Range(-11, -15);
			lane = Random.Range(2, 4);
			LaunchAttack(new Vector2(x, 0f), lane);
		}
		private void LaunchAttack(Vector2 position, int lane)
		{
			// Delays count from this call, and all three calls are made at once, so the strikes
			// run in parallel.
			DelayedCallback(3f, delegate
			{
				SpawnEffectFromOthers(1, 0, Vector2.zero, false, SpawnLane.Right);
				SpawnEffectFromOthers(0, 0, position, false, SpawnLane.Right);
				PlayAudioOneShot(1);
			});
			DelayedCallback(6.7f, delegate
			{
				SpawnEffectFromOthers(lane, 0, position, false, SpawnLane.Right);
			});
			DelayedCallback(7f, delegate
			{
				ShakeCamera(0.4f);
				SpawnShellAt(0, 0, position, CollisionType.HeroCollision, false, SpawnLane.Right);
			});
		}
	}
}
