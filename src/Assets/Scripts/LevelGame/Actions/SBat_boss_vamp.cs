/*
 * Begine ignores its reason, calls Heal with 100, then spawns an effect from others on the right
 * lane.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class SBat_boss_vamp : Action, IActionScript
    {
        public void Begine(string reason)
        {
            base.Heal(100f);
            base.SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Right);
        }
    }
}
