/*
 * Exposes 27 public methods, each taking a string it never reads, that forward to six effect
 * helpers reached through Action. Each call passes two integers that are each 0 or 1, default for
 * the third parameter, a bool and a SpawnLane. Unlike the shell calls, these pass no
 * CollisionType. The name prefix matches the helper: Strike to SpawnEffectOnController, Dash to
 * SpawnEffectFromOthers, Leap to SpawnEffect, Sweep to SpawnEffectAt, Rush to
 * SpawnEffectFromController and Slide to SpawnEffectNode.
 */
using UnityEngine;
using Defense.LevelGame;

#pragma warning disable 0168

namespace Defense.Actions
{
    /// <summary>
    /// The class declares no fields, so nothing here links one call to another; any rule about call
    /// order would have to come from the helpers.
    /// </summary>
    public class Mob1_action2 : Action, IScriptedAction
    {
        public void Strike21(string argument) => SpawnEffectOnController(1, 0, default, false, SpawnLane.Left);
        public void Dash10(string argument) => SpawnEffectFromOthers(1, 0, default, true, SpawnLane.Left);
        public void Dash20(string argument) => SpawnEffectFromOthers(0, 1, default, false, SpawnLane.Right);
        public void Leap06(string argument) => SpawnEffect(0, 1, default, false, SpawnLane.Right);
        public void Leap12(string argument) => SpawnEffect(1, 0, default, false, SpawnLane.Right);
        public void Strike23(string argument) => SpawnEffectOnController(0, 0, default, true, SpawnLane.Right);
        public void Sweep05(string argument) => SpawnEffectAt(1, 1, default, true, SpawnLane.Left);
        public void Leap11(string argument) => SpawnEffect(0, 0, default, true, SpawnLane.Right);
        public void Strike14(string argument) => SpawnEffectOnController(0, 0, default, false, SpawnLane.Left);
        /// <summary>
        /// Begine goes to SpawnEffectFromOthers like the Dash methods but with (1, 0, false,
        /// Right), a set no Dash method uses.
        /// </summary>
        public void Begine(string argument) => SpawnEffectFromOthers(1, 0, default, false, SpawnLane.Right);
        public void Rush09(string argument) => SpawnEffectFromController(1, 0, default, true, SpawnLane.Right);
        public void Rush24(string argument) => SpawnEffectFromController(1, 0, default, false, SpawnLane.Right);
        public void Rush03(string argument) => SpawnEffectFromController(0, 0, default, true, SpawnLane.Left);
        public void Strike07(string argument) => SpawnEffectOnController(0, 1, default, true, SpawnLane.Right);
        public void Leap25(string argument) => SpawnEffect(1, 0, default, true, SpawnLane.Left);
        public void Sweep18(string argument) => SpawnEffectAt(0, 1, default, true, SpawnLane.Left);
        public void Dash08(string argument) => SpawnEffectFromOthers(1, 1, default, true, SpawnLane.Left);
        /// <summary>
        /// The three Slide methods all pass 0 first and false; they differ only in the second
        /// integer and the lane: (0, 1, Right), (0, 0, Right) and (0, 1, Left).
        /// </summary>
        public void Slide02(string argument) => SpawnEffectNode(0, 1, default, false, SpawnLane.Right);
        public void Strike13(string argument) => SpawnEffectOnController(1, 0, default, true, SpawnLane.Left);
        /// <summary>
        /// SendEventAlt calls SpawnEffectAt like the Sweep methods, with (1, 0, true, Right); no
        /// Sweep method passes this set, so it adds a fourth SpawnEffectAt variant.
        /// </summary>
        public void SendEventAlt(string argument) => SpawnEffectAt(1, 0, default, true, SpawnLane.Right);
        public void Slide27(string argument) => SpawnEffectNode(0, 0, default, false, SpawnLane.Right);
        public void Strike19(string argument) => SpawnEffectOnController(1, 0, default, false, SpawnLane.Right);
        public void Rush15(string argument) => SpawnEffectFromController(0, 0, default, false, SpawnLane.Right);
        public void Sweep22(string argument) => SpawnEffectAt(1, 1, default, false, SpawnLane.Right);
        public void Slide17(string argument) => SpawnEffectNode(0, 1, default, false, SpawnLane.Left);
        public void Dash01(string argument) => SpawnEffectFromOthers(1, 1, default, false, SpawnLane.Right);
        public void Dash26(string argument) => SpawnEffectFromOthers(0, 0, default, true, SpawnLane.Left);
    }
}
