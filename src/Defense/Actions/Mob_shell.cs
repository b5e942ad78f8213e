/*
 * Begine ignores its reason and spawns a shell that collides with heroes on the right lane.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Mob_shell : Action, IActionScript
    {
        public void Begine(string reason)
        {
            Vector2 vector;
            // The spawn position is fixed at x = -3, y = 2.
            vector = new Vector2(-3f, 2f);
            Vector2 pos = vector;
            base.SpawnShellAt(0, 0, pos, CollisionType.HeroCollision, false, SpawnLane.Right);
        }
    }
}
