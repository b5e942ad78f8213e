/*
 * Holds 36 public string-parameter handlers on an Action that also implements IActionScript. Each
 * handler first resets through ResetCore or ResetController and then makes a single spawn call.
 * That spawn call is one of SpawnEffect, SpawnEffectAt, SpawnEffectFromController,
 * SpawnEffectFromOthers, SpawnEffectOnController or SpawnEffectNode. Every spawn passes a first
 * integer between 1 and 8, a second integer of 0 or 1, new Vector2(0, 0), a bool and a lane. The
 * class adds no fields, so shared state lives only in the base class.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions {
    public class Death_Units_04 : Defense.LevelGame.Action, IActionScript {
	/// <summary>
	/// The first integer picks the value the handler passes on, for example 6 here. Handlers with
	/// the same integers can still differ in spawn method, flag or lane: RunWaveSixZeroFront passes
	/// false and uses SpawnEffectFromOthers.
	/// </summary>
	public void RunWaveSixZeroBurst(string eventParameter) {
		ResetController();
		SpawnEffectFromController(6, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void RunWaveSixZeroFront(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(6, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveSixOneBurst(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(6, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void RunWaveEightOneFront(string eventParameter) {
		ResetController();
		SpawnEffectFromController(8, 1, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveOneZeroFront(string eventParameter) {
		ResetController();
		SpawnEffectAt(1, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	/// <summary>
	/// Its body is the same as PrepareRunWaveFiveOneBurst, since both call ResetController and then
	/// SpawnEffectAt(5, 1, zero, true, Left).
	/// </summary>
	public void RunWaveFiveOneHold(string eventParameter) {
		ResetController();
		SpawnEffectAt(5, 1, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void PrepareRunWaveTwoOneBurst(string eventParameter) {
		ResetCore();
		SpawnEffectAt(2, 1, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void RunWaveFourZeroHold(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(4, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	/// <summary>
	/// The reset follows the call, not the name. This Prepare handler calls ResetController, as
	/// PrepareRunWaveFiveOneBurst does, while most Prepare handlers here call ResetCore.
	/// </summary>
	public void PrepareRunWaveEightZeroBurst(string eventParameter) {
		ResetController();
		SpawnEffectAt(8, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void RunWaveFourZeroRear(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(4, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveSevenZeroRear(string eventParameter) {
		ResetController();
		SpawnEffectAt(7, 0, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void RunWaveEightOneBurstRear(string eventParameter) {
		ResetController();
		SpawnEffectOnController(8, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void PrepareRunWaveFiveOneFront(string eventParameter) {
		ResetCore();
		SpawnEffect(5, 1, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void PrepareRunWaveOneOneBurst(string eventParameter) {
		ResetCore();
		SpawnEffectOnController(1, 1, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void RunWaveTwoZeroRear(string eventParameter) {
		ResetController();
		SpawnEffectOnController(2, 0, new Vector2(0, 0), false, SpawnLane.Right);
	}

	/// <summary>
	/// Has the same two calls as RunWaveFourOneRear further down, ResetCore and then
	/// SpawnEffectOnController(4, 1, zero, false, Right).
	/// </summary>
	public void PrepareRunWaveFourOneRear(string eventParameter) {
		ResetCore();
		SpawnEffectOnController(4, 1, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void RunWaveThreeZeroBurst(string eventParameter) {
		ResetController();
		SpawnEffectOnController(3, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	/// <summary>
	/// Passes the same spawn arguments as RunWaveTwoZeroGround, which is SpawnEffectNode(2, 0,
	/// zero, true, Left). Only the reset differs, ResetCore here and ResetController there.
	/// </summary>
	public void PrepareRunWaveTwoZeroBurst(string eventParameter) {
		ResetCore();
		SpawnEffectNode(2, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void PrepareRunWaveThreeZeroGround(string eventParameter) {
		ResetCore();
		SpawnEffectFromController(3, 0, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void PrepareRunWaveFiveOneBurst(string eventParameter) {
		ResetController();
		SpawnEffectAt(5, 1, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void PrepareRunWaveEightZeroBurstRear(string eventParameter) {
		ResetCore();
		SpawnEffectNode(8, 0, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void PrepareRunWaveOneZeroRear(string eventParameter) {
		ResetCore();
		SpawnEffectFromOthers(1, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveOneZeroBurst(string eventParameter) {
		ResetController();
		SpawnEffectFromController(1, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	/// <summary>
	/// This Run handler calls ResetCore, so its behavior matches PrepareRunWaveFourOneRear and not
	/// the ResetController pattern of most Run handlers.
	/// </summary>
	public void RunWaveFourOneRear(string eventParameter) {
		ResetCore();
		SpawnEffectOnController(4, 1, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void PrepareRunWaveZeroOneBurst(string eventParameter) {
		ResetCore();
		SpawnEffectAt(0, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void RunWaveThreeZeroFlagged(string eventParameter) {
		ResetController();
		SpawnEffect(3, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void PrepareRunWaveThreeZeroFront(string eventParameter) {
		ResetCore();
		SpawnEffectFromOthers(3, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveFiveZeroFlagged(string eventParameter) {
		ResetController();
		SpawnEffectFromController(5, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	/// <summary>
	/// Shares its spawn arguments, (7, 1, zero, true, Right) through SpawnEffectFromOthers, with
	/// RunWaveSevenOneBurstRear. That handler resets with ResetController instead.
	/// </summary>
	public void PrepareRunWaveSevenOneBurst(string eventParameter) {
		ResetCore();
		SpawnEffectFromOthers(7, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	/// <summary>
	/// Resets with ResetCore despite the Run prefix. Its spawn, SpawnEffectOnController with (8,
	/// 0), true and Right, differs from PrepareRunWaveEightZeroBurst, which calls SpawnEffectAt on
	/// the Left lane.
	/// </summary>
	public void RunWaveEightZeroBurst(string eventParameter) {
		ResetCore();
		SpawnEffectOnController(8, 0, new Vector2(0, 0), true, SpawnLane.Right);
	}

	/// <summary>
	/// This class's Begine passes 4 as the first integer. The versions in Death_Units_03 and
	/// Death_Units_02 pass 3 and 2, with the other arguments the same.
	/// </summary>
	public void Begine(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(4, 0, new Vector2(0, 0), false, SpawnLane.Right);
	}

	public void RunWaveTwoZeroGround(string eventParameter) {
		ResetController();
		SpawnEffectNode(2, 0, new Vector2(0, 0), true, SpawnLane.Left);
	}

	public void PrepareRunWaveThreeZeroBurst(string eventParameter) {
		ResetCore();
		SpawnEffectAt(3, 0, new Vector2(0, 0), true, SpawnLane.Right);
	}

	/// <summary>
	/// Differs from RunWaveTwoZeroGround only in passing false instead of true. The integers, lane,
	/// reset and spawn method are the same.
	/// </summary>
	public void RunWaveTwoZeroFlagged(string eventParameter) {
		ResetController();
		SpawnEffectNode(2, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}

	public void RunWaveSevenOneBurstRear(string eventParameter) {
		ResetController();
		SpawnEffectFromOthers(7, 1, new Vector2(0, 0), true, SpawnLane.Right);
	}

	public void RunWaveSevenZeroFront(string eventParameter) {
		ResetController();
		SpawnEffectOnController(7, 0, new Vector2(0, 0), false, SpawnLane.Left);
	}
    }
}
