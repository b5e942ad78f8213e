/*
 * Holds 45 public string-parameter handlers on an Action that also implements IActionScript. Each
 * handler runs a reset and then one spawn call with two integers, new Vector2(0, 0), a bool and a
 * SpawnLane. The first integer ranges from 0 to 8 and the second is 0 or 1. The Prepare handlers
 * reset with ResetCore, except PrepareRunWaveBase. Most other handlers reset with ResetController,
 * except QueueLateWaveSix, RunWaveFourZeroBurst and SendEventAlt. Several handlers share the same
 * two calls, so a change to one does not carry over to its twins.
 */
using System;
using Defense.Actions;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions {
    public class Death_Units_02 : Defense.LevelGame.Action, IActionScript {
	/// <summary>
	/// Passes 0 for both integers and true, the combination PrepareRunWaveZeroZeroFront uses with
	/// false and a ResetCore reset.
	/// </summary>
	public void ScheduleOpeningWave(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(0, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void ScheduleWaveThreeRear(string eventParameter) {
		ResetController();
		SpawnEffectAt(3, 1, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void QueueLateWaveSix(string eventParameter) {
		ResetCore();
		SpawnEffectOnController(6, 1, new Vector2(0, 0), false, SpawnLane.Right);
	}

	/// <summary>
	/// This is the only Prepare handler here that calls ResetController. Its spawn is
	/// SpawnEffectAt(0, 1, zero, true, Left).
	/// </summary>
	public void PrepareRunWaveBase(string eventParameter) {
		ResetController();
		SpawnEffectAt(0, 1, new Vector2(0, 0), true, SpawnLane.Left);
	}

	/// <summary>
	/// Has the same calls as Death_Units_03.RunWaveEightOneBurstFront, ResetController and then
	/// SpawnEffectOnController(8, 1, zero, true, Right).
	/// </summary>
	public void ScheduleWaveEightFlagged(string eventParameter) {
		ResetController();
		SpawnEffectOnController(8, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void PrepareRunWaveOneZero(string eventParameter) {
		ResetCore();
		SpawnEffectFromOthers(1, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	/// <summary>
	/// Here Begine passes 2 as the first integer, with SpawnEffectFromOthers, second integer 0,
	/// false and Right as in the other classes.
	/// </summary>
	public void Begine(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(2, 0, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void RunWaveEightOneFlagged(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(8, 1, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void RunWaveEightZeroGround(string eventParameter) {
		ResetController();
		SpawnEffect(8, 0, new Vector2(0, 0), true, SpawnLane.Right);
	}

	/// <summary>
	/// Shares (4, 1) and SpawnEffect on the Left lane with PrepareRunWaveFourOneFront. That handler
	/// differs in calling ResetCore and passing true.
	/// </summary>
	public void RunWaveFourOneRear(string eventParameter) {
		ResetController();
		SpawnEffect(4, 1, new Vector2(0, 0), false, SpawnLane.Left);
	}

	/// <summary>
	/// Differs from RunWaveEightOneBurstFlagged only in the lane, Right here and Left there. Both
	/// call ResetController and SpawnEffect(8, 1, zero, true).
	/// </summary>
	public void RunWaveEightOneFlankFlagged(string eventParameter) {
		ResetController();
		SpawnEffect(8, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void RunWaveFourZeroFront(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(4, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void RunWaveFiveOneRear(string eventParameter) {
		ResetController();
		SpawnEffectOnController(5, 1, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveEightZeroRear(string eventParameter) {
		ResetController();
		SpawnEffectOnController(8, 0, new Vector2(0, 0), false, SpawnLane.Right);
	}

	/// <summary>
	/// Has the same two calls as PrepareRunWaveThreeZeroFlagged below, ResetCore and then
	/// SpawnEffectFromController(3, 0, zero, true, Right).
	/// </summary>
	public void PrepareRunWaveThreeZeroFront(string eventParameter) {
		ResetCore();
		SpawnEffectFromController(3, 0, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void PrepareRunWaveThreeZeroFlagged(string eventParameter) {
		ResetCore();
		SpawnEffectFromController(3, 0, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void PrepareRunWaveFourOneFront(string eventParameter) {
		ResetCore();
		SpawnEffect(4, 1, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void PrepareRunWaveOneOneFront(string eventParameter) {
		ResetCore();
		SpawnEffectNode(1, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void PrepareRunWaveThreeOneRear(string eventParameter) {
		ResetCore();
		SpawnEffectAt(3, 1, new Vector2(0, 0), false, SpawnLane.Left);
	}

	/// <summary>
	/// Has the same body as PrepareRunWaveThreeZeroRush, ResetCore and then
	/// SpawnEffectFromOthers(3, 0, zero, true, Left).
	/// </summary>
	public void PrepareRunWaveThreeZeroLeft(string eventParameter) {
		ResetCore();
		SpawnEffectFromOthers(3, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void PrepareRunWaveSevenOneRear(string eventParameter) {
		ResetCore();
		SpawnEffectFromOthers(7, 1, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void PrepareRunWaveEightZeroRear(string eventParameter) {
		ResetCore();
		SpawnEffectOnController(8, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveSevenOneGround(string eventParameter) {
		ResetController();
		SpawnEffectFromController(7, 1, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void RunWaveZeroOneFlagged(string eventParameter) {
		ResetController();
		SpawnEffect(0, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void PrepareRunWaveSevenOneFlank(string eventParameter) {
		ResetCore();
		SpawnEffectOnController(7, 1, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void PrepareRunWaveZeroZeroFront(string eventParameter) {
		ResetCore();
		SpawnEffectFromOthers(0, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void PrepareRunWaveThreeZeroRush(string eventParameter) {
		ResetCore();
		SpawnEffectFromOthers(3, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void PrepareRunWaveEightOneRight(string eventParameter) {
		ResetCore();
		SpawnEffectFromController(8, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	/// <summary>
	/// Has the same body as PrepareRunWaveZeroZeroRear at the end of the class, ResetCore and then
	/// SpawnEffectAt(0, 0, zero, true, Left).
	/// </summary>
	public void PrepareRunWaveZeroZeroHold(string eventParameter) {
		ResetCore();
		SpawnEffectAt(0, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void PrepareRunWaveSixOneGround(string eventParameter) {
		ResetCore();
		SpawnEffectFromController(6, 1, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void RunWaveSevenOneBurst(string eventParameter) {
		ResetController();
		SpawnEffectNode(7, 1, new Vector2(0, 0), false, SpawnLane.Right);
	}

	/// <summary>
	/// This Run handler resets with ResetCore. RunWaveFourZeroBurstFlagged makes the same
	/// SpawnEffectOnController(4, 0, zero, true, Right) call after ResetController.
	/// </summary>
	public void RunWaveFourZeroBurst(string eventParameter) {
		ResetCore();
		SpawnEffectOnController(4, 0, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void PrepareRunWaveTwoZeroFront(string eventParameter) {
		ResetCore();
		SpawnEffectFromController(2, 0, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void PrepareRunWaveEightZeroHold(string eventParameter) {
		ResetCore();
		SpawnEffectNode(8, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveSixZeroFlagged(string eventParameter) {
		ResetController();
		SpawnEffectOnController(6, 0, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void PrepareRunWaveOneZeroFlagged(string eventParameter) {
		ResetCore();
		SpawnEffectOnController(1, 0, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void RunWaveFiveZeroGround(string eventParameter) {
		ResetController();
		SpawnEffectFromController(5, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void PrepareRunWaveThreeZeroRear(string eventParameter) {
		ResetCore();
		SpawnEffectAt(3, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	/// <summary>
	/// Resets with ResetCore, while the SendEventAlt in Death_Units_03 uses ResetController. This
	/// one also passes (4, 1) rather than (5, 1), with SpawnEffect, true and Right in both.
	/// </summary>
	public void SendEventAlt(string eventParameter) {
		ResetCore();
		SpawnEffect(4, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void PrepareRunWaveFiveZeroRear(string eventParameter) {
		ResetCore();
		SpawnEffectAt(5, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveFourZeroGround(string eventParameter) {
		ResetController();
		SpawnEffectFromController(4, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveFourZeroBurstFlagged(string eventParameter) {
		ResetController();
		SpawnEffectOnController(4, 0, new Vector2(0, 0), true, SpawnLane.Right);
	}

	/// <summary>
	/// Has the same body as Death_Units_04.RunWaveTwoZeroGround, ResetController and then
	/// SpawnEffectNode(2, 0, zero, true, Left).
	/// </summary>
	public void RunWaveTwoZeroBurst(string eventParameter) {
		ResetController();
		SpawnEffectNode(2, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void RunWaveEightOneBurstFlagged(string eventParameter) {
		ResetController();
		SpawnEffect(8, 1, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void PrepareRunWaveZeroZeroRear(string eventParameter) {
		ResetCore();
		SpawnEffectAt(0, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}
    }
}
