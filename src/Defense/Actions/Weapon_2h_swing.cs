/*
 * Same as the impact action but at a zero offset: begin calls SpawnEffectFromOthers on the right
 * lane and ignores the value.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Weapon_2h_swing : Action, IActionScript
    {
        public void Begine(string value)
        {
            SpawnEffectFromOthers(0, 0, new Vector2(), false, SpawnLane.Right);
        }
    }
}
