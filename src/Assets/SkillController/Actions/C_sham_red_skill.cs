/*
 * Each public method makes two inherited calls on this Action subclass, which implements
 * IActionScript. First it spawns a shell through SpawnShell, SpawnShellAt or SpawnShellAtPoint,
 * given two 0-or-1 numbers, a zero Vector2, HeroCollision or UnitCollision, a flag and a lane.
 * Then it spawns an effect through one of the same SpawnEffect variants that C_sham_green_skill
 * uses. No method reads its string argument, and there are no fields, so results depend only on
 * the literals and the base class. The shell and effect lanes are chosen separately and can
 * differ.
 */
using Defense.LevelGame;
using System;
namespace Defense.Actions
{
	using Defense;
	using Defense.LevelGame;
	using UnityEngine;

	public class C_sham_red_skill : Action, IActionScript
	{
		/// <summary>
		/// Here the shell goes to the right lane while the effect goes to the left. If the shell
		/// call throws, the effect call is skipped.
		/// </summary>
		public void SendEventAlt(string eventParam)
		{
			SpawnShell(1, 1, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnEffectOnController(3, 1, default(Vector2), true, SpawnLane.Left);
		}

		public void RaidRedCamp(string eventParam)
		{
			// RaidRedCamp also splits lanes, in the opposite direction: the shell goes left and
			// the effect goes right.
			SpawnShell(1, 0, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Left);
			SpawnEffectNode(5, 1, default(Vector2), false, SpawnLane.Right);
		}

		public void FortifyRedWall(string eventParam)
		{
			// FortifyRedWall and BurstRedOrb pass the same SpawnShell arguments (0, 0, zero
			// offset, UnitCollision, true, Right). They diverge only in the effect call.
			SpawnShell(0, 0, default(Vector2), CollisionType.UnitCollision, true, SpawnLane.Right);
			SpawnEffectAt(5, 1, default(Vector2), true, SpawnLane.Right);
		}

		public void ScorchRedPath(string eventParam)
		{
			SpawnShellAt(1, 0, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Left);
			SpawnEffectFromOthers(7, 1, default(Vector2), false, SpawnLane.Left);
		}

		public void EmpowerRedUnits(string eventParam)
		{
			SpawnShellAt(0, 1, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnEffectOnController(6, 1, default(Vector2), true, SpawnLane.Right);
		}

		public void GuardRedGate(string eventParam)
		{
			// GuardRedGate and BrandRedCrest share SpawnShell(0, 0, zero offset, HeroCollision,
			// false, Right). Their effects use different helpers and lanes.
			SpawnShell(0, 0, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnEffectFromController(5, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void FlingRedRocks(string eventParam)
		{
			// FlingRedRocks and SmiteRedFoes make the same SpawnEffectNode(4, 0, zero offset,
			// true, Right) call. Their shells differ: 1 with HeroCollision here, 0 with
			// UnitCollision in SmiteRedFoes.
			SpawnShellAtPoint(1, 0, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Right);
			SpawnEffectNode(4, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void WitherRedVines(string eventParam)
		{
			SpawnShellAtPoint(0, 0, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnEffectOnController(5, 0, default(Vector2), true, SpawnLane.Left);
		}

		/// <summary>
		/// SendEvent shares its name with a method in C_sham_green_skill, but this one spawns a
		/// shell. Its effect uses number 5 with 1 and true on the left lane.
		/// </summary>
		public void SendEvent(string eventParam)
		{
			SpawnShellAtPoint(1, 1, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Right);
			SpawnEffectFromController(5, 1, default(Vector2), true, SpawnLane.Left);
		}

		public void SmiteRedFoes(string eventParam)
		{
			SpawnShellAtPoint(0, 0, default(Vector2), CollisionType.UnitCollision, true, SpawnLane.Right);
			SpawnEffectNode(4, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void ArmorRedBand(string eventParam)
		{
			// ArmorRedBand and HexRedSigil pass identical SpawnShellAtPoint arguments (1, 0, zero
			// offset, HeroCollision, true, Left). Only their effect calls differ.
			SpawnShellAtPoint(1, 0, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnEffectNode(6, 1, default(Vector2), false, SpawnLane.Right);
		}

		public void InciteRedRage(string eventParam)
		{
			// InciteRedRage and RecoilRedSpring share SpawnShell(1, 0, zero offset, HeroCollision,
			// true, Left). Their effect calls differ in helper, numbers, flag and lane.
			SpawnShell(1, 0, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnEffectFromOthers(2, 0, default(Vector2), true, SpawnLane.Left);
		}

		public void CrumbleRedStone(string eventParam)
		{
			SpawnShellAt(0, 0, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnEffectFromController(3, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void RouseRedHorde(string eventParam)
		{
			// RouseRedHorde is the one SpawnShell caller passing 1, 1 with UnitCollision. The
			// others that pass 1, 1 use HeroCollision.
			SpawnShell(1, 1, default(Vector2), CollisionType.UnitCollision, true, SpawnLane.Left);
			SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void HexRedSigil(string eventParam)
		{
			SpawnShellAtPoint(1, 0, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnEffectFromController(2, 1, default(Vector2), false, SpawnLane.Right);
		}

		public void EruptRedVent(string eventParam)
		{
			SpawnShellAt(0, 1, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Left);
			SpawnEffect(0, 1, default(Vector2), true, SpawnLane.Left);
		}

		public void Begine(string eventParam)
		{
			// Begine is kept as spelled. C_sham_green_skill has a method of the same name that
			// spawns no shell.
			SpawnShellAt(0, 0, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnEffectFromOthers(5, 0, default(Vector2), false, SpawnLane.Right);
		}

		public void DrainRedEssence(string eventParam)
		{
			// DrainRedEssence repeats SmiteRedFoes's shell call (0, 0, zero offset, UnitCollision,
			// true, Right). It then uses SpawnEffectFromController with 1, 0 and false instead of
			// a node effect.
			SpawnShellAtPoint(0, 0, default(Vector2), CollisionType.UnitCollision, true, SpawnLane.Right);
			SpawnEffectFromController(1, 0, default(Vector2), false, SpawnLane.Right);
		}

		public void TaintRedSoil(string eventParam)
		{
			SpawnShell(0, 1, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Right);
			SpawnEffectFromController(7, 0, default(Vector2), true, SpawnLane.Left);
		}

		public void ClaimRedBeacon(string eventParam)
		{
			// ClaimRedBeacon and IgniteRedFuel share SpawnShell(1, 1, zero offset, HeroCollision,
			// false, Left). SendEventAlt passes the same shell values except for the right lane.
			SpawnShell(1, 1, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Left);
			SpawnEffectNode(8, 1, default(Vector2), true, SpawnLane.Right);
		}

		public void MarkRedTarget(string eventParam)
		{
			SpawnShellAt(1, 1, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Left);
			SpawnEffect(6, 0, default(Vector2), false, SpawnLane.Left);
		}

		public void FrenzyRedMob(string eventParam)
		{
			SpawnShell(1, 0, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Right);
			SpawnEffectFromController(4, 0, default(Vector2), false, SpawnLane.Left);
		}

		public void IgniteRedFuel(string eventParam)
		{
			SpawnShell(1, 1, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Left);
			SpawnEffectFromController(0, 0, default(Vector2), false, SpawnLane.Left);
		}

		public void VexRedRiders(string eventParam)
		{
			SpawnShellAt(1, 0, default(Vector2), CollisionType.UnitCollision, true, SpawnLane.Left);
			SpawnEffect(8, 1, default(Vector2), false, SpawnLane.Left);
		}

		public void CallRedGuard(string eventParam)
		{
			// CallRedGuard and FlareRedDrone are the only SpawnShellAtPoint callers passing false.
			// The other seven pass true.
			SpawnShellAtPoint(0, 1, default(Vector2), CollisionType.UnitCollision, false, SpawnLane.Left);
			SpawnEffectFromController(1, 1, default(Vector2), true, SpawnLane.Left);
		}

		public void BrandRedCrest(string eventParam)
		{
			SpawnShell(0, 0, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnEffectAt(4, 0, default(Vector2), true, SpawnLane.Left);
		}

		public void TormentRedSoul(string eventParam)
		{
			// TormentRedSoul and TrapRedSpike share SpawnShellAt(1, 0, zero offset, UnitCollision,
			// false, Right). Their effects differ: OnController with 4, 1 here, and At with 0, 0
			// there.
			SpawnShellAt(1, 0, default(Vector2), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnEffectOnController(4, 1, default(Vector2), false, SpawnLane.Left);
		}

		public void RecoilRedSpring(string eventParam)
		{
			SpawnShell(1, 0, default(Vector2), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnEffect(8, 1, default(Vector2), false, SpawnLane.Right);
		}

		public void TrapRedSpike(string eventParam)
		{
			SpawnShellAt(1, 0, default(Vector2), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnEffectAt(0, 0, default(Vector2), false, SpawnLane.Left);
		}

		public void BurstRedOrb(string eventParam)
		{
			SpawnShell(0, 0, default(Vector2), CollisionType.UnitCollision, true, SpawnLane.Right);
			SpawnEffectFromOthers(2, 1, default(Vector2), false, SpawnLane.Left);
		}

		public void FlareRedDrone(string eventParam)
		{
			// FlareRedDrone's effect uses SpawnEffectFromOthers with 7, like ScorchRedPath, but
			// passes 0 and true where ScorchRedPath passes 1 and false. Both put the effect on the
			// left lane.
			SpawnShellAtPoint(0, 1, default(Vector2), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnEffectFromOthers(7, 0, default(Vector2), true, SpawnLane.Left);
		}
	}
}
