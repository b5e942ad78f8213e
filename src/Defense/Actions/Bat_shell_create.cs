/*
 * Begine spawns an effect and plays sound 0, then passes tm to DelayedCallback with 1.2, which
 * later spawns a hero-colliding shell.
 */
namespace Defense.Actions {
	using Defense.LevelGame;
	using UnityEngine;

	public class Bat_shell_create : Action, IScriptedAction {

		private void tm() {
			SpawnShellAt(0, 0, new Vector2(-3f, 1.5f), CollisionType.HeroCollision, false, SpawnLane.Right);
		}

		public void Begine(string action) {
			SpawnEffectFromOthers(0, 0, new Vector2(0f, 0f), false, SpawnLane.Right);
			PlayAudioOneShot(0);
			DelayedCallback(1.2f, tm);
		}
	}
}
