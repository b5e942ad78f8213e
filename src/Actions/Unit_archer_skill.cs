/*
 * Public handlers ignore their string argument and hand a private shooter method to
 * DelayedCallback or DelayedCallbackAlt with a literal delay. When the shooter runs, it calls
 * SpawnShell, SpawnShellAt or SpawnShellAtPoint with a fixed Vector2, a collision kind, a flag and
 * a lane. Many shooters are scheduled by more than one handler, so editing a shooter changes what
 * each of those handlers fires. No fields exist, so handlers may be called in any order, and each
 * call makes its own scheduling request.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Unit_archer_skill : Action , IScriptedAction
	{
		void ShootAt1569x49()
		{
			SpawnShellAtPoint(1, 0, new Vector2(1569f, 49f), CollisionType.UnitCollision, true, SpawnLane.Left);
		}
		public void ArcherShot03(string data)
		{
			// ShootAt1569x49 is also scheduled by ArcherShot17 and ArcherShot20, with delays of
			// 1333 here, 727 and 689.
			DelayedCallbackAlt( 1333.000000f,ShootAt1569x49);
		}
		void ShootAt709x1969()
		{
			SpawnShellAt(0, 0, new Vector2(709f, 1969f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		public void ArcherShot05(string data)
		{
			DelayedCallbackAlt( 1102.000000f,ShootAt709x1969);
		}
		public void ArcherShot06(string data)
		{
			// ArcherShot35 schedules the same shooter with a delay of 885 instead of 1253.
			DelayedCallbackAlt( 1253.000000f,ShootAt835x1545);
		}
		public void ArcherShot07(string data)
		{
			DelayedCallbackAlt( 1547.000000f,ShootAt699x254);
		}
		public void ArcherShot08(string data)
		{
			DelayedCallbackAlt( 1814.000000f,ShootAt1795x1400);
		}
		void ShootAt699x254()
		{
			SpawnShellAtPoint(1, 0, new Vector2(699f, 254f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		void ShootAt1582x1219()
		{
			SpawnShellAtPoint(0, 0, new Vector2(1582f, 1219f), CollisionType.UnitCollision, true, SpawnLane.Left);
		}
		public void ArcherShot11(string data)
		{
			DelayedCallbackAlt( 1229.000000f,td);
		}
		public void ArcherShot12(string data)
		{
			// This handler uses DelayedCallback, not DelayedCallbackAlt. The two helpers are mixed
			// across handlers, so check which one a handler calls before adjusting its delay.
			DelayedCallback( 1364.000000f,ShootAt1728x774);
		}
		public void Begine(string data)
		{
			// Begine schedules td with a delay of 1, far below the other handlers' delays. td is
			// also scheduled by ArcherShot11 (Alt, 1229) and ArcherShot23 (1603).
			DelayedCallback( 1.000000f,td);
		}
		void ShootAt1728x774()
		{
			SpawnShellAtPoint(1, 1, new Vector2(1728f, 774f), CollisionType.UnitCollision, true, SpawnLane.Left);
		}
		public void ArcherShot15(string data)
		{
			DelayedCallback( 101.000000f,ShootAt92x1232);
		}
		public void ArcherShot16(string data)
		{
			DelayedCallbackAlt( 841.000000f,ShootAt699x254);
		}
		public void ArcherShot17(string data)
		{
			DelayedCallbackAlt( 727.000000f,ShootAt1569x49);
		}
		public void ArcherShot18(string data)
		{
			// ArcherShot05 schedules the same shooter through DelayedCallbackAlt with 1102. This
			// call uses DelayedCallback with 1574.
			DelayedCallback( 1574.000000f,ShootAt709x1969);
		}
		public void ArcherShot19(string data)
		{
			DelayedCallbackAlt( 1284.000000f,ShootAt370x1685);
		}
		public void ArcherShot20(string data)
		{
			DelayedCallbackAlt( 689.000000f,ShootAt1569x49);
		}
		void ShootAt1618x1360()
		{
			// ArcherShot42 is the only handler that schedules this shooter. SpawnShell is used
			// only here, in ShootAt92x1232 and in ShootAt845x1539.
			SpawnShell(1, 1, new Vector2(1618f, 1360f), CollisionType.HeroCollision, true, SpawnLane.Left);
		}
		public void ArcherShot22(string data)
		{
			DelayedCallback( 1473.000000f,ShootAt579x1515);
		}
		public void ArcherShot23(string data)
		{
			DelayedCallback( 1603.000000f,td);
		}
		public void ArcherShot24(string data)
		{
			DelayedCallbackAlt( 1067.000000f,ShootAt740x1485);
		}
		public void ArcherShot25(string data)
		{
			DelayedCallbackAlt( 655.000000f,ShootAt845x1539);
		}
		void ShootAt1193x1483()
		{
			SpawnShellAt(0, 0, new Vector2(1193f, 1483f), CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		public void ArcherShot27(string data)
		{
			DelayedCallback( 1005.000000f,ShootAt740x1485);
		}
		void ShootAt1795x1400()
		{
			SpawnShellAtPoint(0, 1, new Vector2(1795f, 1400f), CollisionType.HeroCollision, false, SpawnLane.Right);
		}
		public void ArcherShot29(string data)
		{
			DelayedCallbackAlt( 304.000000f,ShootAt1795x1400);
		}
		void td()
		{
			// td passes a small signed vector, (-0.3, 1.8), instead of the large coordinates used
			// by the ShootAt methods, and combines it with HeroCollision and a false flag.
			SpawnShellAt(1, 0, new Vector2(-0.300000f, 1.800000f), CollisionType.HeroCollision, false, SpawnLane.Right);
		}
		void ShootAt92x1232()
		{
			SpawnShell(0, 1, new Vector2(92f, 1232f), CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		void ShootAt579x1515()
		{
			SpawnShellAtPoint(0, 0, new Vector2(579f, 1515f), CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		void ShootAt740x1485()
		{
			SpawnShellAt(0, 0, new Vector2(740f, 1485f), CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		public void ArcherShot35(string data)
		{
			DelayedCallbackAlt( 885.000000f,ShootAt835x1545);
		}
		void ShootAt845x1539()
		{
			SpawnShell(0, 1, new Vector2(845f, 1539f), CollisionType.HeroCollision, false, SpawnLane.Left);
		}
		public void ArcherShot37(string data)
		{
			// ArcherShot38 schedules the same shooter through the same helper, with 779 in place
			// of 111.
			DelayedCallbackAlt( 111.000000f,ShootAt1582x1219);
		}
		public void ArcherShot38(string data)
		{
			DelayedCallbackAlt( 779.000000f,ShootAt1582x1219);
		}
		public void ArcherShot39(string data)
		{
			DelayedCallback( 443.000000f,ShootAt1193x1483);
		}
		void ShootAt370x1685()
		{
			SpawnShellAt(1, 1, new Vector2(370f, 1685f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		void ShootAt835x1545()
		{
			SpawnShellAtPoint(0, 1, new Vector2(835f, 1545f), CollisionType.HeroCollision, false, SpawnLane.Right);
		}
		public void ArcherShot42(string data)
		{
			DelayedCallbackAlt( 502.000000f,ShootAt1618x1360);
		}
		public void SendEvent(string data)
		{
			// SendEvent schedules ShootAt92x1232, as ArcherShot15 does, but through the same
			// helper with a delay of 568 instead of 101.
			DelayedCallback( 568.000000f,ShootAt92x1232);
		}
	}
}
