/*
 * Holds level actions that each take a string argument they ignore, select slot 0 or 1 on the
 * LevelController singleton through Instance2, and then call one spawn helper from the Action base
 * class. The helper follows the word in the method name: Rune calls SpawnEffectOnController, Tower
 * calls SpawnEffectFromController, Wall calls SpawnEffectFromOthers, Trap calls SpawnEffectNode,
 * Mine calls SpawnEffectAt and Beacon calls SpawnEffect. Begine selects slot 1 and calls
 * SpawnEffectFromOthers. Every spawn call passes two integers that are each 0 or 1, a zero
 * Vector2, a flag and a lane. The class adds no fields, so any state between calls lives on the
 * controller or in the base class.
 */
namespace Defense.Actions
{
	/// <summary>
	/// Every action has the same shape, a public void method with one string parameter, and a new
	/// action should keep that shape; no method here reads the argument.
	/// </summary>
	public class Rune_diamond : Defense.LevelGame.Action, IActionScript
	{
		public void SelectSlot0PlaceRune1(string argument)
		{
			// SelectSlot runs before the spawn call. If the two were swapped, the spawn would run
			// while the slot chosen by an earlier action is still selected.
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			// default(UnityEngine.Vector2) is (0, 0), so every spawn in this class gets a zero
			// vector for that parameter. The two leading integers here are 0 and 1.
			SpawnEffectOnController(0, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Left);
		}

		public void SelectSlot0PlaceTower2(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectFromController(1, 0, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceWall3(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectFromOthers(0, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Left);
		}

		public void SelectSlot0PlaceTrap4(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectNode(0, 0, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceMine5(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			// Mine5 and Mine6 differ only in the two integers: 1, 1 here against 0, 0 in
			// SelectSlot0PlaceMine6.
			SpawnEffectAt(1, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceMine6(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectAt(0, 0, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot1PlaceTower7(string argument)
		{
			// Slot 1 actions follow the same two-step sequence as the slot 0 ones and differ only
			// in the SelectSlot index and the spawn arguments.
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			SpawnEffectFromController(0, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot1PlaceWall8(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			SpawnEffectFromOthers(1, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Left);
		}

		public void SelectSlot1PlaceMine9(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			SpawnEffectAt(0, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Left);
		}

		public void SelectSlot1PlaceWall10(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			SpawnEffectFromOthers(0, 0, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceRune11(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			// Differs from SelectSlot0PlaceRune1 only in the lane: Right here, Left there.
			SpawnEffectOnController(0, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceMine12(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectAt(1, 0, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Left);
		}

		public void SelectSlot0PlaceTower13(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectFromController(0, 0, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceWall14(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectFromOthers(0, 0, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot1PlaceWall15(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			SpawnEffectFromOthers(0, 1, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceTower16(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectFromController(1, 1, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Left);
		}

		public void SelectSlot0PlaceRune17(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			// Same as SelectSlot0PlaceRune1 except that the flag is true.
			SpawnEffectOnController(0, 1, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Left);
		}

		public void SelectSlot0PlaceTower18(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectFromController(1, 1, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceTower19(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			// Same calls as SelectSlot0PlaceTower25 and SelectSlot0PlaceTower29: slot 0, then
			// SpawnEffectFromController(1, 0, zero, false, Right). Each is a separate copy, so
			// editing one leaves the others unchanged.
			SpawnEffectFromController(1, 0, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot1PlaceBeacon20(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			// SelectSlot1PlaceBeacon33 repeats exactly these two calls.
			SpawnEffect(1, 0, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Right);
		}

		public void Begine(string argument)
		{
			// Begine does the same as SelectSlot1PlaceWall10: slot 1, then
			// SpawnEffectFromOthers(0, 0, zero, false, Right).
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			SpawnEffectFromOthers(0, 0, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceTrap22(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectNode(1, 0, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot1PlaceTrap23(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			// Matches SelectSlot0PlaceTrap22 except for the slot index passed to SelectSlot.
			SpawnEffectNode(1, 0, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Right);
		}

		/// <summary>
		/// The empty constructor sets nothing up, so any action method can be called right after
		/// construction without further setup in this class.
		/// </summary>
		public Rune_diamond()
		{}

		public void SelectSlot0PlaceTrap24(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectNode(1, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceTower25(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectFromController(1, 0, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot1PlaceWall26(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			SpawnEffectFromOthers(0, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceBeacon27(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffect(1, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot1PlaceTower28(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			// Tower28 is the only Tower action that pairs slot 1 with the left lane; Tower7 and
			// Tower31 use slot 1 with the right lane.
			SpawnEffectFromController(1, 0, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Left);
		}

		public void SelectSlot0PlaceTower29(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectFromController(1, 0, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceTower30(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectFromController(0, 0, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Left);
		}

		public void SelectSlot1PlaceTower31(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			SpawnEffectFromController(1, 0, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceMine32(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectAt(0, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot1PlaceBeacon33(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			SpawnEffect(1, 0, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot1PlaceBeacon34(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(1);
			// Differs from SelectSlot1PlaceBeacon33 only in the second integer, 1 instead of 0.
			SpawnEffect(1, 1, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceTrap35(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectNode(0, 0, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Left);
		}

		public void SelectSlot0PlaceTrap36(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			// Trap35 and Trap36 share slot 0 and the left lane. Trap36 passes 0, 1 and true where
			// Trap35 passes 0, 0 and false.
			SpawnEffectNode(0, 1, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Left);
		}

		public void SelectSlot0PlaceTower37(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			SpawnEffectFromController(1, 1, default(UnityEngine.Vector2), false, LevelGame.SpawnLane.Right);
		}

		public void SelectSlot0PlaceBeacon38(string argument)
		{
			Telravo.Singleton<LevelGame.LevelController>.Instance2.SelectSlot(0);
			// Same as SelectSlot0PlaceBeacon27 except that the flag is true and the lane is Left;
			// it still uses slot 0 and the integers 1, 1.
			SpawnEffect(1, 1, default(UnityEngine.Vector2), true, LevelGame.SpawnLane.Left);
		}
	}
}
