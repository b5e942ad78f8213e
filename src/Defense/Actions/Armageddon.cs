/*
 * Spawns three shells in a row, at x of 2, 4 and 6 with y zero, each with unit collision on the
 * right lane.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Armageddon : Action, IScriptedAction
    {
        public void Begine(string parameter)
        {
            // Positions are two units apart, and each call gets the same first two arguments and
            // flags.
            Vector2 vector = new Vector2(2f, 0f);
            Vector2 pos = vector;
            SpawnShellAt(0, 0, pos, CollisionType.UnitCollision, false, SpawnLane.Right);
            vector = new Vector2(4f, 0f);
            pos = vector;
            SpawnShellAt(0, 0, pos, CollisionType.UnitCollision, false, SpawnLane.Right);
            vector = new Vector2(6f, 0f);
            pos = vector;
            SpawnShellAt(0, 0, pos, CollisionType.UnitCollision, false, SpawnLane.Right);
        }
    }
}
