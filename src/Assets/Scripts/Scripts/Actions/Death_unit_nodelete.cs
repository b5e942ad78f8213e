/*
 * An action script whose Begine ignores its parameter and calls SpawnEffectFromOthers with 1
 * first, exactly as FX_Index_01 does.
 */
using System;
using Defense.LevelGame;
using UnityEngine;
using Defense.Actions;

namespace Defense.Actions
{
    public class Death_unit_nodelete : Defense.LevelGame.Action, IActionScript
    {
        public void Begine(string parameter) {
            SpawnEffectFromOthers(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
        }
    }
}
