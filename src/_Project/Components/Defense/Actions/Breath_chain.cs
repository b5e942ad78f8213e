/*
 * Queues ten left-moving shells that collide with heroes, spaced 0.2 seconds apart.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Breath_chain : Action, IActionScript
    {
        public void Begine(string id)
        {
            // The delays run 0, 0.2, up to 1.8 seconds.
            for (int i = 0; i < 10; i += 1)
                DelayedCallback(0.2f * i, SpawnBreathShell);
        }

        private void SpawnBreathShell()
        {
            Vector2 v = new Vector2(-4f, 0f);
            SpawnShellAt(0, 0, v, CollisionType.HeroCollision, false, SpawnLane.Right);
        }
    }
}
