/*
 * Seven public methods, each discarding its string argument and making one inherited spawn call at
 * default(Vector2), the point (0, 0); the class holds no state.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Weapon_shining_01 : Action, IActionScript
    {
        public void PlayShineEffect04(string _)
        {
            SpawnEffectFromOthers(1, 0, default(Vector2), false, SpawnLane.Right);
        }

        public void PlayShineEffect06(string _)
        {
            SpawnEffectOnController(0, 0, default(Vector2), false, SpawnLane.Right);
        }

        public void PlayShineEffect01(string _)
        {
            SpawnEffectNode(0, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void PlayShineEffect02(string _)
        {
            SpawnEffectFromOthers(0, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void PlayShineEffect03(string _)
        {
            SpawnEffectAt(0, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void PlayShineEffect05(string _)
        {
            // The only method in this class that uses plain SpawnEffect.
            SpawnEffect(1, 0, default(Vector2), true, SpawnLane.Left);
        }

        /// <summary>
        /// Identical to the Begine call in the axe attack class: SpawnEffectFromOthers with (0, 0),
        /// true and the Right lane.
        /// </summary>
        public void Begine(string _)
        {
            SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Right);
        }

    }
}
