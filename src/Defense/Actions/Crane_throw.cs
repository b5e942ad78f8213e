/*
 * Begine ignores its param and at once calls SpawnShellAt a single time, on the right lane with
 * hero collision, passing vector (-2, 4).
 */
using System;
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
    public class Crane_throw : Defense.LevelGame.Action, IScriptedAction
    {
        public Crane_throw()
        {
        }

        public void Begine(string param)
        {
            var d = new Vector2(-2, 4);
            SpawnShellAt(0, 0, d, CollisionType.HeroCollision, false, SpawnLane.Right);
        }
    }

}
