/*
 * Holds 19 public handlers, each taking a string and making two calls in a fixed order. The first
 * call is a reset, either ResetCore or ResetController. The second is one spawn call on the base
 * Action, passing two integers, a zero Vector2, a bool and a SpawnLane. The class has no fields,
 * so a handler's effect comes only from the base-class state those calls touch.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions {
    public class Death_Units_03 : Defense.LevelGame.Action, IActionScript {
	public void PrepareRunWaveZeroOneLeft(string eventParameter) {
		// In this class every Prepare handler resets with ResetCore and every other handler with
		// ResetController. The reset always runs before the spawn, so the spawn sees the state the
		// reset leaves.
		ResetCore();
		SpawnEffectFromController(0, 1, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveThreeOneFront(string eventParameter) {
		ResetController();
		SpawnEffectAt(3, 1, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void RunWaveZeroOneGround(string eventParameter) {
		ResetController();
		SpawnEffectFromController(0, 1, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void SendEventAlt(string eventParameter) {
		ResetController();
		SpawnEffect(5, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	/// <summary>
	/// Begine exists in each Death_Units class with SpawnEffectFromOthers, second integer 0, flag
	/// false and the Right lane. Only the first integer changes, and here it is 3.
	/// </summary>
	public void Begine(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(3, 0, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void PrepareRunWaveEightOneHold(string eventParameter) {
		ResetCore();
		SpawnEffectFromOthers(8, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void RunWaveOneZeroGround(string eventParameter) {
		ResetController();
		SpawnEffectFromController(1, 0, new Vector2(0, 0), false, SpawnLane.Right);
	}

	/// <summary>
	/// Spawns exactly as RunWaveSixZeroHold below does, with (6, 0), true and Left. The two
	/// handlers differ only in the reset, ResetCore here and ResetController there.
	/// </summary>
	public void PrepareRunWaveSixZeroHold(string eventParameter) {
		ResetCore();
		SpawnEffectAt(6, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void RunWaveSixZeroHold(string eventParameter) {
		ResetController();
		SpawnEffectAt(6, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void RunWaveEightZeroFlagged(string eventParameter) {
		ResetController();
		SpawnEffectOnController(8, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void PrepareRunWaveSevenZeroBurst(string eventParameter) {
		ResetCore();
		SpawnEffect(7, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void PrepareRunWaveTwoOneBurst(string eventParameter) {
		ResetCore();
		SpawnEffectNode(2, 1, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void RunWaveSixZeroFront(string eventParameter) {
		ResetController();
		SpawnEffectOnController(6, 0, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void RunWaveTwoZeroFront(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(2, 0, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void RunWaveZeroOneRear(string eventParameter) {
		ResetController();
		SpawnEffect(0, 1, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void RunWaveThreeOneRear(string eventParameter) {
		ResetController();
		SpawnEffectNode(3, 1, new Vector2(0, 0), false, SpawnLane.Right);
	}

	/// <summary>
	/// Matches Death_Units_04.RunWaveEightOneBurstRear call for call, so a change to one must be
	/// copied to the other by hand.
	/// </summary>
	public void RunWaveEightOneBurstFront(string eventParameter) {
		ResetController();
		SpawnEffectOnController(8, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void PrepareRunWaveOneOneFront(string eventParameter) {
		ResetCore();
		SpawnEffectFromController(1, 1, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void PrepareRunWaveThreeOneHold(string eventParameter) {
		ResetCore();
		SpawnEffectAt(3, 1, new Vector2(0, 0), true, SpawnLane.Left);
	}
    }
}
