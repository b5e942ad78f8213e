/*
 * Each public handler ignores its string argument and makes one immediate call to an inherited
 * effect-spawn helper. The call passes two literal indices, a zero Vector2, a flag and a lane.
 * Nothing is scheduled or stored, so every call acts at once and independently of the others.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Unit_Jelly_idle_FX : Action , IScriptedAction
	{
		public void IdlePulse01(string data)
		{
			// default(Vector2) is (0, 0). Every handler in this class passes it, so no position
			// varies here.
			SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Right);
		}
		public void Begine(string data)
		{
			SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Right);
		}
		public void IdlePulse03(string data)
		{
			SpawnEffectNode(0, 1, default(Vector2), true, SpawnLane.Right);
		}
		public void IdlePulse04(string data)
		{
			SpawnEffectOnController(1, 0, default(Vector2), true, SpawnLane.Left);
		}
		public void IdlePulse05(string data)
		{
			SpawnEffectOnController(1, 1, default(Vector2), false, SpawnLane.Right);
		}
		public void IdlePulse06(string data)
		{
			SpawnEffectFromController(1, 1, default(Vector2), false, SpawnLane.Left);
		}
		public void IdlePulse07(string data)
		{
			SpawnEffectOnController(0, 0, default(Vector2), true, SpawnLane.Right);
		}
		public Unit_Jelly_idle_FX()
		{
		}
		public void IdlePulse08(string data)
		{
			SpawnEffectFromOthers(1, 1, default(Vector2), false, SpawnLane.Right);
		}
		public void IdlePulse09(string data)
		{
			SpawnEffectFromController(1, 0, default(Vector2), true, SpawnLane.Left);
		}
	}
}
