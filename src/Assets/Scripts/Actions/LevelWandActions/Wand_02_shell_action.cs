namespace Defense.Actions
{
    using System;
    using Defense.LevelGame;
    using UnityEngine;

    public class Wand_02_shell_action: Defense.LevelGame.Action, IActionScript
    {
        public void Begine(String parameter)
        {
            Vector2 offset = new Vector2((float)-0.2, (float)0.5);
            Vector2 position = offset;
            SpawnShellAt(0, 0, position, CollisionType.UnitCollision, false, SpawnLane.Right);
            offset = new Vector2((float)0, (float)0);
            position = offset;
            SpawnShellAt(0, 0, position, CollisionType.UnitCollision, false, SpawnLane.Right);
            offset = new Vector2((float)-0.2, (float)-0.5);
            position = offset;
            SpawnShellAt(0, 0, position, CollisionType.UnitCollision, false, SpawnLane.Right);
        }
    }
}
