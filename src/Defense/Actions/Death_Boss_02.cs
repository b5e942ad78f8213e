/*
 * Begine calls SpawnEmptyFromController with 0, then SpawnEffectFromOthers with 6, 0, a zero
 * vector, false and SpawnLane.Right.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Death_Boss_02 : Action, IActionScript
    {
        public void Begine(string eventName) 
        {
            SpawnEmptyFromController(0);
            SpawnEffectFromOthers(6, 0, new Vector2(0f, 0f), false, SpawnLane.Right);
        }
    }
}
