/*
 * Each public handler ignores its string argument and makes one immediate call to one of six
 * inherited effect-spawn helpers. The call passes two literal indices, a zero Vector2, a boolean
 * flag and a lane. There are no fields, no scheduling and no return values, so the handlers are
 * independent and may be invoked in any order or repeatedly. Several pairs of handlers pass
 * identical arguments, which means different names produce the same call.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Unit_jell : Action , IScriptedAction
	{
		public void JellyPulse01(string data)
		{
			// JellyPulse23 makes exactly this call, so an edit to one handler does not carry over
			// to the other.
			SpawnEffectAt(0, 0, default(Vector2), true, SpawnLane.Left);
		}
		public void SendEventAlt(string data)
		{
			// SendEventAlt and Begine both call SpawnEffectFromOthers with indices 0, 0. They
			// differ only in the flag and the lane: true and Left here, false and Right in Begine.
			SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse03(string data)
		{
			SpawnEffectFromController(1, 1, default(Vector2), false, SpawnLane.Left);
		}
		public void JellyPulse04(string data)
		{
			SpawnEffectOnController(1, 0, default(Vector2), true, SpawnLane.Right);
		}
		public void SendEvent(string data)
		{
			// JellyPulse04 calls the same helper with the same flag and lane but with a second
			// index of 0 instead of 1.
			SpawnEffectOnController(1, 1, default(Vector2), true, SpawnLane.Right);
		}
		public void Begine(string data)
		{
			SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Right);
		}
		public void JellyPulse07(string data)
		{
			SpawnEffectAt(0, 1, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse08(string data)
		{
			// JellyPulse18 repeats this exact call.
			SpawnEffectNode(1, 0, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse09(string data)
		{
			SpawnEffectFromOthers(1, 1, default(Vector2), false, SpawnLane.Left);
		}
		public void JellyPulse10(string data)
		{
			SpawnEffect(1, 0, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse11(string data)
		{
			SpawnEffectNode(1, 1, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse12(string data)
		{
			SpawnEffectOnController(0, 0, default(Vector2), false, SpawnLane.Left);
		}
		public void JellyPulse13(string data)
		{
			// JellyPulse17 repeats this exact call, and JellyPulse12 differs only by using the
			// left lane.
			SpawnEffectOnController(0, 0, default(Vector2), false, SpawnLane.Right);
		}
		public void JellyPulse14(string data)
		{
			SpawnEffect(0, 1, default(Vector2), false, SpawnLane.Left);
		}
		public void JellyPulse15(string data)
		{
			SpawnEffectOnController(1, 0, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse16(string data)
		{
			SpawnEffectNode(1, 0, default(Vector2), false, SpawnLane.Right);
		}
		public void JellyPulse17(string data)
		{
			SpawnEffectOnController(0, 0, default(Vector2), false, SpawnLane.Right);
		}
		public void JellyPulse18(string data)
		{
			SpawnEffectNode(1, 0, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse19(string data)
		{
			SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Right);
		}
		public void JellyPulse20(string data)
		{
			SpawnEffectNode(0, 1, default(Vector2), false, SpawnLane.Right);
		}
		public void JellyPulse21(string data)
		{
			// JellyPulse32 makes the identical call, and JellyPulse26 changes only the flag and
			// the lane.
			SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Left);
		}
		public void JellyPulse22(string data)
		{
			SpawnEffectFromOthers(1, 1, default(Vector2), true, SpawnLane.Right);
		}
		public void JellyPulse23(string data)
		{
			SpawnEffectAt(0, 0, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse24(string data)
		{
			// JellyPulse28 makes the identical call, and JellyPulse33 differs only by passing
			// false.
			SpawnEffect(1, 1, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse25(string data)
		{
			SpawnEffectOnController(0, 0, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse26(string data)
		{
			SpawnEffectAt(1, 1, default(Vector2), true, SpawnLane.Right);
		}
		public void JellyPulse27(string data)
		{
			SpawnEffectFromController(1, 1, default(Vector2), false, SpawnLane.Right);
		}
		public void JellyPulse28(string data)
		{
			SpawnEffect(1, 1, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse29(string data)
		{
			SpawnEffectFromOthers(0, 1, default(Vector2), false, SpawnLane.Right);
		}
		public void JellyPulse30(string data)
		{
			SpawnEffectNode(0, 0, default(Vector2), true, SpawnLane.Left);
		}
		public void JellyPulse31(string data)
		{
			SpawnEffectAt(0, 1, default(Vector2), false, SpawnLane.Left);
		}
		public void JellyPulse32(string data)
		{
			SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Left);
		}
		public void JellyPulse33(string data)
		{
			SpawnEffect(1, 1, default(Vector2), false, SpawnLane.Left);
		}
		public void JellyPulse34(string data)
		{
			SpawnEffect(1, 0, default(Vector2), false, SpawnLane.Left);
		}
		public void JellyPulse35(string data)
		{
			SpawnEffectAt(0, 1, default(Vector2), false, SpawnLane.Right);
		}
		public void JellyPulse36(string data)
		{
			// Like every handler here, this one passes default(Vector2), (0, 0), so only the
			// indices, flag and lane vary across the class.
			SpawnEffect(1, 0, default(Vector2), true, SpawnLane.Right);
		}
	}
}
