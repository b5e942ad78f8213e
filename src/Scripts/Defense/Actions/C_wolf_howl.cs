/*
 * Action script whose Begine method ignores its parameter and spawns one shell on the right lane.
 * The shell is shifted by a fixed offset and uses AnyCollision.
 */
using Defense.LevelGame;
using UnityEngine;
using System;

namespace Defense.Actions
{
    public class C_wolf_howl : global::Defense.LevelGame.Action, IActionScript
    {
        public C_wolf_howl()
        {
        }
        public void Begine(string parameter)
        {
            // Shifts the spawn point 0.4 units toward negative x and leaves y unchanged.
            UnityEngine.Vector2 offset = new global::UnityEngine.Vector2(-0.4f,0f);
            SpawnShellAt((int)(0), (int)(0), ((global::UnityEngine.Vector2)offset), (global::Defense.LevelGame.CollisionType)(global::Defense.LevelGame.CollisionType.AnyCollision), (bool)(false), (global::Defense.LevelGame.SpawnLane)(global::Defense.LevelGame.SpawnLane.Right));
        }
    }
}
