/*
 * Each public handler ignores its string argument and hands one parameterless method to an
 * inherited delayed-callback helper, either DelayedCallback or DelayedCallbackAlt, with a literal
 * delay. When that method runs, it spawns one shell on the right lane. No fields are kept, so the
 * handlers may be called in any order, and each call makes its own scheduling request.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Jelly_empty_onDamage : Action , IScriptedAction
	{
		public void ScheduleLeftStrike(string data)
		{
			DelayedCallbackAlt( 316.000000f,StrikeRightPoint);
		}
		public void ScheduleDelayedStrike(string data)
		{
			// tc is scheduled from here through DelayedCallbackAlt and from Begine through
			// DelayedCallback, so either helper can trigger the same spawn.
			DelayedCallbackAlt( 1019.000000f,tc);
		}
		public void Begine(string data)
		{
			DelayedCallback( 2.700000f,tc);
		}
		public void ScheduleLateStrike(string data)
		{
			DelayedCallbackAlt( 1050.000000f,StrikeRightShell);
		}
		public void ScheduleMidStrike(string data)
		{
			DelayedCallback( 1596.000000f,StrikeRightPointLow);
		}
		void StrikeRightPoint()
		{
			// The collision kind is written as a cast integer, as it is in StrikeRightPointLow and
			// StrikeRightShell, so any change here must match CollisionType's underlying values.
			SpawnShellAtPoint(1, 1, default(Vector2), (CollisionType)8, true, SpawnLane.Right);
		}
		void StrikeRightPointLow()
		{
			SpawnShellAtPoint(1, 0, default(Vector2), (CollisionType)5, true, SpawnLane.Right);
		}
		void StrikeRightShell()
		{
			SpawnShellAt(0, 0, default(Vector2), (CollisionType)6, true, SpawnLane.Right);
		}
		void tc()
		{
			// tc differs from the three strike methods: it uses the named AnyCollision kind and
			// passes false for the boolean flag.
			SpawnShellAt(0, 0, default(Vector2), CollisionType.AnyCollision, false, SpawnLane.Right);
		}
	}
}
