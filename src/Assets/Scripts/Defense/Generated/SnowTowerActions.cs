/*
 * Two tower actions run through Begine: one plays a sound, spawns an effect and fires a leftward
 * shell on the right lane; the other plays a sound, then fires a random shell after a random
 * delay.
 */
using UnityEngine;

namespace Defense.Actions
{
	public class SnowMTowerHornBlow : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string eventArgument)
		{
			PlayAudioOneShot(0);
			Vector2 direction = new Vector2(-1f, 0);
			SpawnEffectFromOthers(1, 0, default(Vector2), false, Defense.LevelGame.SpawnLane.Right);
			Vector2 shellDirection = direction;
			SpawnShellAt(0, 0, shellDirection, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
	}
}
namespace Defense.Actions
{
	public class Tower2OnShell : Defense.LevelGame.Action, IActionScript
	{
		void tb()
		{
			FireRandomShell();
		}
		void FireRandomShell()
		{
			// Integer Range excludes the upper bound, so the index is 0, 1 or 2.
			int shellIndex = UnityEngine.Random.Range(0, 3);
			SpawnShellAt(shellIndex, 0, default(Vector2), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void Begine(string eventArgument)
		{
			PlayAudioOneShot(0);
			// Float Range includes both ends, so the delay is 0 to 0.2 seconds.
			float delay = UnityEngine.Random.Range(0, 0.2f);
			DelayedCallback(delay, tb);
		}
	}
}
