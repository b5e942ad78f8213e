/*
 * Runs an ice rune: a shell that collides with units is spawned on the right lane, then an effect.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Rune_ice : Action, IActionScript
    {
        public void Begine(string parameters)
        {
            Vector2 spawnPoint = new Vector2(2, 0);
            SpawnShellAt(0, 0, spawnPoint, CollisionType.UnitCollision, false, SpawnLane.Right);
            // The effect sits 0.6 units above the shell's spawn point.
            Vector2 targetPoint = new Vector2(2, 0.6f);
            SpawnEffectFromOthers(0, 0, targetPoint, false, SpawnLane.Right);
        }
    }
}
