/*
 * Begine ignores its param and hands ty to DelayedCallback with a 0.3 delay, so the right-lane,
 * hero-collision SpawnShellAt call runs later rather than at once.
 */
using System;
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
    public class Forest_crane_trow : Defense.LevelGame.Action, IScriptedAction
    {
        public Forest_crane_trow()
        {
        }

        private void ty()
        {
            // Zero y component, unlike the (-2, 4) passed by Crane_throw.
            var d = new Vector2(-8, 0);
            SpawnShellAt(0, 0, d, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Begine(string param)
        {
            DelayedCallback(.3f, ty);
        }
    }
}
