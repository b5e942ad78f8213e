/*
 * Each method handles a named event with one inherited spawn call, passing integers of 0 or 1, the
 * zero vector default(Vector2), a flag and a SpawnLane. eventName is ignored and the class holds
 * no fields, so handlers can be called in any order and always pass the same arguments.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Units_blood_impact : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string eventName)
		{
			// Begine and BloodCue10 both call SpawnEffectFromOthers(0, 0, (0, 0), ..., Right) and
			// differ only in the flag: true here, false in BloodCue10.
			SpawnEffectFromOthers(0, 0, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}

		public void BloodCue02(string eventName)
		{
			SpawnEffect(0, 1, default(UnityEngine.Vector2), true, SpawnLane.Left);
		}

		public void BloodCue03(string eventName)
		{
			SpawnEffect(1, 1, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void BloodCue04(string eventName)
		{
			SpawnEffect(0, 1, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void BloodCue05(string eventName)
		{
			SpawnEffectAt(0, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void BloodCue06(string eventName)
		{
			SpawnEffectAt(1, 1, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void BloodCue07(string eventName)
		{
			SpawnEffectOnController(0, 1, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}

		public void BloodCue08(string eventName)
		{
			// BloodCue06 and BloodCue08 both call SpawnEffectAt(1, 1, (0, 0), false, ...) and
			// differ only in lane: Right in BloodCue06, Left here.
			SpawnEffectAt(1, 1, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void BloodCue09(string eventName)
		{
			SpawnEffectNode(0, 0, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}

		public Units_blood_impact()
		{
		}

		public void BloodCue10(string eventName)
		{
			SpawnEffectFromOthers(0, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void BloodCue11(string eventName)
		{
			SpawnEffectFromOthers(1, 1, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void BloodCue12(string eventName)
		{
			SpawnEffectAt(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void BloodCue13(string eventName)
		{
			SpawnEffectOnController(0, 0, default(UnityEngine.Vector2), true, SpawnLane.Left);
		}

		public void BloodCue14(string eventName)
		{
			// BloodCue14 and BloodCue17 make the identical call SpawnEffectNode(0, 1, (0, 0),
			// false, Left), so either can be edited without affecting the other.
			SpawnEffectNode(0, 1, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void BloodCue15(string eventName)
		{
			SpawnEffectOnController(1, 1, default(UnityEngine.Vector2), true, SpawnLane.Left);
		}

		public void BloodCue16(string eventName)
		{
			SpawnEffectFromController(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void BloodCue17(string eventName)
		{
			SpawnEffectNode(0, 1, default(UnityEngine.Vector2), false, SpawnLane.Left);
		}

		public void BloodCue18(string eventName)
		{
			SpawnEffect(1, 0, default(UnityEngine.Vector2), true, SpawnLane.Left);
		}

		public void BloodCue19(string eventName)
		{
			SpawnEffectAt(1, 0, default(UnityEngine.Vector2), true, SpawnLane.Left);
		}

		public void BloodCue20(string eventName)
		{
			SpawnEffectFromController(0, 1, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}

		public void BloodCue21(string eventName)
		{
			// BloodCue05 and BloodCue21 both call SpawnEffectAt(0, 0, (0, 0), ..., Right), with
			// false in BloodCue05 and true here.
			SpawnEffectAt(0, 0, default(UnityEngine.Vector2), true, SpawnLane.Right);
		}
	}
}
