/*
 * Begine spawns a hero-colliding shell at zero offset, then calls GrantMask(0); the action string
 * goes unused.
 */
namespace Defense.Actions {
	using Defense.LevelGame;
	using UnityEngine;

	public class Boss_01_skill : Action, IScriptedAction {
		public void Begine(string action) {
			SpawnShellAt(0, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, false, SpawnLane.Right);
			GrantMask(0);
		}
	}
}
