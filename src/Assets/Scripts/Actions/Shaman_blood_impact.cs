/*
 * Routes each named handler to one inherited spawn helper with fixed literal arguments. Every
 * handler passes a zero Vector2 offset, so only the chosen helper, the two integers, the flag and
 * the SpawnLane vary between handlers. The class holds no fields, so handlers read no shared state
 * from it and can be triggered in any order. Several handlers make exactly the same call, so a
 * change meant for every handler of a given kind has to be repeated in each copy.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Shaman_blood_impact : Action, IActionScript
	{
		/// <summary>
		/// Begine and ShamanImpact27 make the same SpawnEffectFromOthers call except for the flag,
		/// which is true here and false there.
		/// </summary>
		public void Begine(string friendlyId)
		{
			SpawnEffectFromOthers(2, 0, new Vector2(0f, 0f), true, SpawnLane.Right);
		}

		/// <summary>
		/// ShamanImpact8 and ShamanImpact13 issue identical calls, and so do ShamanImpact25 and
		/// ShamanImpact10. A change meant for both members of a pair has to be made twice.
		/// </summary>
		public void ShamanImpact8(string friendlyId)
		{
			SpawnEffectOnController(4, 1, new Vector2(0f, 0f), true, SpawnLane.Right);
		}

		public void ShamanImpact24(string friendlyId)
		{
			SpawnEffectAt(0, 0, new Vector2(0f, 0f), true, SpawnLane.Right);
		}

		public void ShamanImpact14(string friendlyId)
		{
			SpawnEffectAt(5, 0, new Vector2(0f, 0f), true, SpawnLane.Left);
		}

		public void ShamanImpact22(string friendlyId)
		{
			SpawnEffectNode(5, 1, new Vector2(0f, 0f), true, SpawnLane.Right);
		}

		public void ShamanImpact23(string friendlyId)
		{
			SpawnEffectFromController(0, 1, new Vector2(0f, 0f), true, SpawnLane.Right);
		}

		public void ShamanImpact21(string friendlyId)
		{
			SpawnEffectFromController(5, 0, new Vector2(0f, 0f), true, SpawnLane.Right);
		}

		public void ShamanImpact20(string friendlyId)
		{
			SpawnEffectFromController(6, 0, new Vector2(0f, 0f), true, SpawnLane.Right);
		}

		public void ShamanImpact19(string friendlyId)
		{
			SpawnEffectFromOthers(7, 1, new Vector2(0f, 0f), false, SpawnLane.Left);
		}

		public void ShamanImpact9(string friendlyId)
		{
			SpawnEffect(4, 1, new Vector2(0f, 0f), true, SpawnLane.Left);
		}

		public void ShamanImpact4(string friendlyId)
		{
			SpawnEffect(8, 1, new Vector2(0f, 0f), false, SpawnLane.Left);
		}

		public void ShamanImpact16(string friendlyId)
		{
			SpawnEffect(8, 0, new Vector2(0f, 0f), true, SpawnLane.Right);
		}

		public void ShamanImpact25(string friendlyId)
		{
			SpawnEffectOnController(4, 1, new Vector2(0f, 0f), true, SpawnLane.Left);
		}

		public void ShamanImpact12(string friendlyId)
		{
			SpawnEffectAt(1, 1, new Vector2(0f, 0f), true, SpawnLane.Right);
		}

		public void ShamanImpact15(string friendlyId)
		{
			SpawnEffectAt(2, 1, new Vector2(0f, 0f), false, SpawnLane.Left);
		}

		public void ShamanImpact17(string friendlyId)
		{
			SpawnEffectOnController(8, 1, new Vector2(0f, 0f), false, SpawnLane.Right);
		}

		public void ShamanImpact5(string friendlyId)
		{
			SpawnEffectNode(8, 1, new Vector2(0f, 0f), false, SpawnLane.Left);
		}

		public void ShamanImpact13(string friendlyId)
		{
			SpawnEffectOnController(4, 1, new Vector2(0f, 0f), true, SpawnLane.Right);
		}

		public void ShamanImpact1(string friendlyId)
		{
			SpawnEffect(2, 0, new Vector2(0f, 0f), false, SpawnLane.Left);
		}

		public void ShamanImpact11(string friendlyId)
		{
			// ShamanImpact11 and ShamanImpact18 pass the same integers to SpawnEffectAt, 3 and 1,
			// but differ in both the flag and the lane.
			SpawnEffectAt(3, 1, new Vector2(0f, 0f), true, SpawnLane.Right);
		}

		public void ShamanImpact10(string friendlyId)
		{
			SpawnEffectOnController(4, 1, new Vector2(0f, 0f), true, SpawnLane.Left);
		}

		public void ShamanImpact6(string friendlyId)
		{
			SpawnEffectFromController(2, 1, new Vector2(0f, 0f), false, SpawnLane.Left);
		}

		public void ShamanImpact2(string friendlyId)
		{
			SpawnEffectFromOthers(3, 1, new Vector2(0f, 0f), true, SpawnLane.Left);
		}

		public void ShamanImpact18(string friendlyId)
		{
			SpawnEffectAt(3, 1, new Vector2(0f, 0f), false, SpawnLane.Left);
		}

		public void ShamanImpact26(string friendlyId)
		{
			SpawnEffectFromOthers(0, 1, new Vector2(0f, 0f), false, SpawnLane.Left);
		}

		public void ShamanImpact7(string friendlyId)
		{
			SpawnEffectFromOthers(8, 0, new Vector2(0f, 0f), false, SpawnLane.Right);
		}

		public void ShamanImpact27(string friendlyId)
		{
			SpawnEffectFromOthers(2, 0, new Vector2(0f, 0f), false, SpawnLane.Right);
		}
	}
}
