/*
 * Maps each named event to a single effect spawn. Every handler calls SpawnEffect, SpawnEffectAt,
 * SpawnEffectFromController, SpawnEffectFromOthers or SpawnEffectOnController with two integers, a
 * zero offset, a flag and a lane. The class keeps no state and checks no time, so every call
 * spawns and repeated events spawn repeatedly, in any order.
 */
using Defense.LevelGame;
using UnityEngine;
namespace Defense
{
	namespace Actions
	{
		public class Tower_bone_10_idle : Action, IActionScript
		{
			public void ReleaseBoneIdleFirst (string eventName)
			{
				// new Vector2() is (0, 0), the same offset every handler below passes.
				SpawnEffectNode (1, 0, new Vector2(), false, SpawnLane.Right);
			}

			public void HoldBoneIdleFifth (string eventName)
			{
				SpawnEffectAt (1, 5, new Vector2(), false, SpawnLane.Right);
			}

			public void ChargeBoneIdleSeventh (string eventName)
			{
				SpawnEffectFromController (1, 7, new Vector2(), true, SpawnLane.Right);
			}

			public void PulseBoneIdleLeft (string eventName)
			{
				// Makes exactly the same call as PulseBoneIdleLeftAlt, so either event produces
				// the same spawn.
				SpawnEffect (0, 1, new Vector2(), true, SpawnLane.Left);
			}

			public void SettleBoneIdleEighth (string eventName)
			{
				SpawnEffectAt (0, 8, new Vector2(), true, SpawnLane.Left);
			}

			public void SettleBoneIdleSeventh (string eventName)
			{
				// Matches HoldBoneIdleSeventhAlt except for the lane, which is Left here and Right
				// there.
				SpawnEffectAt (1, 7, new Vector2(), true, SpawnLane.Left);
			}

			public void ChargeBoneIdleEighth (string eventName)
			{
				SpawnEffectFromController (1, 8, new Vector2(), true, SpawnLane.Right);
			}

			public void ChargeBoneIdleSecond (string eventName)
			{
				SpawnEffectFromController (1, 2, new Vector2(), false, SpawnLane.Right);
			}

			public void HoldBoneIdleFirst (string eventName)
			{
				SpawnEffectAt (0, 1, new Vector2(), true, SpawnLane.Right);
			}

			public void SwayBoneIdleSecond (string eventName)
			{
				SpawnEffectFromOthers (0, 2, new Vector2(), false, SpawnLane.Right);
			}

			public void HoldBoneIdleSeventhAlt (string eventName)
			{
				// Differs from HoldBoneIdleSeventhQuiet only in the flag, which is true here and
				// false there.
				SpawnEffectAt (1, 7, new Vector2(), true, SpawnLane.Right);
			}

			public void BreatheBoneIdleFifth (string eventName)
			{
				SpawnEffectOnController (1, 5, new Vector2(), false, SpawnLane.Left);
			}

			public void Begine (string eventName)
			{
				// This Begine spawns through SpawnEffectFromOthers and has no cooldown, unlike the
				// Begine handler of the thorns action.
				SpawnEffectFromOthers (1, 2, new Vector2(), true, SpawnLane.Right);
			}

			public void PulseBoneIdleSecond (string eventName)
			{
				SpawnEffect (0, 2, new Vector2(), false, SpawnLane.Left);
			}

			public void BreatheBoneIdleFifthAlt (string eventName)
			{
				// Same call as BreatheBoneIdleFifth, but on the right lane.
				SpawnEffectOnController (1, 5, new Vector2(), false, SpawnLane.Right);
			}

			public void BreatheBoneIdleSecond (string eventName)
			{
				SpawnEffectOnController (1, 2, new Vector2(), true, SpawnLane.Left);
			}

			public void BreatheBoneIdleSeventh (string eventName)
			{
				SpawnEffectOnController (1, 7, new Vector2(), true, SpawnLane.Right);
			}

			public void HoldBoneIdleSeventhQuiet (string eventName)
			{
				SpawnEffectAt (1, 7, new Vector2(), false, SpawnLane.Right);
			}

			public void BreatheBoneIdleThird (string eventName)
			{
				SpawnEffectOnController (0, 3, new Vector2(), true, SpawnLane.Left);
			}

			public void SendEvent (string eventName)
			{
				// Whatever eventName holds, the result is the same: SpawnEffectOnController with 1
				// and 1 on the right lane.
				SpawnEffectOnController (1, 1, new Vector2(), false, SpawnLane.Right);
			}

			public void BreatheBoneIdleFourth (string eventName)
			{
				SpawnEffectOnController (1, 4, new Vector2(), false, SpawnLane.Right);
			}

			public void PulseBoneIdleEighth (string eventName)
			{
				SpawnEffect (1, 8, new Vector2(), false, SpawnLane.Left);
			}

			public void PulseBoneIdleLeftAlt (string eventName)
			{
				SpawnEffect (0, 1, new Vector2(), true, SpawnLane.Left);
			}

			public void SwayBoneIdleThird (string eventName)
			{
				SpawnEffectFromOthers (1, 3, new Vector2(), true, SpawnLane.Right);
			}

			public void BreatheBoneIdleLeft (string eventName)
			{
				SpawnEffectOnController (0, 1, new Vector2(), false, SpawnLane.Left);
			}

			public void ChargeBoneIdleThird (string eventName)
			{
				SpawnEffectFromController (0, 3, new Vector2(), false, SpawnLane.Left);
			}

			public void HoldBoneIdleSecond (string eventName)
			{
				// Among the SpawnEffectAt handlers, this is the only one that uses the left lane
				// with a false flag.
				SpawnEffectAt (1, 2, new Vector2(), false, SpawnLane.Left);
			}
		}
	}
}
