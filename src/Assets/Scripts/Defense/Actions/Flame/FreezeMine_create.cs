/*
 * Entry method passes two callbacks to the inherited DelayedCallback helper; the first calls
 * SpawnShellAt and SpawnEffectFromOthers on the right lane, the second calls SpawnShellAt alone.
 */
using UnityEngine;
using System;

namespace Defense.Actions
{
    public class FreezeMine_create : Defense.LevelGame.Action, IActionScript
    {
        public void Begine(string RawOptions)
        {
            // Both calls are made together here, so the 8.0 gap between these delay values (0.8
            // and 8.8) sets the spacing of the two steps.
            DelayedCallback(0.8f, SpawnFirstShell);
            DelayedCallback(8.8f, SpawnSecondShell);
        }//End action method

        private void SpawnFirstShell()
        {
            SpawnShellAt(0, 0, default(Vector2), Defense.LevelGame.CollisionType.AnyCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnEffectFromOthers(0, 0, default(Vector2), false, Defense.LevelGame.SpawnLane.Right);
        }//End action method

        private void SpawnSecondShell()
        {
            // Differs from the first shell call only in its leading argument (1 versus 0), and it
            // has no effect call.
            SpawnShellAt(1, 0, default(Vector2), Defense.LevelGame.CollisionType.AnyCollision, false, Defense.LevelGame.SpawnLane.Right);
        }//End action method

    }    

}//namespace
