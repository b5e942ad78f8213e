/*
 * Queues delayed shell spawns through helpers from the Action base class. Begine queues two
 * near-origin shells via sz and ta. SendEvent and each QueueWave method queue two FireShot
 * methods, each with its own delay, through DelayedCallback or DelayedCallbackAlt. Each FireShot
 * builds a fixed Vector2 and passes it, with two 0/1 integers, a collision type, a flag and a
 * lane, to SpawnShell, SpawnShellAt or SpawnShellAtPoint. Several FireShot methods are queued by
 * more than one entry method, so editing one changes every wave that names it; no fields hold
 * state.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class SnowATowerAttack : Action, IActionScript
	{
		/// <summary>
		/// sz and ta differ only in offset, (-0.5, 0) here against (-0.2, 0.1) in ta; both pass
		/// zero integers, HeroCollision, a false flag and the right lane.
		/// </summary>
		private void sz()
		{
			Vector2 pOs = new Vector2 (-0.5f, 0);
			SpawnShellAt (0, 0, pOs, CollisionType.HeroCollision, false, SpawnLane.Right);
		}
		
		private void ta()
		{
			Vector2 pOs = new Vector2 (-0.2f, 0.1f);
			SpawnShellAt (0, 0, pOs, CollisionType.HeroCollision, false, SpawnLane.Right);
		}
		
		/// <summary>
		/// Queues sz at 0.1 and ta at 0.3, so on the same callback clock the (-0.5, 0) shell comes
		/// 0.2 earlier; these delays are far below the hundreds to thousands used by the wave
		/// methods.
		/// </summary>
		public void Begine(string actionName)
		{
			DelayedCallback (0.1f, this.sz);
			DelayedCallback (0.3f, this.ta);
		}
		
		/// <summary>
		/// FireShot10 is also queued by QueueWave15 and QueueWave20, so its spawn settings are
		/// shared by all three entry points.
		/// </summary>
		public void SendEvent(string actionName)
		{
			DelayedCallback (546f, this.FireShot25);
			DelayedCallback (760f, this.FireShot10);
		}
		
		/// <summary>
		/// Both shots go through DelayedCallbackAlt; methods here mix the two helpers per call, so
		/// keep each delay paired with its helper when moving a shot between methods.
		/// </summary>
		public void QueueWave22(string actionName)
		{
			DelayedCallbackAlt (1260f, this.FireShot28);
			DelayedCallbackAlt (1970f, this.FireShot31);
		}
		
		public void QueueWave04(string actionName)
		{
			DelayedCallbackAlt (241f, this.FireShot20);
			DelayedCallback (1887f, this.FireShot08);
		}
		
		/// <summary>
		/// Listed order is not delay order: FireShot33 is queued first with 1818, FireShot24 second
		/// with 488, and each goes to a different helper.
		/// </summary>
		public void QueueWave21(string actionName)
		{
			DelayedCallbackAlt (1818f, this.FireShot33);
			DelayedCallback (488f, this.FireShot24);
		}
		
		public void QueueWave15(string actionName)
		{
			DelayedCallback (815f, this.FireShot30);
			DelayedCallbackAlt (857f, this.FireShot10);
		}
		
		public void QueueWave23(string actionName)
		{
			DelayedCallbackAlt (1230f, this.FireShot09);
			DelayedCallbackAlt (1944f, this.FireShot34);
		}
		
		/// <summary>
		/// Both calls use DelayedCallbackAlt, so FireShot27, listed second at 867, is given 968
		/// less delay than FireShot23 at 1835.
		/// </summary>
		public void QueueWave13(string actionName)
		{
			DelayedCallbackAlt (1835f, this.FireShot23);
			DelayedCallbackAlt (867f, this.FireShot27);
		}
		
		public void QueueWave16(string actionName)
		{
			DelayedCallbackAlt (888f, this.FireShot03);
			DelayedCallbackAlt (801f, this.FireShot05);
		}
		
		public void QueueWave17(string actionName)
		{
			DelayedCallbackAlt (1323f, this.FireShot15);
			DelayedCallbackAlt (1259f, this.FireShot12);
		}
		
		/// <summary>
		/// FireShot19 is reused with very different delays through the same helper: 141 here, 1957
		/// in QueueWave01.
		/// </summary>
		public void QueueWave18(string actionName)
		{
			DelayedCallback (141f, this.FireShot19);
			DelayedCallback (1669f, this.FireShot06);
		}
		
		public void QueueWave07(string actionName)
		{
			DelayedCallback (299f, this.FireShot02);
			DelayedCallbackAlt (240f, this.FireShot16);
		}
		
		public void QueueWave19(string actionName)
		{
			DelayedCallback (972f, this.FireShot29);
			DelayedCallbackAlt (852f, this.FireShot04);
		}
		
		public void QueueWave10(string actionName)
		{
			DelayedCallback (1661f, this.FireShot11);
			DelayedCallbackAlt (841f, this.FireShot18);
		}
		
		/// <summary>
		/// Both shots are shared, but under the other helper elsewhere: FireShot28 through
		/// DelayedCallbackAlt at 1260 in QueueWave22, FireShot06 through DelayedCallback at 1669 in
		/// QueueWave18.
		/// </summary>
		public void QueueWave05(string actionName)
		{
			DelayedCallback (1013f, this.FireShot28);
			DelayedCallbackAlt (1456f, this.FireShot06);
		}
		
		public void QueueWave20(string actionName)
		{
			DelayedCallbackAlt (699f, this.FireShot02);
			DelayedCallback (1663f, this.FireShot10);
		}
		
		public void QueueWave02(string actionName)
		{
			DelayedCallbackAlt (330f, this.FireShot17);
			DelayedCallbackAlt (406f, this.FireShot01);
		}
		
		public void QueueWave01(string actionName)
		{
			DelayedCallback (1957f, this.FireShot19);
			DelayedCallback (1517f, this.FireShot21);
		}
		
		/// <summary>
		/// The delays differ by only 8, 1979 against 1971, yet go to different helpers, so their
		/// relative timing rests on how those helpers compare.
		/// </summary>
		public void QueueWave03(string actionName)
		{
			DelayedCallbackAlt (1979f, this.FireShot33);
			DelayedCallback (1971f, this.FireShot26);
		}
		
		public void QueueWave06(string actionName)
		{
			DelayedCallbackAlt (812f, this.FireShot13);
			DelayedCallback (1425f, this.FireShot22);
		}
		
		public void QueueWave09(string actionName)
		{
			DelayedCallback (1718f, this.FireShot30);
			DelayedCallbackAlt (1822f, this.FireShot07);
		}
		
		public void QueueWave11(string actionName)
		{
			DelayedCallback (1101f, this.FireShot29);
			DelayedCallback (1939f, this.FireShot32);
		}
		
		public void QueueWave12(string actionName)
		{
			DelayedCallbackAlt (1760f, this.FireShot20);
			DelayedCallbackAlt (1053f, this.FireShot24);
		}
		
		public void QueueWave14(string actionName)
		{
			DelayedCallbackAlt (1688f, this.FireShot17);
			DelayedCallback (556f, this.FireShot14);
		}
		
		/// <summary>
		/// Each FireShot makes one spawn call at a fixed position whose coordinates run from 2 to
		/// 1979, unlike the sub-unit offsets in sz and ta.
		/// </summary>
		private void FireShot01()
		{
			Vector2 pOs = new Vector2 (1015f,170f);
			SpawnShell (0,1, pOs, CollisionType.HeroCollision, false, SpawnLane.Left);
		}
		
		/// <summary>
		/// Integer literals convert implicitly to float, so this equals (486f, 586f); the f suffix
		/// used elsewhere changes nothing.
		/// </summary>
		private void FireShot02()
		{
			Vector2 pOs = new Vector2 (486,586);
			SpawnShellAtPoint (0, 1, pOs, CollisionType.HeroCollision, false, SpawnLane.Right);
		}
		
		private void FireShot03()
		{
			Vector2 pOs = new Vector2 (364f,533f);
			SpawnShellAt (0,0, pOs, CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		
		private void FireShot04()
		{
			Vector2 pOs = new Vector2 (1059f,191f);
			SpawnShell (1,0, pOs, CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		
		private void FireShot05()
		{
			Vector2 pOs = new Vector2 (1125f,298f);
			SpawnShellAt (1,0, pOs, CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		
		private void FireShot06()
		{
			Vector2 pOs = new Vector2 (437f,1137f);
			SpawnShell (1,1, pOs, CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		
		private void FireShot07()
		{
			Vector2 pOs = new Vector2 (641f,894f);
			SpawnShellAt (1,0, pOs, CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		
		/// <summary>
		/// SpawnShellAtPoint accepts the same argument list as SpawnShell and SpawnShellAt, so a
		/// shot can switch helpers without changing its other arguments.
		/// </summary>
		private void FireShot08()
		{
			Vector2 pOs = new Vector2 (1469f,1799f);
			SpawnShellAtPoint (0,1, pOs, CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		
		private void FireShot09()
		{
			Vector2 pOs = new Vector2 (859f,323f);
			SpawnShellAtPoint (1,0, pOs, CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		
		private void FireShot10()
		{
			Vector2 pOs = new Vector2 (1421,1523);
			SpawnShell (1, 1, pOs, CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		
		private void FireShot11()
		{
			Vector2 pOs = new Vector2 (1380f,1842f);
			SpawnShellAt (1,1, pOs, CollisionType.HeroCollision, true, SpawnLane.Left);
		}
		
		private void FireShot12()
		{
			Vector2 pOs = new Vector2 (1560f,1569f);
			SpawnShellAt (0,1, pOs, CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		
		private void FireShot13()
		{
			Vector2 pOs = new Vector2 (1322, 427);
			SpawnShell (0, 1, pOs, CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		
		private void FireShot14()
		{
			Vector2 pOs = new Vector2 (391f,706f);
			SpawnShell (1,0, pOs, CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		
		private void FireShot15()
		{
			Vector2 pOs = new Vector2 (1247f,1137f);
			SpawnShellAt (1,0, pOs, CollisionType.UnitCollision, true, SpawnLane.Left);
		}
		
		private void FireShot16()
		{
			Vector2 pOs = new Vector2 (658,160);
			SpawnShellAt (0, 0, pOs, CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		
		private void FireShot17()
		{
			Vector2 pOs = new Vector2 (634f,765f);
			SpawnShellAt (0,0, pOs, CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		
		private void FireShot18()
		{
			Vector2 pOs = new Vector2 (531,569);
			SpawnShell (1, 0, pOs, CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		
		private void FireShot19()
		{
			Vector2 pOs = new Vector2 (1498f,150f);
			SpawnShellAt (1,0, pOs, CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		
		private void FireShot20()
		{
			Vector2 pOs = new Vector2 (500f, 17f);
			SpawnShell (0, 1, pOs, CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		
		/// <summary>
		/// (2, 71) is the FireShot position nearest the origin, still far beyond the sz and ta
		/// offsets.
		/// </summary>
		private void FireShot21()
		{
			Vector2 pOs = new Vector2 (2f,71f);
			SpawnShellAtPoint (1,0, pOs, CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		
		private void FireShot22()
		{
			Vector2 pOs = new Vector2 (1397f,895f);
			SpawnShell (0,0, pOs, CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		
		private void FireShot23()
		{
			Vector2 pOs = new Vector2 (1696f,1197f);
			SpawnShellAtPoint (1,1, pOs, CollisionType.HeroCollision, false, SpawnLane.Left);
		}
		
		private void FireShot24()
		{
			Vector2 pOs = new Vector2 (412,310);
			SpawnShellAt (0, 0, pOs, CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		
		private void FireShot25()
		{
			Vector2 pOs = new Vector2 (1292,1540);
			SpawnShell (1,1, pOs, CollisionType.HeroCollision, false, SpawnLane.Left);
		}
		
		private void FireShot26()
		{
			Vector2 pOs = new Vector2 (1922f,729f);
			SpawnShell (1, 0, pOs, CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		
		private void FireShot27()
		{
			Vector2 pOs = new Vector2 (64, 898);
			SpawnShell (1, 1, pOs, CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		
		private void FireShot28()
		{
			Vector2 pOs = new Vector2 (1252f, 1781f);
			SpawnShellAt (1,0, pOs, CollisionType.HeroCollision, false, SpawnLane.Right);
		}
		
		private void FireShot29()
		{
			Vector2 pOs = new Vector2 (1742,634);
			SpawnShell (0, 1, pOs, CollisionType.HeroCollision, true, SpawnLane.Left);
		}
		
		private void FireShot30()
		{
			Vector2 pOs = new Vector2 (735f,1072f);
			SpawnShell (1,0, pOs, CollisionType.HeroCollision, false, SpawnLane.Left);
		}
		
		private void FireShot31()
		{
			Vector2 pOs = new Vector2 (51f,1979f);
			SpawnShell (0, 0, pOs, CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		
		private void FireShot32()
		{
			Vector2 pOs = new Vector2 (1151,1964);
			SpawnShell (0, 0, pOs, CollisionType.HeroCollision, true, SpawnLane.Left);
		}
		
		private void FireShot33()
		{
			Vector2 pOs = new Vector2 (1359f,1305f);
			SpawnShellAtPoint (0,0, pOs, CollisionType.UnitCollision, true, SpawnLane.Left);
		}
		
		/// <summary>
		/// Queued only by QueueWave23, via DelayedCallbackAlt at 1944, the later of that method's
		/// two delays.
		/// </summary>
		private void FireShot34()
		{
			Vector2 pOs = new Vector2 (231f,1658f);
			SpawnShellAt (0,0, pOs, CollisionType.HeroCollision, true, SpawnLane.Left);
		}
	}
}
