/*
 * Maps each public method to a single inherited effect spawn. Each method makes one call to a
 * SpawnEffect variant with two indices, a zero Vector2 offset, a flag and a SpawnLane. No method
 * plays audio or sets a timer, and the class holds no fields, so the calls do not depend on one
 * another or on their order. Begine, SendEvent and SendEventAlt follow the same one-call shape as
 * the PlayGlow methods.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
    public class S_warrior_skill_glow : Defense.LevelGame.Action, IScriptedAction
    {
        /// <summary>
        /// First indices here range from 0 to 8, while S_archer_trap passes only 0 or 1 to the same
        /// effect helpers.
        /// </summary>
        public void PlayGlowShade(string startFrom)
        {
            SpawnEffectFromOthers(7, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void PlayGlowBurst(string startFrom)
        {
            SpawnEffectFromController(1, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void PlayGlowPulse(string startFrom)
        {
            SpawnEffectAt(1, 1, default(Vector2), true, SpawnLane.Right);
        }

        public void PlayGlowFlare(string startFrom)
        {
            SpawnEffectFromOthers(5, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void PlayGlowRing(string startFrom)
        {
            SpawnEffectFromOthers(6, 0, default(Vector2), false, SpawnLane.Right);
        }

        public void PlayGlowShield(string startFrom)
        {
            SpawnEffectFromOthers(5, 1, default(Vector2), false, SpawnLane.Left);
        }

        /// <summary>
        /// Differs from PlayGlowSurge only in lane (Left here, Right there) and from PlayGlowDrift
        /// only in the flag (true here, false there).
        /// </summary>
        public void PlayGlowSpark(string startFrom)
        {
            SpawnEffectOnController(1, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void PlayGlowHalo(string startFrom)
        {
            SpawnEffect(4, 1, default(Vector2), true, SpawnLane.Right);
        }

        public void PlayGlowCrest(string startFrom)
        {
            SpawnEffectAt(0, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void PlayGlowTrail(string startFrom)
        {
            SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void PlayGlowWave(string startFrom)
        {
            SpawnEffectAt(6, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void PlayGlowBeam(string startFrom)
        {
            SpawnEffectFromController(1, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void PlayGlowOrb(string startFrom)
        {
            SpawnEffectAt(2, 0, default(Vector2), false, SpawnLane.Right);
        }

        /// <summary>
        /// Empty, as in S_archer_trap; the class needs no per-instance setup.
        /// </summary>
        public S_warrior_skill_glow()
        {
        }

        public void PlayGlowSurge(string startFrom)
        {
            SpawnEffectOnController(1, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void PlayGlowPoint(string startFrom)
        {
            SpawnEffect(0, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void PlayGlowAura(string startFrom)
        {
            SpawnEffectFromController(0, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void PlayGlowVeil(string startFrom)
        {
            SpawnEffectAt(1, 0, default(Vector2), true, SpawnLane.Left);
        }

        /// <summary>
        /// Same call and arguments as PlayGlowShade except the first index, 8 instead of 7.
        /// </summary>
        public void PlayGlowRune(string startFrom)
        {
            SpawnEffectFromOthers(8, 1, default(Vector2), false, SpawnLane.Right);
        }

        /// <summary>
        /// Only spawns one effect, unlike S_archer_trap's Begine, which also plays audio and
        /// schedules a delayed shell spawn.
        /// </summary>
        public void Begine(string startFrom)
        {
            SpawnEffectFromOthers(2, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void PlayGlowEmber(string startFrom)
        {
            // Same method and indices as PlayGlowWisp, but with the flag set to true and the lane
            // set to Right.
            SpawnEffectNode(1, 1, default(Vector2), true, SpawnLane.Right);
        }

        public void PlayGlowNova(string startFrom)
        {
            SpawnEffectFromController(4, 0, default(Vector2), false, SpawnLane.Right);
        }

        /// <summary>
        /// PlayGlowMist, PlayGlowCore and PlayGlowRadiance all call SpawnEffect with indices 7 and
        /// 1. Mist differs from Core only in the flag, and Core differs from Radiance only in the
        /// lane.
        /// </summary>
        public void PlayGlowMist(string startFrom)
        {
            SpawnEffect(7, 1, default(Vector2), true, SpawnLane.Left);
        }

        public void PlayGlowGlint(string startFrom)
        {
            SpawnEffect(0, 0, default(Vector2), false, SpawnLane.Left);
        }

        public void PlayGlowFlash(string startFrom)
        {
            SpawnEffect(1, 0, default(Vector2), false, SpawnLane.Right);
        }

        public void PlayGlowDrift(string startFrom)
        {
            SpawnEffectOnController(1, 0, default(Vector2), false, SpawnLane.Left);
        }

        public void PlayGlowStreak(string startFrom)
        {
            SpawnEffect(4, 0, default(Vector2), false, SpawnLane.Right);
        }

        public void PlayGlowPhase(string startFrom)
        {
            SpawnEffectNode(5, 0, default(Vector2), true, SpawnLane.Right);
        }

        /// <summary>
        /// Makes one SpawnEffectNode call, as PlayGlowEmber and other methods here do; SendEventAlt
        /// uses SpawnEffectAt instead.
        /// </summary>
        public void SendEvent(string startFrom)
        {
            SpawnEffectNode(0, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void PlayGlowCore(string startFrom)
        {
            SpawnEffect(7, 1, default(Vector2), false, SpawnLane.Left);
        }

        public void SendEventAlt(string startFrom)
        {
            SpawnEffectAt(7, 0, default(Vector2), true, SpawnLane.Right);
        }

        public void PlayGlowHaze(string startFrom)
        {
            SpawnEffectNode(7, 1, default(Vector2), true, SpawnLane.Right);
        }

        /// <summary>
        /// Passes the same arguments as PlayGlowStreak but goes through SpawnEffectNode instead of
        /// SpawnEffect.
        /// </summary>
        public void PlayGlowLumen(string startFrom)
        {
            SpawnEffectNode(4, 0, default(Vector2), false, SpawnLane.Right);
        }

        public void PlayGlowWisp(string startFrom)
        {
            SpawnEffectNode(1, 1, default(Vector2), false, SpawnLane.Left);
        }

        /// <summary>
        /// Same call as PlayGlowEcho except the lane, Left here and Right there.
        /// </summary>
        public void PlayGlowSheen(string startFrom)
        {
            SpawnEffectFromController(3, 0, default(Vector2), true, SpawnLane.Left);
        }

        /// <summary>
        /// Same as PlayGlowHaze except the first index, 8 instead of 7.
        /// </summary>
        public void PlayGlowFringe(string startFrom)
        {
            SpawnEffectNode(8, 1, default(Vector2), true, SpawnLane.Right);
        }

        public void PlayGlowPrism(string startFrom)
        {
            SpawnEffectNode(2, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void PlayGlowDawn(string startFrom)
        {
            SpawnEffectOnController(5, 0, default(Vector2), true, SpawnLane.Left);
        }

        public void PlayGlowRadiance(string startFrom)
        {
            SpawnEffect(7, 1, default(Vector2), false, SpawnLane.Right);
        }

        public void PlayGlowEcho(string startFrom)
        {
            SpawnEffectFromController(3, 0, default(Vector2), true, SpawnLane.Right);
        }

        /// <summary>
        /// Differs from PlayGlowAura only in the second index, 0 here and 1 there.
        /// </summary>
        public void PlayGlowCinder(string startFrom)
        {
            SpawnEffectFromController(0, 0, default(Vector2), false, SpawnLane.Left);
        }
    }
}
