/*
 * Maps 36 public methods, each taking one string it never reads, onto three spawn helpers reached
 * through the Action base class: SpawnShellAt, SpawnShellAtPoint and SpawnShell. Every body is a
 * single call with fixed literals: two integers that are each 0 or 1, default for the third
 * parameter, a CollisionType, a bool and a SpawnLane. Methods differ only in those literals. The
 * name prefix matches the helper (Fire to SpawnShellAt, Launch to SpawnShellAtPoint, Pulse to
 * SpawnShell), and Hero or Unit matches the CollisionType; Begine and SendEventAlt fall outside
 * that pattern.
 */
using UnityEngine;
using Defense.LevelGame;

#pragma warning disable 0168

namespace Defense.Actions
{
    /// <summary>
    /// No body reads or passes on its string argument, so any value, null included, produces the
    /// same call.
    /// </summary>
    public class ManaWeaponShell : Action, IScriptedAction
    {
        /// <summary>
        /// FireHero30 and FireHero01 make the identical call (1, 1, HeroCollision, true, Right), so
        /// editing one leaves the other unchanged.
        /// </summary>
        public void FireHero30(string argument) => SpawnShellAt(1, 1, default, CollisionType.HeroCollision, true, SpawnLane.Right);
        public void FireHero01(string argument) => SpawnShellAt(1, 1, default, CollisionType.HeroCollision, true, SpawnLane.Right);
        /// <summary>
        /// FireUnit02, FireUnit11 and FireUnit19 all send (1, 0, UnitCollision, true, Left).
        /// </summary>
        public void FireUnit02(string argument) => SpawnShellAt(1, 0, default, CollisionType.UnitCollision, true, SpawnLane.Left);
        public void FireUnit28(string argument) => SpawnShellAt(0, 0, default, CollisionType.UnitCollision, false, SpawnLane.Right);
        public void FireHero03(string argument) => SpawnShellAt(0, 1, default, CollisionType.HeroCollision, true, SpawnLane.Left);
        public void FireUnit16(string argument) => SpawnShellAt(0, 1, default, CollisionType.UnitCollision, true, SpawnLane.Left);
        /// <summary>
        /// Begine makes the same SpawnShellAt call as FireUnit28 and FireUnit15: (0, 0,
        /// UnitCollision, false, Right).
        /// </summary>
        public void Begine(string argument) => SpawnShellAt(0, 0, default, CollisionType.UnitCollision, false, SpawnLane.Right);
        /// <summary>
        /// The default literal passes the default value of whatever type the helper's third
        /// parameter has, the same in every method here; LaunchHero13 and LaunchHero09 both send
        /// (0, 1, HeroCollision, false, Left).
        /// </summary>
        public void LaunchHero04(string argument) => SpawnShellAtPoint(0, 1, default, CollisionType.HeroCollision, true, SpawnLane.Right);
        public void LaunchHero13(string argument) => SpawnShellAtPoint(0, 1, default, CollisionType.HeroCollision, false, SpawnLane.Left);
        public void LaunchUnit23(string argument) => SpawnShellAtPoint(0, 0, default, CollisionType.UnitCollision, true, SpawnLane.Left);
        public void FireHero18(string argument) => SpawnShellAt(1, 0, default, CollisionType.HeroCollision, false, SpawnLane.Right);
        public void PulseHero07(string argument) => SpawnShell(0, 0, default, CollisionType.HeroCollision, false, SpawnLane.Right);
        public void PulseUnit26(string argument) => SpawnShell(0, 1, default, CollisionType.UnitCollision, false, SpawnLane.Right);
        public void PulseUnit20(string argument) => SpawnShell(1, 1, default, CollisionType.UnitCollision, true, SpawnLane.Left);
        public void FireUnit27(string argument) => SpawnShellAt(0, 1, default, CollisionType.UnitCollision, true, SpawnLane.Right);
        public void PulseHero10(string argument) => SpawnShell(0, 0, default, CollisionType.HeroCollision, true, SpawnLane.Right);
        public void LaunchUnit08(string argument) => SpawnShellAtPoint(1, 0, default, CollisionType.UnitCollision, true, SpawnLane.Right);
        public void FireUnit24(string argument) => SpawnShellAt(0, 0, default, CollisionType.UnitCollision, false, SpawnLane.Left);
        public void FireUnit11(string argument) => SpawnShellAt(1, 0, default, CollisionType.UnitCollision, true, SpawnLane.Left);
        public void PulseHero21(string argument) => SpawnShell(0, 1, default, CollisionType.HeroCollision, true, SpawnLane.Left);
        public void LaunchHero12(string argument) => SpawnShellAtPoint(0, 0, default, CollisionType.HeroCollision, false, SpawnLane.Right);
        /// <summary>
        /// PulseHero35 matches PulseHero17, and PulseHero21 matches PulseHero29, so there are fewer
        /// distinct SpawnShell calls than Pulse methods.
        /// </summary>
        public void PulseHero35(string argument) => SpawnShell(0, 0, default, CollisionType.HeroCollision, true, SpawnLane.Left);
        public void LaunchUnit14(string argument) => SpawnShellAtPoint(0, 1, default, CollisionType.UnitCollision, false, SpawnLane.Right);
        public void FireHero22(string argument) => SpawnShellAt(1, 1, default, CollisionType.HeroCollision, true, SpawnLane.Left);
        public void LaunchUnit33(string argument) => SpawnShellAtPoint(1, 1, default, CollisionType.UnitCollision, true, SpawnLane.Right);
        public void LaunchUnit36(string argument) => SpawnShellAtPoint(0, 0, default, CollisionType.UnitCollision, false, SpawnLane.Left);
        /// <summary>
        /// SendEventAlt uses SpawnShellAtPoint like the Launch methods but passes (1, 1,
        /// UnitCollision, false, Left), a combination no other method here uses.
        /// </summary>
        public void SendEventAlt(string argument) => SpawnShellAtPoint(1, 1, default, CollisionType.UnitCollision, false, SpawnLane.Left);
        public void FireHero34(string argument) => SpawnShellAt(0, 1, default, CollisionType.HeroCollision, true, SpawnLane.Left);
        public void PulseHero29(string argument) => SpawnShell(0, 1, default, CollisionType.HeroCollision, true, SpawnLane.Left);
        /// <summary>
        /// FireHero05 repeats FireHero22's call, and FireHero34 repeats FireHero03's.
        /// </summary>
        public void FireHero05(string argument) => SpawnShellAt(1, 1, default, CollisionType.HeroCollision, true, SpawnLane.Left);
        public void LaunchUnit06(string argument) => SpawnShellAtPoint(1, 0, default, CollisionType.UnitCollision, true, SpawnLane.Right);
        public void LaunchHero09(string argument) => SpawnShellAtPoint(0, 1, default, CollisionType.HeroCollision, false, SpawnLane.Left);
        public void FireUnit15(string argument) => SpawnShellAt(0, 0, default, CollisionType.UnitCollision, false, SpawnLane.Right);
        public void PulseHero17(string argument) => SpawnShell(0, 0, default, CollisionType.HeroCollision, true, SpawnLane.Left);
        public void FireUnit19(string argument) => SpawnShellAt(1, 0, default, CollisionType.UnitCollision, true, SpawnLane.Left);
        public void LaunchUnit25(string argument) => SpawnShellAtPoint(1, 0, default, CollisionType.UnitCollision, true, SpawnLane.Right);
    }
}
