/*
 * Action script whose Begine method, required by IActionScript, ignores its string parameter and
 * makes two spawn calls in fixed order. The first is an effect request and the second is a shell.
 * Both use the right lane and a zero offset.
 */
using Defense.LevelGame;
using UnityEngine;
using System;

namespace Defense.Actions
{
    public class C_warrior_skill : global::Defense.LevelGame.Action, IActionScript
    {
        public C_warrior_skill()
        {
        }
        public void Begine(string parameter)
        {
            SpawnEffectFromOthers((int)(1), (int)(0), ((global::UnityEngine.Vector2)(new global::UnityEngine.Vector2(0,0))), (bool)(false), (global::Defense.LevelGame.SpawnLane)(global::Defense.LevelGame.SpawnLane.Right));
            // The shell uses UnitCollision with no offset, unlike the wolf howl shell.
            SpawnShellAt((int)(0), (int)(0), ((global::UnityEngine.Vector2)(new global::UnityEngine.Vector2(0,0))), (global::Defense.LevelGame.CollisionType)(global::Defense.LevelGame.CollisionType.UnitCollision), (bool)(false), (global::Defense.LevelGame.SpawnLane)(global::Defense.LevelGame.SpawnLane.Right));
        }
    }
}
