/*
 * Each public method makes two inherited calls in sequence on this Action subclass, which also
 * implements IActionScript. First comes a SpawnEmpty variant given a single 0 or 1. Second comes a
 * SpawnEffect variant given an effect number from 0 to 8, another 0 or 1, a zero Vector2, a flag
 * and a lane. No method reads its string argument, and the class keeps no fields, so each method's
 * outcome comes only from its literals and the base class.
 */
using Defense.LevelGame;
using System;
namespace Defense.Actions
{
	using Defense;
	using Defense.LevelGame;
	using UnityEngine;

	public class C_sham_green_skill : Action, IActionScript
	{
		/// <summary>
		/// Any string, null or empty included, gives the same calls, because eventParam is never
		/// read here or in any other method of this class.
		/// </summary>
		public void StrikeGreenLane(string eventParam)
		{
			// The two calls have no check between them, so if this first call throws, the effect
			// call below is never reached; this holds for every method in both classes.
			SpawnEmptyFromController(1);
			// default(Vector2) is (0, 0), so no offset is passed. Effect number 7 with true also
			// appears in ShieldGreenFront and ShatterGreenIce, but there it goes through
			// SpawnEffectNode on the left lane rather than SpawnEffect on the right.
			SpawnEffect(7, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void HealGreenRow(string eventParam)
		{
			SpawnEmptyFromController(1);
			// HealGreenRow and PierceGreenWall pass identical SpawnEffectAt arguments (8, 0, zero
			// offset, true, Left). They differ only in the first call: SpawnEmptyFromController(1)
			// here, SpawnEmptyEffect(1) there.
			SpawnEffectAt(8, 0, default(Vector2), true, SpawnLane.Left);
		}

		public void SummonGreenWolf(string eventParam)
		{
			SpawnEmptyFromSkill(0);
			SpawnEffectFromController(1, 0, default(Vector2), true, SpawnLane.Left);
		}

		/// <summary>
		/// C_sham_red_skill also declares SendEvent, with different calls, so a change to one does
		/// not carry over to the other.
		/// </summary>
		public void SendEvent(string eventParam)
		{
			SpawnEmpty(0);
			SpawnEffectFromOthers(5, 0, default(Vector2), true, SpawnLane.Left);
		}

		public void ShieldGreenFront(string eventParam)
		{
			SpawnEmptyFromController(1);
			SpawnEffectNode(7, 0, default(Vector2), true, SpawnLane.Left);
		}

		public void RallyGreenRanks(string eventParam)
		{
			SpawnEmptyFromController(1);
			// The effect arguments (2, 1, zero offset, true) recur in SurgeGreenTide and
			// TangleGreenRoots. Each copy is a separate literal, so keeping them in step means
			// editing all three.
			SpawnEffectFromOthers(2, 1, default(Vector2), true, SpawnLane.Right);
		}

		public void SlowGreenFoes(string eventParam)
		{
			SpawnEmptyEffect(0);
			// SlowGreenFoes and AnchorGreenHero make the same two calls with the same numbers and
			// lane. They differ only in the flag, which is true here and false there.
			SpawnEffect(3, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void PushGreenLine(string eventParam)
		{
			SpawnEmptyFromController(1);
			// PushGreenLine, ReapGreenHarvest and VolleyGreenArrows pass false to SpawnEffectNode.
			// ShieldGreenFront, HasteGreenUnits and ShatterGreenIce pass true.
			SpawnEffectNode(0, 0, default(Vector2), false, SpawnLane.Left);
		}

		public void ChargeGreenGuard(string eventParam)
		{
			SpawnEmptyEffect(0);
			SpawnEffectFromController(3, 1, default(Vector2), false, SpawnLane.Left);
		}

		public void PoisonGreenArea(string eventParam)
		{
			SpawnEmpty(1);
			SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Left);
		}

		public void HasteGreenUnits(string eventParam)
		{
			SpawnEmptyFromController(0);
			SpawnEffectNode(2, 0, default(Vector2), true, SpawnLane.Left);
		}

		/// <summary>
		/// The name SendEventAlt also exists in C_sham_red_skill, where the method spawns a shell
		/// first instead of using a SpawnEmpty variant.
		/// </summary>
		public void SendEventAlt(string eventParam)
		{
			SpawnEmptyFromItem(1);
			SpawnEffectOnController(5, 0, default(Vector2), false, SpawnLane.Right);
		}

		public void RootGreenEnemies(string eventParam)
		{
			SpawnEmptyFromSkill(0);
			SpawnEffectAt(8, 0, default(Vector2), false, SpawnLane.Left);
		}

		public void MendGreenAlly(string eventParam)
		{
			SpawnEmptyFromController(0);
			SpawnEffectFromOthers(8, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void ScatterGreenSpores(string eventParam)
		{
			SpawnEmpty(1);
			SpawnEffectFromOthers(3, 1, default(Vector2), true, SpawnLane.Right);
		}

		public void PierceGreenWall(string eventParam)
		{
			SpawnEmptyEffect(1);
			SpawnEffectAt(8, 0, default(Vector2), true, SpawnLane.Left);
		}

		public void CallGreenReinforcements(string eventParam)
		{
			SpawnEmpty(1);
			SpawnEffectFromController(1, 1, default(Vector2), false, SpawnLane.Left);
		}

		public void DrainGreenEnergy(string eventParam)
		{
			SpawnEmptyFromSkill(0);
			// DrainGreenEnergy and RootGreenEnemies both start with SpawnEmptyFromSkill(0) and use
			// effect 8 with false. They differ in effect helper and lane: OnController on the
			// right here, At on the left there.
			SpawnEffectOnController(8, 0, default(Vector2), false, SpawnLane.Right);
		}

		public void StunGreenLine(string eventParam)
		{
			SpawnEmpty(0);
			SpawnEffectAt(5, 0, default(Vector2), false, SpawnLane.Right);
		}

		public void LeapGreenStrike(string eventParam)
		{
			SpawnEmptyFromItem(0);
			SpawnEffectAt(6, 1, default(Vector2), true, SpawnLane.Left);
		}

		public void VeilGreenSquad(string eventParam)
		{
			SpawnEmptyFromSkill(0);
			SpawnEffectAt(1, 1, default(Vector2), true, SpawnLane.Right);
		}

		public void SpreadGreenVines(string eventParam)
		{
			SpawnEmptyFromItem(1);
			SpawnEffectFromController(5, 1, default(Vector2), false, SpawnLane.Right);
		}

		public void ChillGreenZone(string eventParam)
		{
			SpawnEmptyFromItem(0);
			SpawnEffectOnController(2, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void GrowGreenBarrier(string eventParam)
		{
			SpawnEmptyFromItem(1);
			SpawnEffectFromController(6, 0, default(Vector2), false, SpawnLane.Right);
		}

		public void ThornGreenBurst(string eventParam)
		{
			SpawnEmptyFromSkill(0);
			SpawnEffect(4, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void WhirlGreenBlades(string eventParam)
		{
			SpawnEmptyEffect(1);
			SpawnEffectAt(5, 1, default(Vector2), true, SpawnLane.Left);
		}

		public void EchoGreenPulse(string eventParam)
		{
			SpawnEmptyEffect(0);
			SpawnEffectFromOthers(6, 1, default(Vector2), true, SpawnLane.Right);
		}

		public void CloakGreenCamp(string eventParam)
		{
			SpawnEmpty(1);
			SpawnEffectAt(8, 1, default(Vector2), true, SpawnLane.Right);
		}

		public void FlareGreenBeacon(string eventParam)
		{
			SpawnEmptyFromController(1);
			// FlareGreenBeacon and VeilGreenSquad share SpawnEffectAt(1, 1, zero offset, true,
			// Right) and differ only in the first call. PoisonGreenArea uses the same effect
			// numbers but with false and the left lane.
			SpawnEffectAt(1, 1, default(Vector2), true, SpawnLane.Right);
		}

		public void SurgeGreenTide(string eventParam)
		{
			SpawnEmptyFromItem(1);
			SpawnEffectFromOthers(2, 1, default(Vector2), true, SpawnLane.Right);
		}

		public void QuakeGreenGround(string eventParam)
		{
			SpawnEmpty(0);
			SpawnEffectOnController(7, 0, default(Vector2), false, SpawnLane.Left);
		}

		public void TangleGreenRoots(string eventParam)
		{
			SpawnEmpty(0);
			SpawnEffectFromOthers(2, 1, default(Vector2), true, SpawnLane.Left);
		}

		/// <summary>
		/// Begine is kept as spelled. C_sham_red_skill has a method of the same name with its own
		/// calls.
		/// </summary>
		public void Begine(string eventParam)
		{
			SpawnEmptyFromController(0);
			SpawnEffectFromOthers(4, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void ErodeGreenPath(string eventParam)
		{
			SpawnEmpty(0);
			SpawnEffectFromOthers(1, 1, default(Vector2), false, SpawnLane.Right);
		}

		public void AnchorGreenHero(string eventParam)
		{
			SpawnEmptyEffect(0);
			SpawnEffect(3, 0, default(Vector2), false, SpawnLane.Right);
		}

		public void ShatterGreenIce(string eventParam)
		{
			SpawnEmptyFromItem(0);
			SpawnEffectNode(7, 0, default(Vector2), true, SpawnLane.Left);
		}

		public void ConjureGreenOrb(string eventParam)
		{
			SpawnEmptyFromSkill(1);
			SpawnEffectFromController(8, 1, default(Vector2), true, SpawnLane.Left);
		}

		public void BlessGreenCamp(string eventParam)
		{
			SpawnEmptyEffect(1);
			SpawnEffectFromOthers(7, 0, default(Vector2), true, SpawnLane.Left);
		}

		public void ReapGreenHarvest(string eventParam)
		{
			SpawnEmpty(1);
			SpawnEffectNode(2, 0, default(Vector2), false, SpawnLane.Right);
		}

		public void SnareGreenTrap(string eventParam)
		{
			SpawnEmptyEffect(0);
			SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Left);
		}

		public void SproutGreenSeed(string eventParam)
		{
			SpawnEmptyFromSkill(0);
			SpawnEffectAt(0, 0, default(Vector2), true, SpawnLane.Right);
		}

		public void VolleyGreenArrows(string eventParam)
		{
			SpawnEmptyFromSkill(1);
			SpawnEffectNode(1, 0, default(Vector2), false, SpawnLane.Right);
		}

		/// <summary>
		/// Like every method here, CleanseGreenTaint returns nothing and has no branch. Its effect
		/// comes from SpawnEffectFromController with 8, 0 and false on the left lane, the same
		/// numbers ConjureGreenOrb passes with 1 and true.
		/// </summary>
		public void CleanseGreenTaint(string eventParam)
		{
			SpawnEmptyFromItem(0);
			SpawnEffectFromController(8, 0, default(Vector2), false, SpawnLane.Left);
		}
	}
}
