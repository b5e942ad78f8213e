/*
 * Begine spawns a left-lane shell and a reddish light unless the previous call came at most 0.8
 * seconds earlier.
 */
using UnityEngine;

namespace Defense.Actions {
	public class C_sham_green_empty
		: Defense.LevelGame.Action, IActionScript {
		private float lastTriggerTime;
		public void	Begine (
			string eventName) {
			if (UnityEngine.Time.time - lastTriggerTime > 0.8f) {
				SpawnShellAt (0, 0, new Vector2 (0f, 0f), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
				CreateLightEffect (0.1f, 0.1f, 0.1f, 1f, new Color32(255, 100, 100, 1));
			}
			// Set even on skipped calls, so calls at 0.5 and 1.0 seconds both skip, and calls
			// under 0.8 seconds apart never fire.
			lastTriggerTime = UnityEngine.Time.time;
		}
	}
}
