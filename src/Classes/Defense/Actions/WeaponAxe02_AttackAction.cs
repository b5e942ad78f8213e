/*
 * Provides the same kind of entry points as the warrior impact class: each public method ignores
 * its string argument and makes one call to an inherited spawn helper. Every call passes
 * default(Vector2), which is the zero vector (0, 0), so methods differ only in the helper chosen,
 * the two 0-or-1 integers, the bool and the SpawnLane. As a result several methods issue identical
 * calls, and the numeric suffixes in the names are not tied to any of those arguments. The class
 * declares no fields, so no state passes between calls.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    /// <summary>
    /// Derives from Action, through which the Spawn helpers resolve; each member is a public void
    /// method with one unread string parameter.
    /// </summary>
    public class WeaponAxe02_AttackAction : Action, IActionScript
    {
        public void TriggerAxeAttack16(string _)
        {
            // default(Vector2) evaluates to (0, 0), the same point passed by every method below.
            SpawnEffectFromController(1, 0, default(Vector2), false, SpawnLane.Right);
        }

        public void TriggerAxeAttack43(string _)
        {
            SpawnEffectFromOthers(1, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack03(string _)
        {
            SpawnEffectOnController(0, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void TriggerAxeAttack11(string _)
        {
            SpawnEffectAt(1, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void TriggerAxeAttack25(string _)
        {
            SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void TriggerAxeAttack14(string _)
        {
            SpawnEffectAt(0, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void TriggerAxeAttack07(string _)
        {
            // Issues exactly the same call as TriggerAxeAttack22, so changing one leaves the
            // other's behaviour as it was.
            SpawnEffectNode(1, 0, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack10(string _)
        {
            SpawnEffectOnController(0, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void TriggerAxeAttack09(string _)
        {
            // Same call as TriggerAxeAttack21: SpawnEffectNode with (0, 0), true and the Right
            // lane.
            SpawnEffectNode(0, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void TriggerAxeAttack42(string _)
        {
            // Identical to TriggerAxeAttack18 and TriggerAxeAttack29: SpawnEffectOnController with
            // (1, 1), false and the Left lane.
            SpawnEffectOnController(1, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack31(string _)
        {
            // Matches TriggerAxeAttack20 exactly; TriggerAxeAttack33 and TriggerAxeAttack36 use
            // the same helper and integers but pass true and the Left lane.
            SpawnEffectFromController(0, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void TriggerAxeAttack22(string _)
        {
            SpawnEffectNode(1, 0, default(Vector2), false, SpawnLane.Left);
        }

        public void Begine(string _)
        {
            // Makes the same call as TriggerAxeAttack02 and as the Begine methods of the other two
            // action classes, except that the warrior impact version passes (-0.5, 2) instead of
            // (0, 0).
            SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void TriggerAxeAttack30(string _)
        {
            SpawnEffectAt(0, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void TriggerAxeAttack18(string _)
        {
            SpawnEffectOnController(1, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack01(string _)
        {
            // TriggerAxeAttack13 and TriggerAxeAttack38 repeat this exact call, SpawnEffectAt with
            // (1, 1), false and the Right lane.
            SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void TriggerAxeAttack19(string _)
        {
            SpawnEffectFromController(0, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void TriggerAxeAttack20(string _)
        {
            SpawnEffectFromController(0, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void TriggerAxeAttack02(string _)
        {
            SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void TriggerAxeAttack04(string _)
        {
            SpawnEffectFromController(1, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void TriggerAxeAttack05(string _)
        {
            SpawnEffectFromOthers(1, 0, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack06(string _)
        {
            SpawnEffectFromOthers(0, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void TriggerAxeAttack08(string _)
        {
            SpawnEffectOnController(1, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void TriggerAxeAttack12(string _)
        {
            // One of only two SpawnEffect calls in this class; the other, TriggerAxeAttack34,
            // passes (0, 0), true and the Left lane.
            SpawnEffect(0, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack13(string _)
        {
            SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void TriggerAxeAttack15(string _)
        {
            SpawnEffectFromOthers(0, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack17(string _)
        {
            SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack21(string _)
        {
            SpawnEffectNode(0, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void TriggerAxeAttack23(string _)
        {
            SpawnEffectOnController(0, 0, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack24(string _)
        {
            SpawnEffectFromController(1, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void TriggerAxeAttack26(string _)
        {
            SpawnEffectFromController(0, 0, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack27(string _)
        {
            SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack28(string _)
        {
            SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void TriggerAxeAttack29(string _)
        {
            SpawnEffectOnController(1, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack32(string _)
        {
            SpawnEffectFromOthers(1, 0, default(Vector2), false, SpawnLane.Right);
        }

        public void TriggerAxeAttack33(string _)
        {
            SpawnEffectFromController(0, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void TriggerAxeAttack34(string _)
        {
            SpawnEffect(0, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void TriggerAxeAttack35(string _)
        {
            SpawnEffectNode(1, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack36(string _)
        {
            SpawnEffectFromController(0, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void SendEventAlt(string _)
        {
            // Despite the different name it follows the same pattern as the TriggerAxeAttack
            // methods, and no other method here repeats its arguments: SpawnEffectAt with (0, 0),
            // false and the Right lane.
            SpawnEffectAt(0, 0, default(Vector2), false, SpawnLane.Right);
        }

        public void TriggerAxeAttack38(string _)
        {
            SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void TriggerAxeAttack39(string _)
        {
            SpawnEffectNode(0, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void TriggerAxeAttack40(string _)
        {
            SpawnEffectFromController(0, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void TriggerAxeAttack41(string _)
        {
            SpawnEffectOnController(1, 1, default(Vector2), true, SpawnLane.Right);
        }

        public void TriggerAxeAttack44(string _)
        {
            // Differs from TriggerAxeAttack33 only in the lane, Right here versus Left there.
            SpawnEffectFromController(0, 1, default(Vector2), true, SpawnLane.Right);
        }
    }
}
