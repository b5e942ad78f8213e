/*
 * Defines public handlers that each ignore their string argument and make one effect spawn. Each
 * then passes a float and a private method to DelayedCallback or DelayedCallbackAlt. Every private
 * method makes a single SpawnShell, SpawnShellAt or SpawnShellAtPoint call with a fixed
 * CollisionType, flag and lane. No fields carry data from the handler to the shell method, so
 * shell arguments never depend on the triggering event. Several handlers hand over the same
 * private method, so editing one shell method changes every pattern that names it.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    /// <summary>
    /// Declares no fields. All arguments are literals written into each call.
    /// </summary>
    public class SkillTestAction : Action, IActionScript
    {
        /// <summary>
        /// Only StartPatternI hands this method to a scheduler.
        /// </summary>
        private void FireUnitShellLeft()
        {
            SpawnShellAt(0, 0, default(Vector2), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        private void FireHeroShellLeft()
        {
            SpawnShellAt(0, 1, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        public void StartOpeningSequence(string eventArgument)
        {
            SpawnEffectNode(1, 1, default(Vector2), true, SpawnLane.Left);
            // FireSecondUnitShellAtPoint is handed over only here. It and FireHeroShellAtPoint are
            // the only methods that use SpawnShellAtPoint.
            DelayedCallback(1415f, FireSecondUnitShellAtPoint);
        }

        private void FireUnitShell()
        {
            SpawnShell(0, 1, default(Vector2), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void StartMidSequence(string eventArgument)
        {
            SpawnEffectFromOthers(1, 0, default(Vector2), false, SpawnLane.Right);
            // StartMidSequence and StartLongSequence both pass FireHeroShellRight to
            // DelayedCallbackAlt, with 333f and 1940f respectively. The shell call is the same for
            // both; only the float and the preceding effect call differ.
            DelayedCallbackAlt(333f, FireHeroShellRight);
        }

        public void StartQuickSequence(string eventArgument)
        {
            SpawnEffectFromOthers(1, 0, default(Vector2), false, SpawnLane.Left);
            DelayedCallbackAlt(1607f, FireHeroShellRightFromStart);
        }

        public void StartLongSequence(string eventArgument)
        {
            SpawnEffectFromController(1, 0, default(Vector2), true, SpawnLane.Left);
            DelayedCallbackAlt(1940f, FireHeroShellRight);
        }

        private void FireSecondUnitShellLeft()
        {
            SpawnShellAt(1, 0, default(Vector2), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void StartPatternA(string eventArgument)
        {
            SpawnEffectFromOthers(0, 1, default(Vector2), false, SpawnLane.Left);
            DelayedCallback(567f, FireUnitShellRight);
        }

        public void StartPatternB(string eventArgument)
        {
            SpawnEffectAt(0, 1, default(Vector2), false, SpawnLane.Right);
            DelayedCallback(1696f, FireHeroShellAtPoint);
        }

        public void StartPatternC(string eventArgument)
        {
            SpawnEffect(1, 1, default(Vector2), false, SpawnLane.Left);
            DelayedCallback(1723f, FireHeroShellLeft);
        }

        public void StartPatternD(string eventArgument)
        {
            SpawnEffectOnController(0, 1, default(Vector2), true, SpawnLane.Left);
            DelayedCallback(1370f, FireHeroShellRightFromStart);
        }

        private void FireHeroShellAtPoint()
        {
            SpawnShellAtPoint(1, 0, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void StartPatternE(string eventArgument)
        {
            SpawnEffectNode(0, 1, default(Vector2), false, SpawnLane.Right);
            DelayedCallback(1605f, FireUnitShellRight);
        }

        private void FireHeroShellRight()
        {
            SpawnShellAt(0, 1, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        /// <summary>
        /// Differs from FireHeroShellRight only in the second integer, 0 here against 1 there.
        /// StartQuickSequence and StartPatternD schedule it.
        /// </summary>
        private void FireHeroShellRightFromStart()
        {
            SpawnShellAt(0, 0, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        private void FireSecondUnitShell()
        {
            SpawnShell(1, 1, default(Vector2), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void Begine(string eventArgument)
        {
            SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Right);
            // Begine passes 0.5f, the smallest float in this class; the other handlers pass values
            // from 54f to 1940f.
            DelayedCallback(0.5f, FireUnitShellRight);
        }

        public void StartPatternF(string eventArgument)
        {
            SpawnEffect(1, 1, default(Vector2), false, SpawnLane.Right);
            DelayedCallbackAlt(741f, FireUnitShell);
        }

        public void StartPatternG(string eventArgument)
        {
            SpawnEffectAt(0, 0, default(Vector2), false, SpawnLane.Left);
            // StartPatternB also schedules FireHeroShellAtPoint, but through DelayedCallback with
            // 1696f, whereas this handler uses DelayedCallbackAlt with 1650f.
            DelayedCallbackAlt(1650f, FireHeroShellAtPoint);
        }

        public void StartPatternH(string eventArgument)
        {
            SpawnEffectOnController(0, 1, default(Vector2), true, SpawnLane.Left);
            DelayedCallback(54f, FireUnitShellRight);
        }

        public void StartPatternI(string eventArgument)
        {
            SpawnEffectNode(0, 1, default(Vector2), true, SpawnLane.Right);
            DelayedCallbackAlt(1285f, FireUnitShellLeft);
        }

        public void StartPatternJ(string eventArgument)
        {
            SpawnEffectFromController(1, 0, default(Vector2), false, SpawnLane.Left);
            DelayedCallbackAlt(1171f, FireUnitShellRight);
        }

        /// <summary>
        /// Differs from FireSecondUnitShellLeft only in the flag, true here against false there.
        /// StartPatternK is its only scheduler.
        /// </summary>
        private void FireSecondArmedShellLeft()
        {
            SpawnShellAt(1, 0, default(Vector2), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void StartPatternK(string eventArgument)
        {
            SpawnEffect(0, 0, default(Vector2), true, SpawnLane.Right);
            DelayedCallback(1553f, FireSecondArmedShellLeft);
        }

        public void StartPatternL(string eventArgument)
        {
            SpawnEffectOnController(0, 0, default(Vector2), false, SpawnLane.Left);
            DelayedCallbackAlt(1125f, FireSecondUnitShell);
        }

        /// <summary>
        /// Scheduled by six handlers: StartPatternA, StartPatternE, Begine and StartPatternH
        /// through DelayedCallback, and StartPatternJ and StartPatternN through DelayedCallbackAlt.
        /// Changing these arguments affects all six.
        /// </summary>
        private void FireUnitShellRight()
        {
            SpawnShellAt(0, 0, default(Vector2), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void StartPatternM(string eventArgument)
        {
            SpawnEffectFromOthers(0, 1, default(Vector2), false, SpawnLane.Left);
            DelayedCallbackAlt(1673f, FireSecondUnitShellLeft);
        }

        private void FireSecondUnitShellAtPoint()
        {
            SpawnShellAtPoint(1, 0, default(Vector2), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void StartPatternN(string eventArgument)
        {
            SpawnEffectOnController(0, 1, default(Vector2), true, SpawnLane.Right);
            DelayedCallbackAlt(821f, FireUnitShellRight);
        }
    }
}
