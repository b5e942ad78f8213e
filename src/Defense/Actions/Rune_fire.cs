/*
 * Begine spawns one unit-colliding shell on the right lane, then an effect via
 * SpawnEffectFromOthers on the left lane.
 */
using UnityEngine;
using Defense.LevelGame;
namespace Defense.Actions {
    public class Rune_fire : Action , IActionScript{
        public Rune_fire() {
            
        }
        public void Begine(string parameter) {
            Vector2 position = new Vector2(0f, 1.5f);
            SpawnShellAt(0, 0, position, CollisionType.UnitCollision, false, SpawnLane.Right);
            int i = 0;
            int linkDataId = 0;
            // Reset to the zero vector, so the left-lane effect is placed at (0, 0).
            position = new Vector2();
            SpawnEffectFromOthers(i, linkDataId, position, true, SpawnLane.Left);
        }
    }
}
