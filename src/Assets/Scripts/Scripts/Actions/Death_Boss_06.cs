/*
 * An action script whose Begine ignores its string parameter and calls the inherited
 * SpawnEffectFromOthers with 6 as the first argument.
 */
using System;
using Defense.LevelGame;
using UnityEngine;
using Defense.Actions;

namespace Defense.Actions
{
    public class Death_Boss_06 : Defense.LevelGame.Action, IActionScript
    {
        public void Begine(string parameter) {
            SpawnEffectFromOthers(6, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
        }
    }
}
