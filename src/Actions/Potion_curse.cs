/*
 * Defines an action whose public methods each play one fixed burst of effects, with every argument
 * written as a literal. Every method runs the same three steps in the same order:
 * CreateLightEffect with four floats and a Color32, then one of several SpawnEffect helpers at
 * default(Vector2), then one of the SpawnShell helpers at a fixed Vector2 with a CollisionType, a
 * bool and a SpawnLane. All these helpers are inherited from Defense.LevelGame.Action. The class
 * declares no fields, so nothing in it links one method's call to another's.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    /// <summary>
    /// Holds no data of its own beyond what Action provides, and each method's outcome is set
    /// entirely by the literals in its body, so two calls to the same method always pass identical
    /// arguments.
    /// </summary>
    public class Potion_curse : Defense.LevelGame.Action, IActionScript
    {
        /// <summary>
        /// Its light-effect values (0.5, 0.2, 1, 1) are far smaller than the other methods', whose
        /// values run into the hundreds or thousands. The effect goes on the Left lane and the
        /// shell on the Right.
        /// </summary>
        public void Begine(string parameter)
		{
			// Color32 takes byte channels in r, g, b, a order, so this is red 251, green 100, blue
			// 238 with alpha 0; a literal above 255 would not compile.
			CreateLightEffect(0.5f, 0.2f, 1f, 1f, new Color32(251, 100, 238, 0));
			SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);
			// The shell offset is 9 on x and 0 on y, while the effect call above gets
			// default(Vector2), which is (0, 0).
			Vector2 vector = new Vector2(9f, 0f);
			SpawnShellAt(0, 0, vector, CollisionType.UnitCollision, false, SpawnLane.Right);
		}

		/// <summary>
		/// Reverses Begine's lane split, with the effect on Right and the shell on Left. The shell
		/// goes through SpawnShellAtPoint with HeroCollision rather than SpawnShellAt with
		/// UnitCollision.
		/// </summary>
		public void PlayPurpleLaneSequence(string parameter)
		{
			this.CreateLightEffect(138f, 1950f, 1540f, 1173f, new Color32(87, 1, 92, 0));
			this.SpawnEffectFromOthers(0, 1, default(Vector2), false, SpawnLane.Right);
			// These coordinates are in the thousands, far beyond Begine's (9, 0). Nothing here
			// scales them, so they reach SpawnShellAtPoint as written.
			Vector2 vector = new Vector2(1707f, 1977f);
			this.SpawnShellAtPoint(1, 1, vector, CollisionType.HeroCollision, false, SpawnLane.Left);
		}

		/// <summary>
		/// Uses the same SpawnShellAt, UnitCollision and (0, 0) integer pairs as Begine, but calls
		/// SpawnEffectOnController for the effect and keeps both spawns on Left.
		/// </summary>
		public void PlayWestLaneSequence(string parameter)
		{
			// Alpha here is 1 rather than the 0 that most of the other methods use.
			this.CreateLightEffect(856f, 1525f, 1201f, 94f, new Color32(71, 37, 220, 1));
			this.SpawnEffectOnController(0, 0, default(Vector2), false, SpawnLane.Left);
			Vector2 vector = new Vector2(592f, 1987f);
			this.SpawnShellAt(0, 0, vector, CollisionType.UnitCollision, false, SpawnLane.Left);
		}

		/// <summary>
		/// Passes true as the shell flag, the first method in the class to do so. The effect goes
		/// through SpawnEffectNode on Right and the shell lands on Left.
		/// </summary>
		public void PlayOrangeLaneSequence(string parameter)
		{
			this.CreateLightEffect(347f, 1196f, 75f, 1613f, new Color32(167, 179, 166, 1));
			this.SpawnEffectNode(1, 1, default(Vector2), false, SpawnLane.Right);
			Vector2 vector = new Vector2(605f, 626f);
			this.SpawnShellAt(0, 1, vector, CollisionType.HeroCollision, true, SpawnLane.Left);
		}

		/// <summary>
		/// Keeps both the effect and the shell on the Right lane, with a HeroCollision shell placed
		/// through SpawnShellAtPoint.
		/// </summary>
		public void PlayGreenLaneSequence(string parameter)
		{
			this.CreateLightEffect(1177f, 171f, 102f, 1542f, new Color32(140, 110, 145, 0));
			this.SpawnEffectNode(1, 1, default(Vector2), false, SpawnLane.Right);
			Vector2 vector = new Vector2(584f, 1376f);
			this.SpawnShellAtPoint(0, 1, vector, CollisionType.HeroCollision, false, SpawnLane.Right);
		}

		public void PlayLateGreenSequence(string parameter)
		{
			this.CreateLightEffect(521f, 1027f, 49f, 485f, new Color32(64, 113, 110, 0));
			// The effect flag is true while the shell flag stays false. Every method above this
			// one passes false to the effect flag.
			this.SpawnEffectFromOthers(0, 1, default(Vector2), true, SpawnLane.Right);
			Vector2 vector = new Vector2(722f, 1231f);
			this.SpawnShell(0, 0, vector, CollisionType.UnitCollision, false, SpawnLane.Left);
		}

		public void PlayEarlyGreenSequence(string parameter)
		{
			this.CreateLightEffect(79f, 288f, 76f, 622f, new Color32(252, 105, 40, 0));
			this.SpawnEffectOnController(0, 1, default(Vector2), false, SpawnLane.Left);
			Vector2 vector = new Vector2(1752f, 1559f);
			this.SpawnShellAtPoint(1, 0, vector, CollisionType.UnitCollision, false, SpawnLane.Right);
		}

		public void PlayBrownLaneSequence(string parameter)
		{
			this.CreateLightEffect(735f, 1341f, 1130f, 934f, new Color32(196, 203, 116, 1));
			this.SpawnEffectOnController(0, 0, default(Vector2), false, SpawnLane.Left);
			Vector2 vector = new Vector2(1028f, 471f);
			this.SpawnShellAt(0, 0, vector, CollisionType.HeroCollision, false, SpawnLane.Right);
		}

		public void PlayLimeLaneSequence(string parameter)
		{
			this.CreateLightEffect(662f, 1256f, 434f, 336f, new Color32(246, 225, 154, 0));
			// The flags are the other way round here: the effect flag is false and the shell flag
			// is true. The plain SpawnShell helper is used, with both spawns on Left.
			this.SpawnEffectFromController(1, 1, default(Vector2), false, SpawnLane.Left);
			Vector2 vector = new Vector2(224f, 867f);
			this.SpawnShell(1, 0, vector, CollisionType.UnitCollision, true, SpawnLane.Left);
		}

		public void PlayTealLaneSequence(string parameter)
		{
			this.CreateLightEffect(414f, 226f, 1475f, 152f, new Color32(159, 175, 228, 0));
			// Both spawns are on Right, as in PlayGreenLaneSequence, but through SpawnEffectAt and
			// SpawnShellAt, with the shell's first integer set to 1.
			this.SpawnEffectAt(0, 0, default(Vector2), false, SpawnLane.Right);
			Vector2 vector = new Vector2(1102f, 1343f);
			this.SpawnShellAt(1, 0, vector, CollisionType.HeroCollision, false, SpawnLane.Right);
		}

		public void PlayPinkLaneSequence(string parameter)
		{
			this.CreateLightEffect(587f, 154f, 1545f, 1586f, new Color32(199, 125, 179, 0));
			this.SpawnEffectNode(0, 1, default(Vector2), false, SpawnLane.Right);
			Vector2 vector = new Vector2(974f, 322f);
			this.SpawnShellAt(0, 1, vector, CollisionType.HeroCollision, true, SpawnLane.Left);
		}

		public void PlayEastLaneSequence(string parameter)
		{
			this.CreateLightEffect(289f, 70f, 1322f, 285f, new Color32(58, 125, 49, 0));
			this.SpawnEffectFromOthers(0, 1, default(Vector2), false, SpawnLane.Right);
			Vector2 vector = new Vector2(1900f, 814f);
			this.SpawnShellAtPoint(0, 1, vector, CollisionType.UnitCollision, true, SpawnLane.Left);
		}

		public void PlayRedLaneSequence(string parameter)
		{
			this.CreateLightEffect(823f, 1475f, 1192f, 1626f, new Color32(73, 231, 127, 0));
			this.SpawnEffectAt(0, 1, default(Vector2), false, SpawnLane.Right);
			Vector2 vector = new Vector2(403f, 1744f);
			this.SpawnShell(0, 0, vector, CollisionType.UnitCollision, false, SpawnLane.Right);
		}

		public void PlayOpeningSequence(string parameter)
		{
			this.CreateLightEffect(1680f, 1630f, 1096f, 1732f, new Color32(94, 191, 130, 0));
			// Sets both the effect flag and the shell flag to true, and splits the lanes with the
			// effect on Left and the shell on Right.
			this.SpawnEffectFromController(1, 0, default(Vector2), true, SpawnLane.Left);
			Vector2 vector = new Vector2(295f, 1891f);
			this.SpawnShellAtPoint(0, 0, vector, CollisionType.HeroCollision, true, SpawnLane.Right);
		}

		public void PlayLateRedSequence(string parameter)
		{
			this.CreateLightEffect(1477f, 1618f, 1518f, 768f, new Color32(198, 56, 123, 0));
			this.SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);
			Vector2 vector = new Vector2(1363f, 137f);
			this.SpawnShellAt(1, 0, vector, CollisionType.UnitCollision, false, SpawnLane.Left);
		}

		public void PlayMagentaLaneSequence(string parameter)
		{
			this.CreateLightEffect(995f, 1772f, 1413f, 1611f, new Color32(50, 152, 147, 0));
			// Uses the plain SpawnEffect helper with its flag set to true. The shell spawn through
			// SpawnShellAtPoint also passes true.
			this.SpawnEffect(0, 1, default(Vector2), true, SpawnLane.Right);
			Vector2 vector = new Vector2(1306f, 322f);
			this.SpawnShellAtPoint(1, 1, vector, CollisionType.HeroCollision, true, SpawnLane.Left);
		}

		public void PlayEndingSequence(string parameter)
		{
			this.CreateLightEffect(1261f, 1492f, 553f, 1086f, new Color32(124, 208, 194, 1));
			this.SpawnEffectAt(0, 1, default(Vector2), false, SpawnLane.Right);
			Vector2 vector = new Vector2(215f, 1555f);
			this.SpawnShell(0, 0, vector, CollisionType.HeroCollision, true, SpawnLane.Right);
		}

		public void PlayStartLaneSequence(string parameter)
		{
			this.CreateLightEffect(5f, 313f, 1210f, 353f, new Color32(171, 85, 229, 1));
			// The effect pair is (1, 1) with true on Left, and the shell pair is (1, 0) with false
			// at UnitCollision on Right.
			this.SpawnEffectOnController(1, 1, default(Vector2), true, SpawnLane.Left);
			Vector2 vector = new Vector2(514f, 354f);
			this.SpawnShellAt(1, 0, vector, CollisionType.UnitCollision, false, SpawnLane.Right);
		}

		public void PlayLatePurpleSequence(string parameter)
		{
			this.CreateLightEffect(1501f, 1146f, 149f, 1152f, new Color32(152, 222, 213, 0));
			// Both integer pairs start with 1 here, (1, 0) for the effect and (1, 1) for the
			// shell, while Begine passes only zeros.
			this.SpawnEffect(1, 0, default(Vector2), false, SpawnLane.Left);
			Vector2 vector = new Vector2(1096f, 780f);
			this.SpawnShell(1, 1, vector, CollisionType.UnitCollision, true, SpawnLane.Right);
		}

		public void PlayMidLaneSequence(string parameter)
		{
			this.CreateLightEffect(1106f, 559f, 377f, 721f, new Color32(195, 227, 134, 1));
			this.SpawnEffectOnController(1, 0, default(Vector2), false, SpawnLane.Right);
			Vector2 vector = new Vector2(187f, 836f);
			this.SpawnShell(1, 1, vector, CollisionType.UnitCollision, true, SpawnLane.Right);
		}

		public void PlayCrossLaneSequence(string parameter)
		{
			this.CreateLightEffect(1907f, 343f, 1891f, 1238f, new Color32(57, 174, 170, 1));
			// Both spawns use Left and UnitCollision. That matches Begine's collision type but not
			// its lane split.
			this.SpawnEffectFromController(0, 0, default(Vector2), false, SpawnLane.Left);
			Vector2 vector = new Vector2(1276f, 1217f);
			this.SpawnShell(1, 0, vector, CollisionType.UnitCollision, false, SpawnLane.Left);
		}

		public void PlayNorthLaneSequence(string parameter)
		{
			this.CreateLightEffect(356f, 1875f, 967f, 211f, new Color32(129, 156, 111, 0));
			this.SpawnEffectFromController(1, 1, default(Vector2), true, SpawnLane.Left);
			Vector2 vector = new Vector2(1239f, 1970f);
			this.SpawnShellAt(0, 1, vector, CollisionType.HeroCollision, false, SpawnLane.Right);
		}

		public void PlayCrimsonLaneSequence(string parameter)
		{
			this.CreateLightEffect(829f, 451f, 82f, 1221f, new Color32(141, 48, 141, 0));
			this.SpawnEffectOnController(0, 0, default(Vector2), true, SpawnLane.Left);
			Vector2 vector = new Vector2(1902f, 494f);
			this.SpawnShellAt(0, 1, vector, CollisionType.HeroCollision, false, SpawnLane.Right);
		}

		public void PlayIndigoLaneSequence(string parameter)
		{
			this.CreateLightEffect(1022f, 1741f, 1370f, 747f, new Color32(188, 224, 147, 1));
			this.SpawnEffectFromController(1, 0, default(Vector2), true, SpawnLane.Right);
			Vector2 vector = new Vector2(318f, 485f);
			this.SpawnShell(1, 1, vector, CollisionType.UnitCollision, true, SpawnLane.Left);
		}

		public void PlayMidwaySequence(string parameter)
		{
			this.CreateLightEffect(931f, 739f, 1366f, 619f, new Color32(199, 221, 72, 1));
			// SpawnEffectAt gets (1, 1) with false and SpawnShell gets (0, 1) with true, both on
			// Right.
			this.SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Right);
			Vector2 vector = new Vector2(80f, 1631f);
			this.SpawnShell(0, 1, vector, CollisionType.UnitCollision, true, SpawnLane.Right);
		}

		public void PlayGoldLaneSequence(string parameter)
		{
			this.CreateLightEffect(186f, 478f, 929f, 1026f, new Color32(138, 68, 25, 0));
			// Sets both flags to true and keeps both spawns on Right, with a HeroCollision shell
			// through SpawnShellAtPoint.
			this.SpawnEffect(0, 1, default(Vector2), true, SpawnLane.Right);
			Vector2 vector = new Vector2(1608f, 905f);
			this.SpawnShellAtPoint(0, 0, vector, CollisionType.HeroCollision, true, SpawnLane.Right);
		}

		public void PlaySouthLaneSequence(string parameter)
		{
			this.CreateLightEffect(1450f, 1268f, 1481f, 735f, new Color32(131, 137, 85, 0));
			this.SpawnEffectFromOthers(0, 1, default(Vector2), false, SpawnLane.Left);
			Vector2 vector = new Vector2(1823f, 1199f);
			this.SpawnShell(1, 0, vector, CollisionType.HeroCollision, false, SpawnLane.Right);
		}

		public void PlayFinalPinkSequence(string parameter)
		{
			this.CreateLightEffect(503f, 1082f, 1481f, 1034f, new Color32(188, 138, 246, 0));
			// The effect uses SpawnEffectFromOthers on Left with true, and the shell uses
			// SpawnShell on Right with true and HeroCollision.
			this.SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Left);
			Vector2 vector = new Vector2(147f, 292f);
			this.SpawnShell(1, 1, vector, CollisionType.HeroCollision, true, SpawnLane.Right);
		}

		/// <summary>
		/// Named differently from the Play…Sequence methods but follows the same three-step order.
		/// Both spawns are on Left, with a HeroCollision shell and 1 in every integer slot.
		/// </summary>
		public void SendEventAlt(string parameter)
		{
			this.CreateLightEffect(1690f, 1126f, 1616f, 1298f, new Color32(110, 98, 147, 0));
			this.SpawnEffectAt(1, 1, default(Vector2), true, SpawnLane.Left);
			Vector2 vector = new Vector2(153f, 1382f);
			this.SpawnShell(1, 1, vector, CollisionType.HeroCollision, false, SpawnLane.Left);
		}

		public void PlayBlueLaneSequence(string parameter)
		{
			this.CreateLightEffect(1822f, 782f, 1781f, 533f, new Color32(137, 39, 246, 1));
			// Puts 1 in every integer slot of both spawns and passes true only to the shell.
			this.SpawnEffectNode(1, 1, default(Vector2), false, SpawnLane.Left);
			Vector2 vector = new Vector2(1812f, 1763f);
			this.SpawnShellAt(1, 1, vector, CollisionType.UnitCollision, true, SpawnLane.Right);
		}

		public void PlayYellowLaneSequence(string parameter)
		{
			this.CreateLightEffect(795f, 1221f, 181f, 92f, new Color32(217, 225, 206, 0));
			this.SpawnEffect(0, 1, default(Vector2), true, SpawnLane.Right);
			Vector2 vector = new Vector2(1460f, 750f);
			this.SpawnShell(0, 1, vector, CollisionType.UnitCollision, false, SpawnLane.Left);
		}

		public void PlayCyanLaneSequence(string parameter)
		{
			this.CreateLightEffect(1541f, 746f, 1219f, 987f, new Color32(11, 113, 187, 1));
			// The effect pair is (1, 0) from SpawnEffectFromOthers on Right, and the shell pair is
			// (1, 1) through SpawnShellAt with HeroCollision on Left.
			this.SpawnEffectFromOthers(1, 0, default(Vector2), false, SpawnLane.Right);
			Vector2 vector = new Vector2(117f, 502f);
			this.SpawnShellAt(1, 1, vector, CollisionType.HeroCollision, false, SpawnLane.Left);
		}

		/// <summary>
		/// Sets nothing itself. Any setup comes from the parameterless Action base constructor,
		/// which runs before this empty body.
		/// </summary>
		public Potion_curse()
		{
		}
	}
}
