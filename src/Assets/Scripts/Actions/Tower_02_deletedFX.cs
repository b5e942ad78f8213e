/*
 * Pairs a reset with one effect spawn in every handler. Each method first calls ResetController or
 * ResetCore, both inherited, and then one of six inherited spawn helpers with literal arguments.
 * Offsets are always zero and both integer arguments are only ever 0 or 1. Handlers therefore
 * differ only in the reset chosen, the helper, the integers, the flag and the SpawnLane. Within
 * each handler the reset always comes before the spawn, and no handler resets or spawns twice. No
 * fields are declared, so handlers share nothing here.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Tower_02_deletedFX : Action, IActionScript
	{
		public void Begine(string friendlyId)
		{
			// Begine matches TowerFx2 except for the lane, which is Right here and Left there.
			ResetController();
			SpawnEffectFromOthers(0, 0, new Vector2(0, 0), false, SpawnLane.Right);
		}

		public void TowerFx31(string friendlyId)
		{
			ResetController();
			// TowerFx31 and TowerFx21 make the same pair of calls, ResetController followed by
			// SpawnEffectAt(1, 0, zero, false, Left).
			SpawnEffectAt(1, 0, new Vector2(0, 0), false, SpawnLane.Left);
		}

		public void TowerFx2(string friendlyId)
		{
			ResetController();
			// TowerFx2 and TowerFx16 are identical, and so are TowerFx3 and TowerFx7. Edits meant
			// for both handlers of a pair must be made in each copy.
			SpawnEffectFromOthers(0, 0, new Vector2(0, 0), false, SpawnLane.Left);
		}

		public void TowerFx3(string friendlyId)
		{
			ResetCore();
			SpawnEffectNode(0, 0, new Vector2(0, 0), false, SpawnLane.Left);
		}

		public void TowerFx6(string friendlyId)
		{
			ResetController();
			SpawnEffectFromController(1, 1, new Vector2(0, 0), true, SpawnLane.Right);
		}

		public void TowerFx7(string friendlyId)
		{
			ResetCore();
			SpawnEffectNode(0, 0, new Vector2(0, 0), false, SpawnLane.Left);
		}

		public void TowerFx9(string friendlyId)
		{
			ResetCore();
			SpawnEffectNode(1, 1, new Vector2(0, 0), true, SpawnLane.Left);
		}

		public void TowerFx10(string friendlyId)
		{
			ResetController();
			SpawnEffectFromOthers(1, 1, new Vector2(0, 0), true, SpawnLane.Right);
		}

		public void TowerFx4(string friendlyId)
		{
			ResetCore();
			SpawnEffectNode(0, 0, new Vector2(0, 0), false, SpawnLane.Right);
		}

		public void TowerFx18(string friendlyId)
		{
			ResetCore();
			SpawnEffectAt(1, 0, new Vector2(0, 0), false, SpawnLane.Right);
		}

		public void TowerFx21(string friendlyId)
		{
			ResetController();
			SpawnEffectAt(1, 0, new Vector2(0, 0), false, SpawnLane.Left);
		}

		public void TowerFx34(string friendlyId)
		{
			ResetController();
			SpawnEffectAt(0, 0, new Vector2(0, 0), false, SpawnLane.Right);
		}

		public void TowerFx29(string friendlyId)
		{
			ResetCore();
			SpawnEffectFromOthers(1, 1, new Vector2(0, 0), true, SpawnLane.Right);
		}

		public void TowerFx25(string friendlyId)
		{
			ResetController();
			SpawnEffect(1, 0, new Vector2(0, 0), false, SpawnLane.Right);
		}

		public void TowerFx8(string friendlyId)
		{
			ResetController();
			SpawnEffectAt(1, 1, new Vector2(0, 0), false, SpawnLane.Right);
		}

		public void TowerFx11(string friendlyId)
		{
			ResetCore();
			SpawnEffectAt(0, 0, new Vector2(0, 0), false, SpawnLane.Right);
		}

		public void TowerFx27(string friendlyId)
		{
			ResetController();
			SpawnEffectFromOthers(1, 1, new Vector2(0, 0), false, SpawnLane.Left);
		}

		public void TowerFx14(string friendlyId)
		{
			ResetController();
			SpawnEffectNode(0, 1, new Vector2(0, 0), false, SpawnLane.Left);
		}

		public void TowerFx16(string friendlyId)
		{
			ResetController();
			SpawnEffectFromOthers(0, 0, new Vector2(0, 0), false, SpawnLane.Left);
		}

		public void TowerFx37(string friendlyId)
		{
			ResetController();
			SpawnEffectNode(1, 1, new Vector2(0, 0), false, SpawnLane.Right);
		}

		public void TowerFx17(string friendlyId)
		{
			ResetCore();
			SpawnEffectNode(0, 1, new Vector2(0, 0), false, SpawnLane.Left);
		}

		public void TowerFx12(string friendlyId)
		{
			// TowerFx12 and TowerFx28 spawn with the same arguments. They differ only in which
			// reset runs first, ResetCore here and ResetController there.
			ResetCore();
			SpawnEffectFromController(1, 0, new Vector2(0, 0), true, SpawnLane.Left);
		}

		public void TowerFx28(string friendlyId)
		{
			ResetController();
			SpawnEffectFromController(1, 0, new Vector2(0, 0), true, SpawnLane.Left);
		}

		public void TowerFx32(string friendlyId)
		{
			ResetController();
			SpawnEffectFromController(0, 0, new Vector2(0, 0), true, SpawnLane.Left);
		}

		public void TowerFx1(string friendlyId)
		{
			ResetController();
			SpawnEffectFromController(0, 1, new Vector2(0, 0), true, SpawnLane.Left);
		}

		public void TowerFx24(string friendlyId)
		{
			ResetController();
			SpawnEffectNode(1, 0, new Vector2(0, 0), false, SpawnLane.Right);
		}

		public void TowerFx20(string friendlyId)
		{
			ResetController();
			SpawnEffect(1, 0, new Vector2(0, 0), false, SpawnLane.Left);
		}

		public void TowerFx26(string friendlyId)
		{
			ResetCore();
			SpawnEffectAt(0, 0, new Vector2(0, 0), true, SpawnLane.Left);
		}

		public void TowerFx19(string friendlyId)
		{
			ResetController();
			SpawnEffectFromController(1, 1, new Vector2(0, 0), false, SpawnLane.Right);
		}

		public void TowerFx15(string friendlyId)
		{
			ResetCore();
			SpawnEffectFromOthers(1, 1, new Vector2(0, 0), false, SpawnLane.Right);
		}

		public void TowerFx13(string friendlyId)
		{
			ResetCore();
			SpawnEffectFromController(0, 1, new Vector2(0, 0), true, SpawnLane.Left);
		}

		public void TowerFx5(string friendlyId)
		{
			ResetCore();
			SpawnEffectOnController(1, 0, new Vector2(0, 0), true, SpawnLane.Right);
		}

		public void TowerFx22(string friendlyId)
		{
			ResetCore();
			SpawnEffectNode(1, 1, new Vector2(0, 0), true, SpawnLane.Right);
		}

		public void TowerFx23(string friendlyId)
		{
			ResetCore();
			SpawnEffectOnController(0, 0, new Vector2(0, 0), true, SpawnLane.Left);
		}

		public void TowerFx30(string friendlyId)
		{
			ResetController();
			SpawnEffectOnController(1, 0, new Vector2(0, 0), true, SpawnLane.Right);
		}

		public void TowerFx33(string friendlyId)
		{
			ResetCore();
			// TowerFx33 and TowerFx35 differ only in lane, Left here and Right in TowerFx35. Both
			// run ResetCore and pass 0 and 1 with a true flag.
			SpawnEffectAt(0, 1, new Vector2(0, 0), true, SpawnLane.Left);
		}

		public void TowerFx35(string friendlyId)
		{
			ResetCore();
			SpawnEffectAt(0, 1, new Vector2(0, 0), true, SpawnLane.Right);
		}

		public void TowerFx36(string friendlyId)
		{
			ResetCore();
			SpawnEffectOnController(1, 1, new Vector2(0, 0), false, SpawnLane.Left);
		}
	}
}
