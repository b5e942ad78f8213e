/*
 * Maps each named handler to one fixed call into an inherited effect-spawning helper, so a given
 * handler always makes the same spawn request. Every handler takes a string id and makes exactly
 * one call. It picks one of six helpers and passes two integers, a Vector2 offset, a flag and a
 * SpawnLane, all as literals. The class declares no fields, so its handlers share no state here
 * and can be triggered in any order.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	/// <summary>
	/// Handlers differ only in which helper they call and in their literal arguments, so editing
	/// one leaves the others unchanged.
	/// </summary>
	public class Jelly_blood_impact : Action, IActionScript
	{
		public void Begine(string friendlyId)
		{
			// Begine is the only handler here with a small offset, (0, 1.5); every other handler
			// passes at least one coordinate of 100 or more.
			SpawnEffectFromOthers(2, 0, new Vector2(0f, 1.5f), true, SpawnLane.Right);
		}

		public void JellyImpact15(string friendlyId)
		{
			SpawnEffectFromOthers(8, 1, new Vector2(1575f, 1059f), false, SpawnLane.Left);
		}

		public void JellyImpact4(string friendlyId)
		{
			SpawnEffectOnController(7, 1, new Vector2(1003f, 515f), false, SpawnLane.Right);
		}

		public void JellyImpact17(string friendlyId)
		{
			SpawnEffectAt(5, 1, new Vector2(1926f, 1228f), true, SpawnLane.Left);
		}

		public void JellyImpact19(string friendlyId)
		{
			SpawnEffectOnController(4, 0, new Vector2(1182f, 1732f), true, SpawnLane.Right);
		}

		public void JellyImpact5(string friendlyId)
		{
			SpawnEffectFromOthers(7, 1, new Vector2(1259f, 1443f), true, SpawnLane.Left);
		}

		public void JellyImpact9(string friendlyId)
		{
			SpawnEffectFromOthers(6, 1, new Vector2(105f, 1910f), true, SpawnLane.Right);
		}

		public void JellyImpact12(string friendlyId)
		{
			SpawnEffectFromOthers(2, 1, new Vector2(591f, 1737f), false, SpawnLane.Left);
		}

		public void JellyImpact2(string friendlyId)
		{
			SpawnEffectAt(5, 0, new Vector2(995f, 1665f), false, SpawnLane.Right);
		}

		public void JellyImpact1(string friendlyId)
		{
			SpawnEffectAt(6, 0, new Vector2(1360f, 145f), false, SpawnLane.Left);
		}

		public void JellyImpact8(string friendlyId)
		{
			SpawnEffectFromOthers(7, 1, new Vector2(233f, 86f), false, SpawnLane.Left);
		}

		public void JellyImpact13(string friendlyId)
		{
			SpawnEffectFromOthers(0, 0, new Vector2(128f, 437f), true, SpawnLane.Right);
		}

		public void JellyImpact6(string friendlyId)
		{
			// JellyImpact6 is the only caller of SpawnEffectNode in this class, and JellyImpact16
			// is the only caller of SpawnEffect; the rest use the other four helpers.
			SpawnEffectNode(4, 0, new Vector2(1059f, 694f), false, SpawnLane.Right);
		}

		public void JellyImpact11(string friendlyId)
		{
			SpawnEffectFromController(7, 1, new Vector2(425f, 306f), false, SpawnLane.Right);
		}

		public void JellyImpact14(string friendlyId)
		{
			SpawnEffectFromOthers(2, 1, new Vector2(1732f, 30f), false, SpawnLane.Left);
		}

		public void JellyImpact20(string friendlyId)
		{
			SpawnEffectOnController(4, 0, new Vector2(1347f, 847f), true, SpawnLane.Right);
		}

		public void JellyImpact7(string friendlyId)
		{
			SpawnEffectOnController(1, 1, new Vector2(1550f, 838f), true, SpawnLane.Right);
		}

		public void JellyImpact18(string friendlyId)
		{
			SpawnEffectFromController(1, 0, new Vector2(1802f, 484f), false, SpawnLane.Right);
		}

		public void JellyImpact16(string friendlyId)
		{
			SpawnEffect(4, 0, new Vector2(1311f, 1100f), false, SpawnLane.Left);
		}

		public void JellyImpact21(string friendlyId)
		{
			SpawnEffectAt(4, 1, new Vector2(380f, 1437f), false, SpawnLane.Left);
		}

		public void JellyImpact3(string friendlyId)
		{
			SpawnEffectFromOthers(0, 0, new Vector2(1998f, 794f), true, SpawnLane.Left);
		}
	}
}
