/*
 * Plays a timed meteor sequence: Begine immediately starts a light, two effects and a sound, then
 * queues a shell at 2.2 s, a camera flash and shake at 2.23 s, and a second shell at 2.4 s.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions {
    public class Meteor_create_01 : Action, IActionScript {
        #region IActionScript implementation

		public void Begine(string parameter) {
			CreateLightEffect(0.7f, 0.5f, 1f, 0.3f, new Color32(255, 52, 0, 0));
			SpawnEffectFromOthers(0, 0, new Vector2(0f, 0f), false, SpawnLane.Left);
			SpawnEffectFromOthers(1, 0, new Vector2(0f, 0f), true, SpawnLane.Right);
			PlayAudioOneShot(0);
			DelayedCallback(2.2f, SpawnMeteorShell);
			DelayedCallback(2.23f, FlashAndShake);
			DelayedCallback(2.4f, () => {
				// Spawns shell index 1, while SpawnMeteorShell spawned index 0 at 2.2 s; both use
				// the Right lane.
				SpawnShellAt(1, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
			});
		}
        #endregion

        private void FlashAndShake() {
            ShakeCamera(0.4f);
            CreateLightEffect(0.1f, 0f, 1.51f, 3f, new Color32(255, 254, 157, 1));
        }

        private void SpawnMeteorShell() {
            SpawnShellAt(0, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
        }
    }
}
