/*
 * Holds a set of public handlers. Each one ignores its string argument and makes exactly two
 * inherited calls in order. The first is a mask call (AddMaskOnItem, GrantMask or
 * AddMaskOnController with index 0 or 1). The second spawns an effect through one of six
 * SpawnEffect variants. Handlers differ only in which mask call and spawn variant they pick, and
 * in the two integers, the boolean flag and the SpawnLane they pass. Since nothing is stored
 * between calls, handlers can run in any order.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    /// <summary>
    /// Declares no fields, so handlers share no state. The mask and spawn methods they call are
    /// members reached through the Action base class.
    /// </summary>
    public class QaizEscapeSpiritRemainsAction : Action, IActionScript
    {
        /// <summary>
        /// eventArgument is accepted but never read here or in any other handler of this class, so
        /// the same calls happen whatever string arrives.
        /// </summary>
        public void MaskPatternA(string eventArgument)
        {
            // Every handler keeps this order, with the mask call first and the spawn call second.
            AddMaskOnItem(0);
            // default(Vector2) is the zero vector (0, 0). Every handler here passes it, so only
            // the integers, flag and lane vary between spawn calls.
            SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void MaskPatternB(string eventArgument)
        {
            AddMaskOnItem(0);
            SpawnEffect(0, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void MaskPatternC(string eventArgument)
        {
            GrantMask(0);
            SpawnEffect(1, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternD(string eventArgument)
        {
            GrantMask(0);
            SpawnEffectOnController(0, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void MaskPatternE(string eventArgument)
        {
            // GrantMask gets index 1 here. Of the ten GrantMask callers, only MaskPatternE,
            // MaskPatternF, MaskPatternK and MaskPatternU pass 1; the rest pass 0.
            GrantMask(1);
            SpawnEffectFromController(0, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void MaskPatternF(string eventArgument)
        {
            GrantMask(1);
            SpawnEffect(0, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternG(string eventArgument)
        {
            AddMaskOnController(0);
            SpawnEffectAt(0, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void MaskPatternH(string eventArgument)
        {
            // Differs from MaskPatternG in two ways: it uses AddMaskOnItem instead of
            // AddMaskOnController, and it passes true instead of false as the SpawnEffectAt flag.
            AddMaskOnItem(0);
            SpawnEffectAt(0, 1, default(Vector2), true, SpawnLane.Right);
        }

        public void MaskPatternI(string eventArgument)
        {
            AddMaskOnItem(0);
            SpawnEffectNode(1, 0, default(Vector2), false, SpawnLane.Left);
        }

        public void MaskPatternJ(string eventArgument)
        {
            AddMaskOnItem(1);
            SpawnEffectAt(1, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternK(string eventArgument)
        {
            GrantMask(1);
            SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Right);
        }

        public void MaskPatternL(string eventArgument)
        {
            AddMaskOnController(0);
            SpawnEffectFromController(1, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternM(string eventArgument)
        {
            AddMaskOnItem(0);
            SpawnEffect(1, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternN(string eventArgument)
        {
            AddMaskOnController(1);
            SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternO(string eventArgument)
        {
            AddMaskOnController(0);
            SpawnEffect(1, 1, default(Vector2), true, SpawnLane.Left);
        }

        /// <summary>
        /// MaskPatternM, MaskPatternO, MaskPatternP and MaskPatternV all make this same
        /// SpawnEffect(1, 1, zero, true, Left) call and differ only in their mask call.
        /// </summary>
        public void MaskPatternP(string eventArgument)
        {
            GrantMask(0);
            SpawnEffect(1, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternQ(string eventArgument)
        {
            GrantMask(0);
            SpawnEffectFromOthers(0, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternR(string eventArgument)
        {
            AddMaskOnItem(1);
            SpawnEffectNode(1, 0, default(Vector2), false, SpawnLane.Right);
        }

        public void MaskPatternS(string eventArgument)
        {
            AddMaskOnItem(0);
            SpawnEffectFromOthers(1, 1, default(Vector2), false, SpawnLane.Right);
        }

        /// <summary>
        /// Begine follows the same two-step shape as the MaskPattern handlers: GrantMask(0), then
        /// SpawnEffectFromOthers with both integers 0, flag true and the left lane. MaskPatternN
        /// makes the same spawn call after AddMaskOnController(1).
        /// </summary>
        public void Begine(string eventArgument)
        {
            GrantMask(0);
            SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternU(string eventArgument)
        {
            GrantMask(1);
            SpawnEffectFromOthers(1, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void MaskPatternV(string eventArgument)
        {
            AddMaskOnItem(1);
            SpawnEffect(1, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternW(string eventArgument)
        {
            AddMaskOnItem(0);
            SpawnEffectFromController(1, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void MaskPatternX(string eventArgument)
        {
            AddMaskOnController(0);
            SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternY(string eventArgument)
        {
            AddMaskOnController(0);
            SpawnEffectNode(1, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void MaskPatternZ(string eventArgument)
        {
            AddMaskOnController(1);
            SpawnEffectOnController(0, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternAA(string eventArgument)
        {
            GrantMask(0);
            SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternAB(string eventArgument)
        {
            AddMaskOnController(0);
            SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Right);
        }

        /// <summary>
        /// SendEvent sends nothing itself. It makes the same calls as MaskPatternG except that the
        /// SpawnEffectAt flag is true.
        /// </summary>
        public void SendEvent(string eventArgument)
        {
            AddMaskOnController(0);
            SpawnEffectAt(0, 1, default(Vector2), true, SpawnLane.Right);
        }

        public void MaskPatternAD(string eventArgument)
        {
            AddMaskOnItem(0);
            SpawnEffectFromController(0, 1, default(Vector2), true, SpawnLane.Left);
        }

        /// <summary>
        /// Makes the same two calls with the same arguments as MaskPatternJ, so editing one of them
        /// does not change the other.
        /// </summary>
        public void MaskPatternAE(string eventArgument)
        {
            AddMaskOnItem(1);
            SpawnEffectAt(1, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternAF(string eventArgument)
        {
            AddMaskOnController(0);
            SpawnEffectOnController(1, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void MaskPatternAG(string eventArgument)
        {
            AddMaskOnItem(1);
            SpawnEffectAt(0, 0, default(Vector2), true, SpawnLane.Left);
        }

        /// <summary>
        /// One of nine handlers in this class that pass SpawnLane.Right; the other twenty-five pass
        /// SpawnLane.Left.
        /// </summary>
        public void MaskPatternAH(string eventArgument)
        {
            AddMaskOnItem(1);
            SpawnEffectFromController(1, 0, default(Vector2), true, SpawnLane.Right);
        }
    }
}
