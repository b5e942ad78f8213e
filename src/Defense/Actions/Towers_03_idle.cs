/*
 * Every handler makes one inherited spawn call, with both integers set to 0 or 1, plus a flag and
 * a SpawnLane. Every position is default(Vector2), which is (0, 0), so no handler here passes a
 * nonzero position. eventName is never read and the class has no fields, so what a handler does
 * depends only on which method is called and on base-class state. Several handlers make exactly
 * the same call, so editing one of them leaves its duplicates unchanged.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Towers_03_idle : Defense.LevelGame.Action, IActionScript
	{
		public void IdleCue01(string eventName)
		{
			// IdleCue01 and IdleCue31 make the identical call SpawnEffect(1, 0, (0, 0), false,
			// Right). IdleCue12 and IdleCue27 likewise share SpawnEffect(1, 1, (0, 0), false,
			// Right).
			SpawnEffect(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void IdleCue02(string eventName)
		{
			SpawnEffectAt(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void IdleCue03(string eventName)
		{
			SpawnEffect(1, 0, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}

		public void IdleCue04(string eventName)
		{
			// IdleCue04, IdleCue14 and IdleCue26 all call SpawnEffect(0, 0, (0, 0), false, Left),
			// so changing one does not change what the others do.
			SpawnEffect(0, 0, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void SendEventAlt(string eventName)
		{
			// SendEventAlt differs from Begine only in the flag: both call
			// SpawnEffectFromOthers(1, 0, (0, 0), ..., Right), with false here and true in Begine.
			SpawnEffectFromOthers(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void IdleCue06(string eventName)
		{
			SpawnEffectNode(0, 0, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}

		public void IdleCue07(string eventName)
		{
			SpawnEffectNode(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void IdleCue08(string eventName)
		{
			// IdleCue08 and IdleCue28 both call SpawnEffectNode(1, 0, (0, 0), true, Right).
			// IdleCue30 differs from them only in using the Left lane.
			SpawnEffectNode(1, 0, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}

		public void IdleCue09(string eventName)
		{
			SpawnEffect(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void IdleCue10(string eventName)
		{
			SpawnEffectOnController(0, 0, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void IdleCue11(string eventName)
		{
			SpawnEffectNode(1, 1, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}

		public void IdleCue12(string eventName)
		{
			SpawnEffect(1, 1, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void IdleCue13(string eventName)
		{
			SpawnEffectAt(0, 1, default(UnityEngine.Vector2), true, SpawnLane.Left);
		}

		public void IdleCue14(string eventName)
		{
			SpawnEffect(0, 0, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void IdleCue15(string eventName)
		{
			SpawnEffectAt(0, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public Towers_03_idle()
		{
		}

		public void IdleCue16(string eventName)
		{
			SpawnEffectFromController(1, 0, default(UnityEngine.Vector2), true, SpawnLane.Left);
		}

		public void IdleCue17(string eventName)
		{
			SpawnEffectFromController(0, 1, default(UnityEngine.Vector2), true, SpawnLane.Left);
		}

		public void IdleCue18(string eventName)
		{
			// IdleCue15 and IdleCue18 both call SpawnEffectAt(0, 0, (0, 0), ..., Right), with
			// false in IdleCue15 and true here.
			SpawnEffectAt(0, 0, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}

		public void IdleCue19(string eventName)
		{
			SpawnEffectOnController(0, 1, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void Begine(string eventName)
		{
			SpawnEffectFromOthers(1, 0, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}

		public void IdleCue21(string eventName)
		{
			SpawnEffect(0, 0, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}

		public void IdleCue22(string eventName)
		{
			SpawnEffectFromController(0, 1, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void IdleCue23(string eventName)
		{
			SpawnEffectFromOthers(0, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void IdleCue24(string eventName)
		{
			SpawnEffectNode(1, 1, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void IdleCue25(string eventName)
		{
			SpawnEffectFromOthers(0, 0, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void IdleCue26(string eventName)
		{
			SpawnEffect(0, 0, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void IdleCue27(string eventName)
		{
			SpawnEffect(1, 1, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void IdleCue28(string eventName)
		{
			SpawnEffectNode(1, 0, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}

		public void IdleCue29(string eventName)
		{
			// IdleCue29 and IdleCue32 are identical calls to SpawnEffect(0, 1, (0, 0), false,
			// Left). IdleCue33 differs from them only in passing true.
			SpawnEffect(0, 1, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void IdleCue30(string eventName)
		{
			SpawnEffectNode(1, 0, default(UnityEngine.Vector2), true, SpawnLane.Left);
		}

		public void IdleCue31(string eventName)
		{
			SpawnEffect(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void IdleCue32(string eventName)
		{
			SpawnEffect(0, 1, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void IdleCue33(string eventName)
		{
			SpawnEffect(0, 1, default(UnityEngine.Vector2), true, SpawnLane.Left);
		}

		public void IdleCue34(string eventName)
		{
			SpawnEffectFromController(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}
	}
}
