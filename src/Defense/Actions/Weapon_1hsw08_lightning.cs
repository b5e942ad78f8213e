/*
 * Rolls a chance when the action begins and may spawn a shell at a fixed offset on the left lane;
 * the passed value is ignored.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Weapon_1hsw08_lightning : Action, IActionScript
    {
        public void Begine(string value)
        {
            float random = Random.Range(0f, 1f);
            // Float value 0 acts as a percentage: 25 becomes 0.25, so a roll below 0.25 spawns the
            // shell.
            if (random < GetFloatValue(0) * 0.01f)
            {
                Vector2 position = new Vector2(2.4f, -0.5f);
                SpawnShellAt(0, 0, position, CollisionType.UnitCollision, false, SpawnLane.Left);
            }
        }
    }
}
