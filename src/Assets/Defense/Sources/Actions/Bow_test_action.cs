/*
 * Holds bow actions that each fire one shell through a spawn helper inherited from Action, with
 * every argument fixed in the code. Three helpers are used: SpawnShell, SpawnShellAtPoint and
 * SpawnShellAt. Each call passes two slot integers, a zero Vector2, a CollisionType, a bool and a
 * SpawnLane. Names encode those arguments: ReleaseArrow, ReleaseVolley and DrawBow pick the
 * helper, Hero or Unit picks the collision type, Piercing passes true and Normal false, Default
 * means the Right lane and Alternate the Left, and SlotAB passes A then B.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	/// <summary>
	/// Every public method takes one string and returns nothing, so all share one signature. The
	/// class has no fields, so calls can come in any order, and each method makes exactly one
	/// helper call.
	/// </summary>
	public class Bow_test_action : Action, IActionScript
	{
		/// <summary>
		/// Same arguments as ReleaseVolleyHeroPiercingDefaultSlot01 below: (0, 1), zero offset,
		/// HeroCollision, true, Right. The two are separate copies, so a change to one does not
		/// reach the other.
		/// </summary>
		public void ReleaseVolleyHeroPiercingDefaultSlot012(string parameter)
		{
			SpawnShellAtPoint(0, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		public void ReleaseArrowUnitNormalAlternateSlot01(string parameter)
		{
			// Slot01 maps to (0, 1) in argument order, so the Slot10 methods pass (1, 0); swapping
			// the integers changes which slot combination is fired.
			SpawnShell(0, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		public void ReleaseArrowHeroNormalAlternateSlot10(string parameter)
		{
			SpawnShell(1, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, false, SpawnLane.Left);
		}
		public void ReleaseArrowHeroNormalAlternateSlot00(string parameter)
		{
			SpawnShell(0, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, false, SpawnLane.Left);
		}
		public void ReleaseArrowUnitNormalAlternateSlot10(string parameter)
		{
			SpawnShell(1, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		public void ReleaseVolleyUnitNormalDefaultSlot00(string parameter)
		{
			SpawnShellAtPoint(0, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		public void ReleaseVolleyUnitNormalAlternateSlot01(string parameter)
		{
			SpawnShellAtPoint(0, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		public void ReleaseVolleyHeroNormalDefaultSlot01(string parameter)
		{
			SpawnShellAtPoint(0, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, false, SpawnLane.Right);
		}
		/// <summary>
		/// Makes the identical call to DrawBowHeroPiercingAlternateSlot01 further down,
		/// SpawnShellAt(0, 1, …, HeroCollision, true, Left).
		/// </summary>
		public void DrawBowHeroPiercingAlternateSlot01Two(string parameter)
		{
			SpawnShellAt(0, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Left);
		}
		public void DrawBowUnitNormalAlternateSlot01(string parameter)
		{
			SpawnShellAt(0, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		public void ReleaseArrowUnitNormalDefaultSlot00(string parameter)
		{
			SpawnShell(0, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		public void ReleaseVolleyHeroPiercingDefaultSlot01(string parameter)
		{
			SpawnShellAtPoint(0, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		/// <summary>
		/// Whatever its name, this fires a shell exactly as ReleaseVolleyUnitNormalDefaultSlot00
		/// does: SpawnShellAtPoint(0, 0), UnitCollision, false, Right.
		/// </summary>
		public void SendEvent(string parameter)
		{
			SpawnShellAtPoint(0, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		public void DrawBowUnitPiercingAlternateSlot01(string parameter)
		{
			SpawnShellAt(0, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, true, SpawnLane.Left);
		}
		public void ReleaseVolleyUnitPiercingDefaultSlot10(string parameter)
		{
			SpawnShellAtPoint(1, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		public void ReleaseVolleyHeroPiercingAlternateSlot10(string parameter)
		{
			SpawnShellAtPoint(1, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Left);
		}
		public void ReleaseArrowHeroPiercingAlternateSlot00(string parameter)
		{
			SpawnShell(0, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Left);
		}
		public void ReleaseVolleyUnitNormalAlternateSlot11(string parameter)
		{
			SpawnShellAtPoint(1, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		public void DrawBowHeroPiercingDefaultSlot01(string parameter)
		{
			SpawnShellAt(0, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		/// <summary>
		/// Fires SpawnShellAt(0, 0) with UnitCollision, false and Right, which under the naming
		/// scheme would be DrawBowUnitNormalDefaultSlot00.
		/// </summary>
		public void Begine(string parameter)
		{
			SpawnShellAt(0, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		/// <summary>
		/// Same call as ReleaseArrowHeroPiercingDefaultSlot10 near the end of the class.
		/// </summary>
		public void ReleaseArrowHeroPiercingDefaultSlot10Two(string parameter)
		{
			SpawnShell(1, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		public void ReleaseArrowHeroPiercingDefaultSlot00(string parameter)
		{
			SpawnShell(0, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		public void ReleaseVolleyUnitPiercingAlternateSlot11(string parameter)
		{
			SpawnShellAtPoint(1, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, true, SpawnLane.Left);
		}
		public void ReleaseArrowHeroPiercingAlternateSlot01(string parameter)
		{
			SpawnShell(0, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Left);
		}
		public void DrawBowUnitNormalDefaultSlot10(string parameter)
		{
			SpawnShellAt(1, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		/// <summary>
		/// Adds no setup, so constructing the class runs only the implicit Action base constructor;
		/// anything the spawn helpers rely on has to come from the base.
		/// </summary>
		public Bow_test_action(){
			

		}
		public void ReleaseVolleyHeroNormalAlternateSlot11(string parameter)
		{
			SpawnShellAtPoint(1, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, false, SpawnLane.Left);
		}
		public void ReleaseArrowUnitNormalAlternateSlot00(string parameter)
		{
			SpawnShell(0, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		public void ReleaseArrowHeroPiercingAlternateSlot11(string parameter)
		{
			SpawnShell(1, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Left);
		}
		public void ReleaseVolleyHeroNormalDefaultSlot00(string parameter)
		{
			SpawnShellAtPoint(0, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, false, SpawnLane.Right);
		}
		/// <summary>
		/// Differs from DrawBowHeroPiercingDefaultSlot11 below only in the bool, which is false
		/// here and true there.
		/// </summary>
		public void DrawBowHeroNormalDefaultSlot11(string parameter)
		{
			SpawnShellAt(1, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, false, SpawnLane.Right);
		}
		public void DrawBowHeroPiercingDefaultSlot11(string parameter)
		{
			SpawnShellAt(1, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		public void DrawBowHeroPiercingAlternateSlot01(string parameter)
		{
			SpawnShellAt(0, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Left);
		}
		public void ReleaseVolleyHeroPiercingDefaultSlot10(string parameter)
		{
			SpawnShellAtPoint(1, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		public void DrawBowUnitNormalDefaultSlot11(string parameter)
		{
			SpawnShellAt(1, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		public void DrawBowUnitPiercingDefaultSlot01(string parameter)
		{
			SpawnShellAt(0, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		public void DrawBowUnitNormalAlternateSlot11(string parameter)
		{
			SpawnShellAt(1, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		public void DrawBowHeroPiercingAlternateSlot00(string parameter)
		{
			SpawnShellAt(0, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Left);
		}
		public void ReleaseArrowUnitPiercingAlternateSlot11(string parameter)
		{
			SpawnShell(1, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, true, SpawnLane.Left);
		}
		/// <summary>
		/// Spawns like a ReleaseArrow call with slot (1, 1), HeroCollision, true and the Right
		/// lane. No other method in this class fires that set.
		/// </summary>
		public void SendEventAlt(string parameter)
		{
			SpawnShell(1, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		public void ReleaseArrowHeroPiercingDefaultSlot10(string parameter)
		{
			SpawnShell(1, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		/// <summary>
		/// Differs from ReleaseVolleyUnitNormalDefaultSlot00 only in the slot integers, which are
		/// (1, 0) here and (0, 0) there.
		/// </summary>
		public void ReleaseVolleyUnitNormalDefaultSlot10(string parameter)
		{
			SpawnShellAtPoint(1, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
	}
}
