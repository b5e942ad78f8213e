/*
 * Spawns three unit-colliding shells in the right lane, stacked vertically at y offsets 0.5, 0 and
 * -0.5.
 */
namespace Defense.Actions
{
    using System;
    using Defense.LevelGame;
    using UnityEngine;

    public class Wand_02_shell_action: Defense.LevelGame.Action, IActionScript
    {
        public void Begine(String parameter)
        {
            // The outer two shells sit 0.2 back on x.
            Vector2 offset = new Vector2(-0.2f, 0.5f);
            SpawnShellAt(0, 0, offset, CollisionType.UnitCollision, false, SpawnLane.Right);
            // Vector2 is a struct, so the earlier call already holds its own copy of the offset.
            offset = new Vector2(0f, 0f);
            SpawnShellAt(0, 0, offset, CollisionType.UnitCollision, false, SpawnLane.Right);
            offset = new Vector2(-0.2f, -0.5f);
            SpawnShellAt(0, 0, offset, CollisionType.UnitCollision, false, SpawnLane.Right);
        }
    }
}
