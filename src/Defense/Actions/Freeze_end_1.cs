/*
 * Each public method makes exactly one effect-spawn call at new Vector2(), the zero vector, with
 * no audio and nothing handed to a delayed callback. The methods differ only in which spawn helper
 * they call and in its two integers, flag and lane.
 */
using JetBrains.Annotations;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    /// <summary>
    /// The same JetBrains attribute as on Freeze_4_create keeps code analysis from reporting these
    /// methods as unused.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers | ImplicitUseTargetFlags.WithInheritors)]
    public class Freeze_end_1 : Action, IScriptedAction
    {
        #region Public Methods

        public void EndCanyonFreeze(string data)
        {
            SpawnEffectFromOthers(0, 0, new Vector2(), false, SpawnLane.Right);
        }

        public void EndCornerFreeze(string data)
        {
            SpawnEffectNode(1, 1, new Vector2(), true, SpawnLane.Left);
        }

        /// <summary>
        /// Makes the same SpawnEffectFromOthers call as Freeze_4_create.Begine, whose (0, 0) equals
        /// the zero vector, but stops there.
        /// </summary>
        public void Begine(string data)
        {
            SpawnEffectFromOthers(1, 0, new Vector2(), false, SpawnLane.Right);
        }

        public void EndHarborFreeze(string data)
        {
            SpawnEffectAt(0, 1, new Vector2(), false, SpawnLane.Right);
        }

        public void EndHeroFreeze(string data)
        {
            SpawnEffectNode(1, 1, new Vector2(), true, SpawnLane.Right);
        }

        public void EndPlazaFreeze(string data)
        {
            SpawnEffectAt(1, 1, new Vector2(), true, SpawnLane.Right);
        }

        public void EndBridgeFreeze(string data)
        {
            SpawnEffectOnController(1, 0, new Vector2(), true, SpawnLane.Left);
        }

        public void EndCenterFreeze(string data)
        {
            SpawnEffectFromOthers(1, 1, new Vector2(), true, SpawnLane.Right);
        }

        public void EndFrontFreeze(string data)
        {
            SpawnEffectFromController(1, 0, new Vector2(), true, SpawnLane.Right);
        }

        /// <summary>
        /// Identical to EndCenterFreeze except that the flag is false.
        /// </summary>
        public void EndUnitFreezeForest(string data)
        {
            SpawnEffectFromOthers(1, 1, new Vector2(), false, SpawnLane.Right);
        }

        public void EndFarFreeze(string data)
        {
            SpawnEffectAt(1, 1, new Vector2(), true, SpawnLane.Left);
        }

        /// <summary>
        /// Same helper and arguments as Begine here, but on the left lane instead of the right.
        /// </summary>
        public void EndRampFreeze(string data)
        {
            SpawnEffectFromOthers(1, 0, new Vector2(), false, SpawnLane.Left);
        }

        #endregion
    }
}
