/*
 * Begine ignores its parameter and calls the inherited SpawnEffectFromOthers with 0, 0, a zero
 * Vector2, false and SpawnLane.Right.
 */
using System;
using Defense.LevelGame;
using UnityEngine;
using Defense.Actions;

namespace Defense.Actions
{
    public class FX_Index_00 : Defense.LevelGame.Action, IActionScript
    {
        public void Begine(string parameter) {
            SpawnEffectFromOthers(0, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
        }
    }
}
