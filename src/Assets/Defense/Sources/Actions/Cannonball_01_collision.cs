/*
 * Holds cannonball actions that each make one effect-spawning call inherited from Action, with
 * fixed arguments: two slot integers, a zero Vector2, a bool and a SpawnLane, and no collision
 * type. Names encode Piercing as true, Default as the Right lane, Alternate as Left, and SlotAB as
 * A then B. Names do not show which of the six helpers is called.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Cannonball_01_collision : Action, IActionScript
	{
		/// <summary>
		/// Same arguments as FireCannonballNormalDefaultSlot01, but it calls SpawnEffectFromOthers
		/// where that method calls SpawnEffectOnController; the helper is the only difference.
		/// </summary>
		public void FireCannonballNormalDefaultSlot01Two(string parameter)
		{
			SpawnEffectFromOthers(0, 1, new Vector2(0f, 0f), false, SpawnLane.Right);
		}
		public void FireCannonballNormalDefaultSlot10(string parameter)
		{
			SpawnEffectAt(1, 0, new Vector2(0f, 0f), false, SpawnLane.Right);
		}
		public void FireCannonballNormalAlternateSlot10(string parameter)
		{
			SpawnEffect(1, 0, new Vector2(0f, 0f), false, SpawnLane.Left);
		}
		public void FireCannonballNormalDefaultSlot11(string parameter)
		{
			SpawnEffectFromOthers(1, 1, new Vector2(0f, 0f), false, SpawnLane.Right);
		}
		public void FireCannonballPiercingAlternateSlot00(string parameter)
		{
			SpawnEffectNode(0, 0, new Vector2(0f, 0f), true, SpawnLane.Left);
		}
		/// <summary>
		/// Identical to FireCannonballNormalDefaultSlot00 further down: SpawnEffectFromOthers(0,
		/// 0), false, Right.
		/// </summary>
		public void Begine(string parameter)
		{
			SpawnEffectFromOthers(0, 0, new Vector2(0f, 0f), false, SpawnLane.Right);
		}
		public void FireCannonballNormalAlternateSlot11(string parameter)
		{
			SpawnEffectOnController(1, 1, new Vector2(0f, 0f), false, SpawnLane.Left);
		}
		/// <summary>
		/// Differs from FireCannonballNormalDefaultSlot11 only in calling SpawnEffectFromController
		/// instead of SpawnEffectFromOthers.
		/// </summary>
		public void FireCannonballNormalDefaultSlot11Two(string parameter)
		{
			SpawnEffectFromController(1, 1, new Vector2(0f, 0f), false, SpawnLane.Right);
		}
		public void FireCannonballPiercingDefaultSlot10(string parameter)
		{
			SpawnEffectFromController(1, 0, new Vector2(0f, 0f), true, SpawnLane.Right);
		}
		public void FireCannonballNormalDefaultSlot01(string parameter)
		{
			SpawnEffectOnController(0, 1, new Vector2(0f, 0f), false, SpawnLane.Right);
		}
		public void FireCannonballNormalAlternateSlot00(string parameter)
		{
			SpawnEffectOnController(0, 0, new Vector2(0f, 0f), false, SpawnLane.Left);
		}
		public void FireCannonballPiercingAlternateSlot01(string parameter)
		{
			SpawnEffectNode(0, 1, new Vector2(0f, 0f), true, SpawnLane.Left);
		}
		/// <summary>
		/// Adds no setup beyond the implicit Action base constructor.
		/// </summary>
		public Cannonball_01_collision(){
			

		}
		public void FireCannonballNormalDefaultSlot00(string parameter)
		{
			SpawnEffectFromOthers(0, 0, new Vector2(0f, 0f), false, SpawnLane.Right);
		}
		public void FireCannonballPiercingDefaultSlot00(string parameter)
		{
			SpawnEffectAt(0, 0, new Vector2(0f, 0f), true, SpawnLane.Right);
		}
		public void FireCannonballPiercingDefaultSlot01(string parameter)
		{
			SpawnEffect(0, 1, new Vector2(0f, 0f), true, SpawnLane.Right);
		}
	}
}
