/*
 * Schedules a boss attack as a set of timed phases built on the inherited Action helpers. Each
 * public Play method applies a mask through one of the base mask calls, spawns an effect at a zero
 * vector, and registers a delayed callback that later runs one private wave method. Each wave
 * method spawns exactly three shells, each given two integer arguments, a fixed position, a
 * collision type, a flag and a lane. The class holds no fields, so all timing and spawned objects
 * live in inherited members, and a phase's shells appear only after its delay has passed. Several
 * phases share a wave; for example, FireShellWave15 follows the Charge, Encircle, Feint and
 * Flankward phases.
 */
namespace Defense.Actions
{



	#pragma warning disable CS0649

	using Defense.LevelGame;
	using UnityEngine;


/// <summary>
/// Gets its mask, effect, shell and scheduling helpers from Action and implements IActionScript;
/// every public method takes a single string.
/// </summary>
public class C_archer_boss_skill : Defense.LevelGame.Action, IActionScript
	{
		/// <summary>
		/// Every position is a literal and nothing here reads state, so each run spawns the same
		/// three shells in call order.
		/// </summary>
		private void FireShellWave01()
		{
			SpawnShellAtPoint(1, 1, new Vector2(995f, 120f), CollisionType.UnitCollision, true, SpawnLane.Left);
			SpawnShellAtPoint(6, 0, new Vector2(1434f, 550f), CollisionType.UnitCollision, true, SpawnLane.Left);
			SpawnShellAt(5, 1, new Vector2(215f, 948f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}

		/// <summary>
		/// eventName is never read, so the same steps run whatever event triggers the phase; the
		/// mask and effect happen at once, and FireShellWave09's shells wait for the 1009 delay.
		/// </summary>
		public void PlayOpeningPhase(string eventName)
		{
			GrantMask(0);
			SpawnEffectFromController(8, 0, new Vector2(), false, SpawnLane.Right);
			DelayedCallbackAlt(1009, FireShellWave09);
		}

		/// <summary>
		/// Shared by PlayVolleyPhase (delay 254), PlayHoldPhase (637) and PlayPincerPhase (1931),
		/// so a change here alters all three phases.
		/// </summary>
		private void FireShellWave02()
		{
			SpawnShellAtPoint(1, 0, new Vector2(711f, 1171f), CollisionType.UnitCollision, false, SpawnLane.Left);
			SpawnShellAtPoint(6, 0, new Vector2(1133f, 223f), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnShellAtPoint(2, 0, new Vector2(1802f, 907f), CollisionType.UnitCollision, true, SpawnLane.Right);
		}

		/// <summary>
		/// One of the methods that schedule through DelayedCallback rather than DelayedCallbackAlt;
		/// the others are Volley, Flank, Hold, Overrun and Begine.
		/// </summary>
		public void PlayWindupPhase(string eventName)
		{
			AddMaskOnItem(1);
			SpawnEffectAt(8, 0, new Vector2(), false, SpawnLane.Left);
			DelayedCallback(304, FireShellWave20);
		}

		/// <summary>
		/// Sets nothing; Action's parameterless constructor runs implicitly, and the instance adds
		/// no state of its own.
		/// </summary>
		public C_archer_boss_skill()
		{
		}
		/// <summary>
		/// Pairs AddMaskOnItem(1) with FireShellWave16, which no other phase schedules.
		/// </summary>
		public void PlayRecoilPhase(string eventName)
		{
			AddMaskOnItem(1);
			SpawnEffect(1, 0, new Vector2(), true, SpawnLane.Left);
			DelayedCallbackAlt(1337, FireShellWave16);
		}



		/// <summary>
		/// Reached only from PlayDivePhase after 1241; its first shell uses HeroCollision and the
		/// other two use UnitCollision.
		/// </summary>
		private void FireShellWave03()
		{
			SpawnShellAtPoint(0, 0, new Vector2(1241f, 1560f), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnShell(1, 1, new Vector2(1083f, 53f), CollisionType.UnitCollision, true, SpawnLane.Left);
			SpawnShell(3, 1, new Vector2(292f, 47f), CollisionType.UnitCollision, true, SpawnLane.Right);
		}

		/// <summary>
		/// At 254 this is the shortest delay among the Play methods; its wave is also used by Hold
		/// and Pincer.
		/// </summary>
		public void PlayVolleyPhase(string eventName)
		{
			GrantMask(0);
			SpawnEffectFromOthers(0, 0, new Vector2(), false, SpawnLane.Right);
			DelayedCallback(254, FireShellWave02);
		}


		/// <summary>
		/// All three shells pass 1 as the first argument and 0 as the second, so only spawn call,
		/// position, collision, flag and lane set them apart.
		/// </summary>
		private void FireShellWave04()
		{
			SpawnShell(1, 0, new Vector2(477f, 603f), CollisionType.UnitCollision, false, SpawnLane.Left);
			SpawnShellAtPoint(1, 0, new Vector2(1139f, 2f), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnShellAt(1, 0, new Vector2(1207f, 1751f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}


		/// <summary>
		/// Schedules FireShellWave21, which no other phase uses.
		/// </summary>
		public void PlayRaidPhase(string eventName)
		{
			AddMaskOnController(0);
			SpawnEffectOnController(1, 1, new Vector2(), false, SpawnLane.Right);
			DelayedCallbackAlt(1919, FireShellWave21);
		}



		/// <summary>
		/// Shares FireShellWave26 with PlaySiegePhase; both grant mask 0 first, but the waits
		/// differ (947 here, 1064 there).
		/// </summary>
		public void PlayBarragePhase(string eventName)
		{
			GrantMask(0);
			SpawnEffectAt(7, 0, new Vector2(), false, SpawnLane.Right);
			DelayedCallbackAlt(947, FireShellWave26);
		}

		/// <summary>
		/// At 1980 this is the longest delay among the phases; the same wave follows
		/// PlayCavalryPhase after 999.
		/// </summary>
		public void PlayAmbushPhase(string eventName)
		{
			AddMaskOnController(1);
			SpawnEffectFromOthers(1, 1, new Vector2(), true, SpawnLane.Right);
			DelayedCallbackAlt(1980, FireShellWave23);
		}

		/// <summary>
		/// Same wave as PlayAmbushPhase but a different mask call: AddMaskOnItem(1) here versus
		/// AddMaskOnController(1) there.
		/// </summary>
		public void PlayCavalryPhase(string eventName)
		{
			AddMaskOnItem(1);
			SpawnEffect(3, 1, new Vector2(), true, SpawnLane.Right);
			DelayedCallbackAlt(999, FireShellWave23);
		}

		/// <summary>
		/// Reuses FireShellWave02 after 1931, so its shells match Volley's and Hold's; only timing,
		/// mask and effect differ.
		/// </summary>
		public void PlayPincerPhase(string eventName)
		{
			AddMaskOnController(1);
			SpawnEffectAt(2, 1, new Vector2(), true, SpawnLane.Left);
			DelayedCallbackAlt(1931, FireShellWave02);
		}


		/// <summary>
		/// All three use SpawnShellAtPoint with second argument 1, flag false and the Right lane;
		/// only first argument, collision type and position vary.
		/// </summary>
		private void FireShellWave05()
		{
			SpawnShellAtPoint(0, 1, new Vector2(1273f, 1599f), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnShellAtPoint(0, 1, new Vector2(1758f, 138f), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnShellAtPoint(4, 1, new Vector2(527f, 1227f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}

		/// <summary>
		/// Passes 850 to DelayedCallback, the same number PlayRallyPhase passes to
		/// DelayedCallbackAlt, so equal delays can still go through different helpers.
		/// </summary>
		public void PlayFlankPhase(string eventName)
		{
			AddMaskOnController(0);
			SpawnEffectAt(8, 1, new Vector2(), false, SpawnLane.Right);
			DelayedCallback(850, FireShellWave10);
		}


		private void FireShellWave06()
		{
			SpawnShellAtPoint(0, 1, new Vector2(1149f, 608f), CollisionType.UnitCollision, true, SpawnLane.Right);
			SpawnShellAt(4, 1, new Vector2(1167f, 1500f), CollisionType.HeroCollision, false, SpawnLane.Left);
			SpawnShellAt(6, 0, new Vector2(961f, 479f), CollisionType.UnitCollision, true, SpawnLane.Left);
		}

		public void PlayHoldPhase(string eventName)
		{
			AddMaskOnController(1);
			SpawnEffect(8, 0, new Vector2(), true, SpawnLane.Right);
			DelayedCallback(637, FireShellWave02);
		}

		/// <summary>
		/// The only caller of FireShellWave18.
		/// </summary>
		public void PlayBreakthroughPhase(string eventName)
		{
			GrantMask(0);
			SpawnEffectFromController(3, 1, new Vector2(), false, SpawnLane.Right);
			DelayedCallbackAlt(1387, FireShellWave18);
		}


		/// <summary>
		/// Scheduled by PlayFinalPhase after 364; uses each of the three spawn variants once.
		/// </summary>
		private void FireShellWave07()
		{
			SpawnShell(0, 0, new Vector2(592f, 378f), CollisionType.UnitCollision, true, SpawnLane.Left);
			SpawnShellAt(1, 1, new Vector2(280f, 1575f), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnShellAtPoint(4, 1, new Vector2(546f, 906f), CollisionType.UnitCollision, true, SpawnLane.Left);
		}



		/// <summary>
		/// All three shells pass false for the flag; the two SpawnShellAt calls target the Right
		/// lane and the last shell the Left.
		/// </summary>
		private void FireShellWave08()
		{
			SpawnShellAt(1, 1, new Vector2(1967f, 1960f), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnShellAt(1, 0, new Vector2(1324f, 1914f), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnShellAtPoint(7, 1, new Vector2(1765f, 819f), CollisionType.HeroCollision, false, SpawnLane.Left);
		}

		/// <summary>
		/// Spawns its effect through SpawnEffectFromOthers with the flag true, then waits only 364.
		/// </summary>
		public void PlayFinalPhase(string eventName)
		{
			AddMaskOnController(1);
			SpawnEffectFromOthers(4, 0, new Vector2(), true, SpawnLane.Left);
			DelayedCallbackAlt(364, FireShellWave07);
		}


		/// <summary>
		/// The last two calls match in every argument except position.
		/// </summary>
		private void FireShellWave09()
		{
			SpawnShellAt(0, 0, new Vector2(387f, 593f), CollisionType.HeroCollision, true, SpawnLane.Right);
			SpawnShellAtPoint(8, 1, new Vector2(1270f, 1053f), CollisionType.UnitCollision, true, SpawnLane.Right);
			SpawnShellAtPoint(8, 1, new Vector2(1309f, 1980f), CollisionType.UnitCollision, true, SpawnLane.Right);
		}


		/// <summary>
		/// Run only by PlayFlankPhase.
		/// </summary>
		private void FireShellWave10()
		{
			SpawnShellAt(0, 1, new Vector2(1114f, 224f), CollisionType.UnitCollision, false, SpawnLane.Left);
			SpawnShellAtPoint(4, 1, new Vector2(138f, 83f), CollisionType.HeroCollision, true, SpawnLane.Right);
			SpawnShell(3, 0, new Vector2(873f, 1488f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}

		/// <summary>
		/// Shared by PlayRetreatPhase (753) and PlayCollapsePhase (1613).
		/// </summary>
		private void FireShellWave11()
		{
			SpawnShellAt(1, 0, new Vector2(110f, 761f), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnShell(4, 0, new Vector2(1652f, 200f), CollisionType.UnitCollision, true, SpawnLane.Right);
			SpawnShellAtPoint(1, 0, new Vector2(185f, 957f), CollisionType.HeroCollision, false, SpawnLane.Left);
		}

		private void FireShellWave12()
		{
			SpawnShellAt(0, 0, new Vector2(378f, 736f), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnShellAtPoint(6, 1, new Vector2(406f, 301f), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnShellAtPoint(4, 1, new Vector2(1872f, 1900f), CollisionType.HeroCollision, true, SpawnLane.Left);
		}

		public void PlayRetreatPhase(string eventName)
		{
			AddMaskOnController(1);
			SpawnEffect(6, 1, new Vector2(), false, SpawnLane.Right);
			DelayedCallbackAlt(753, FireShellWave11);
		}

		/// <summary>
		/// One of four phases ending in FireShellWave15; its 1901 wait is the longest of the four
		/// (Encircle 1723, Flankward 846, Feint 408).
		/// </summary>
		public void PlayChargePhase(string eventName)
		{
			AddMaskOnController(1);
			SpawnEffectFromOthers(2, 1, new Vector2(), true, SpawnLane.Left);
			DelayedCallbackAlt(1901, FireShellWave15);
		}
		/// <summary>
		/// Two SpawnShell calls, both HeroCollision with flag true, then one SpawnShellAtPoint with
		/// UnitCollision and false.
		/// </summary>
		private void FireShellWave13()
		{
			SpawnShell(1, 0, new Vector2(1091f, 866f), CollisionType.HeroCollision, true, SpawnLane.Right);
			SpawnShell(8, 0, new Vector2(508f, 901f), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnShellAtPoint(8, 1, new Vector2(237f, 1126f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}


		public void PlaySiegePhase(string eventName)
		{
			GrantMask(0);
			SpawnEffect(1, 0, new Vector2(), true, SpawnLane.Right);
			DelayedCallbackAlt(1064, FireShellWave26);
		}

		public void PlayDivePhase(string eventName)
		{
			AddMaskOnController(0);
			SpawnEffectFromController(8, 1, new Vector2(), true, SpawnLane.Left);
			DelayedCallbackAlt(1241, FireShellWave03);
		}

		/// <summary>
		/// Reached only through PlayOverrunPhase, via DelayedCallback after 1741.
		/// </summary>
		private void FireShellWave14()
		{
			SpawnShellAtPoint(1, 1, new Vector2(635f, 299f), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnShellAt(6, 0, new Vector2(263f, 23f), CollisionType.HeroCollision, false, SpawnLane.Left);
			SpawnShellAtPoint(1, 0, new Vector2(401f, 709f), CollisionType.HeroCollision, true, SpawnLane.Left);
		}

		/// <summary>
		/// The most shared wave: four phases schedule it, so edits here change Charge, Encircle,
		/// Feint and Flankward alike. All three shells pass second argument 1 and flag true.
		/// </summary>
		private void FireShellWave15()
		{
			SpawnShellAtPoint(0, 1, new Vector2(1833f, 1834f), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnShellAt(0, 1, new Vector2(1624f, 1587f), CollisionType.HeroCollision, true, SpawnLane.Right);
			SpawnShellAtPoint(4, 1, new Vector2(1814f, 148f), CollisionType.UnitCollision, true, SpawnLane.Right);
		}


		private void FireShellWave16()
		{
			SpawnShell(1, 1, new Vector2(437f, 469f), CollisionType.UnitCollision, true, SpawnLane.Left);
			SpawnShell(4, 0, new Vector2(1041f, 1374f), CollisionType.UnitCollision, false, SpawnLane.Left);
			SpawnShellAtPoint(4, 1, new Vector2(1191f, 406f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}

		/// <summary>
		/// The only phase that spawns its effect through SpawnEffectNode; it is followed by
		/// FireShellWave17.
		/// </summary>
		public void PlaySweepPhase(string eventName)
		{
			AddMaskOnController(1);
			SpawnEffectNode(8, 1, new Vector2(), true, SpawnLane.Right);
			DelayedCallbackAlt(1766, FireShellWave17);
		}

		private void FireShellWave17()
		{
			SpawnShellAtPoint(1, 0, new Vector2(1727f, 323f), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnShellAtPoint(0, 0, new Vector2(87f, 819f), CollisionType.UnitCollision, false, SpawnLane.Left);
			SpawnShellAt(7, 1, new Vector2(750f, 383f), CollisionType.HeroCollision, false, SpawnLane.Left);
		}

		/// <summary>
		/// All three shells use the Left lane and UnitCollision.
		/// </summary>
		private void FireShellWave18()
		{
			SpawnShellAtPoint(0, 0, new Vector2(1706f, 675f), CollisionType.UnitCollision, true, SpawnLane.Left);
			SpawnShellAt(2, 1, new Vector2(1044f, 1738f), CollisionType.UnitCollision, false, SpawnLane.Left);
			SpawnShellAt(4, 1, new Vector2(108f, 497f), CollisionType.UnitCollision, true, SpawnLane.Left);
		}


		public void PlayEncirclePhase(string eventName)
		{
			AddMaskOnController(0);
			SpawnEffectFromController(1, 1, new Vector2(), true, SpawnLane.Right);
			DelayedCallbackAlt(1723, FireShellWave15);
		}

		/// <summary>
		/// With a wait of 408, this is the quickest of the phases that lead into FireShellWave15.
		/// </summary>
		public void PlayFeintPhase(string eventName)
		{
			AddMaskOnItem(1);
			SpawnEffectAt(7, 1, new Vector2(), false, SpawnLane.Right);
			DelayedCallbackAlt(408, FireShellWave15);
		}

		/// <summary>
		/// All three shells pass false for the flag.
		/// </summary>
		private void FireShellWave19()
		{
			SpawnShellAtPoint(1, 1, new Vector2(1307f, 1688f), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnShellAt(6, 0, new Vector2(950f, 1913f), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnShellAtPoint(6, 1, new Vector2(358f, 866f), CollisionType.HeroCollision, false, SpawnLane.Left);
		}




		/// <summary>
		/// Second caller of FireShellWave11, waiting more than twice as long as PlayRetreatPhase
		/// (1613 vs 753).
		/// </summary>
		public void PlayCollapsePhase(string eventName)
		{
			AddMaskOnController(1);
			SpawnEffectFromController(5, 0, new Vector2(), false, SpawnLane.Left);
			DelayedCallbackAlt(1613, FireShellWave11);
		}

		/// <summary>
		/// The only caller of FireShellWave24.
		/// </summary>
		public void PlayRallyPhase(string eventName)
		{
			GrantMask(0);
			SpawnEffectAt(0, 0, new Vector2(), true, SpawnLane.Right);
			DelayedCallbackAlt(850, FireShellWave24);
		}



		/// <summary>
		/// Follows PlayWindupPhase after 304; all three shells pass second argument 0 and
		/// UnitCollision.
		/// </summary>
		private void FireShellWave20()
		{
			SpawnShellAt(0, 0, new Vector2(1345f, 1023f), CollisionType.UnitCollision, true, SpawnLane.Right);
			SpawnShellAtPoint(4, 0, new Vector2(1429f, 1350f), CollisionType.UnitCollision, true, SpawnLane.Right);
			SpawnShellAtPoint(3, 0, new Vector2(1259f, 1737f), CollisionType.UnitCollision, false, SpawnLane.Left);
		}

		public void PlayOverrunPhase(string eventName)
		{
			GrantMask(0);
			SpawnEffectFromOthers(0, 1, new Vector2(), true, SpawnLane.Right);
			DelayedCallback(1741, FireShellWave14);
		}


		/// <summary>
		/// All three pass second argument 1 and false for the flag.
		/// </summary>
		private void FireShellWave21()
		{
			SpawnShell(0, 1, new Vector2(1749f, 66f), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnShell(5, 1, new Vector2(1756f, 328f), CollisionType.UnitCollision, false, SpawnLane.Left);
			SpawnShellAt(8, 1, new Vector2(1899f, 754f), CollisionType.HeroCollision, false, SpawnLane.Right);
		}

		/// <summary>
		/// All three pass second argument 1; the last two use HeroCollision.
		/// </summary>
		private void FireShellWave22()
		{
			SpawnShellAt(0, 1, new Vector2(1119f, 1011f), CollisionType.UnitCollision, false, SpawnLane.Left);
			SpawnShell(6, 1, new Vector2(692f, 546f), CollisionType.HeroCollision, true, SpawnLane.Left);
			SpawnShell(7, 1, new Vector2(968f, 778f), CollisionType.HeroCollision, false, SpawnLane.Right);
		}

		public void PlayFlankwardPhase(string eventName)
		{
			AddMaskOnController(1);
			SpawnEffectAt(4, 1, new Vector2(), false, SpawnLane.Right);
			DelayedCallbackAlt(846, FireShellWave15);
		}

		#region hide
		/// <summary>
		/// Schedules an inline delegate instead of a wave method, with a delay of 0.4 rather than a
		/// whole number; DelayedCallback therefore accepts a fractional delay.
		/// </summary>
		public void Begine(string eventName)
		{
			GrantMask(0);
			SpawnEffectFromOthers(2, 0, new Vector2(), false, SpawnLane.Right);
			DelayedCallback(0.4F, delegate
			{
				// All three shells get the same position (-0.7, 3), collision, flag and lane; only
				// the first argument differs (1, 2, then 3). Every wave method instead uses
				// whole-number coordinates from 2 to 1993.
				SpawnShellAt(1, 0, new Vector2(-0.7F, 3), CollisionType.HeroCollision, false, SpawnLane.Right);
				SpawnShellAt(2, 0, new Vector2(-0.7F, 3), CollisionType.HeroCollision, false, SpawnLane.Right);
				SpawnShellAt(3, 0, new Vector2(-0.7F, 3), CollisionType.HeroCollision, false, SpawnLane.Right);
			});
		}
		/// <summary>
		/// Shared by Ambush (1980) and Cavalry (999); all three shells use UnitCollision.
		/// </summary>
		private void FireShellWave23()
		{
			SpawnShell(1, 1, new Vector2(159f, 1278f), CollisionType.UnitCollision, true, SpawnLane.Left);
			SpawnShell(8, 1, new Vector2(1193f, 1834f), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnShellAtPoint(7, 1, new Vector2(942f, 856f), CollisionType.UnitCollision, true, SpawnLane.Right);
		}
		private void FireShellWave24()
		{
			SpawnShellAtPoint(0, 0, new Vector2(442f, 633f), CollisionType.UnitCollision, false, SpawnLane.Right);
			SpawnShell(5, 0, new Vector2(1894f, 1530f), CollisionType.HeroCollision, true, SpawnLane.Right);
			SpawnShellAt(6, 1, new Vector2(1862f, 1581f), CollisionType.UnitCollision, false, SpawnLane.Left);
		}
		/// <summary>
		/// All three calls go through SpawnShellAtPoint and pass second argument 0.
		/// </summary>
		private void FireShellWave25()
		{
			SpawnShellAtPoint(1, 0, new Vector2(1719f, 740f), CollisionType.HeroCollision, false, SpawnLane.Left);
			SpawnShellAtPoint(0, 0, new Vector2(1812f, 1258f), CollisionType.UnitCollision, true, SpawnLane.Left);
			SpawnShellAtPoint(2, 0, new Vector2(859f, 25f), CollisionType.HeroCollision, false, SpawnLane.Right);
		}

		/// <summary>
		/// Shared by Barrage and Siege; every shell uses the Right lane, and the two SpawnShellAt
		/// calls repeat first argument 7.
		/// </summary>
		private void FireShellWave26()
		{
			SpawnShellAtPoint(0, 1, new Vector2(1753f, 845f), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnShellAt(7, 0, new Vector2(823f, 376f), CollisionType.UnitCollision, true, SpawnLane.Right);
			SpawnShellAt(7, 0, new Vector2(1657f, 732f), CollisionType.HeroCollision, true, SpawnLane.Right);
		}
		/// <summary>
		/// Two shells go to the Right lane and one to the Left, all with flag false.
		/// </summary>
		private void FireShellWave27()
		{
			SpawnShellAtPoint(0, 0, new Vector2(1948f, 1684f), CollisionType.HeroCollision, false, SpawnLane.Right);
			SpawnShellAt(1, 1, new Vector2(1993f, 1318f), CollisionType.HeroCollision, false, SpawnLane.Left);
			SpawnShell(4, 1, new Vector2(1751f, 128f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}

		#endregion
	}
}
