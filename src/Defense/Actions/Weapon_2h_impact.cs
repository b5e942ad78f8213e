/*
 * When the action begins, calls SpawnEffectFromOthers with indices 0, 0 at offset (0, 1) on the
 * right lane, ignoring the passed value.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Weapon_2h_impact : Action, IActionScript
    {
        public void Begine(string value)
        {
            Vector2 position = new Vector2(0f, 1f);
            SpawnEffectFromOthers(0, 0, position, false, SpawnLane.Right);
        }
    }
}
