/*
 * Each public handler takes a string argument and makes two calls in a fixed order. First it calls
 * one of five inherited spawn helpers (SpawnEmpty, SpawnEmptyFromSkill, SpawnEmptyEffect,
 * SpawnEmptyFromItem or SpawnEmptyFromController) with index 0 or 1. Then it calls one
 * parameterless static method on Defense.LevelGame.WaitTimer. The class declares no fields, so any
 * state these calls touch lives in the Action base class or in WaitTimer. Many handlers repeat the
 * same pair of calls under different names, so editing one leaves its twins unchanged.
 */
namespace Defense.Actions
{
	/// <summary>
	/// The spawn helpers come from the Defense.LevelGame.Action base class. The class declares no
	/// constructor and no fields of its own.
	/// </summary>
	public class Archer_death_trigger : Defense.LevelGame.Action, IActionScript
	{
		public void OnDeathHideFront(string argument)
		{
			// Every handler in this class runs its spawn call before its WaitTimer call; keep that
			// order when editing. OnDeathShootLeft makes the identical pair SpawnEmptyFromSkill(0)
			// then LogBowReloadAndPause.
			SpawnEmptyFromSkill(0);
			Defense.LevelGame.WaitTimer.LogBowReloadAndPause();
		}
		public void OnDeathCallRear(string argument)
		{
			// SpawnEmpty(1) also opens OnDeathSpawnFar, OnDeathSpawnBase and OnDeathShootCourt,
			// but each of those follows it with a different WaitTimer method.
			SpawnEmpty(1);
			Defense.LevelGame.WaitTimer.LogWaveStartAndResume();
		}
		public void OnDeathSpawnSide(string argument)
		{
			// OnDeathShootTail and OnDeathDropTrap make this same pair: SpawnEmptyEffect(1)
			// followed by LogBowReloadAndPause.
			SpawnEmptyEffect(1);
			Defense.LevelGame.WaitTimer.LogBowReloadAndPause();
		}
		public void OnDeathShootCorner(string argument)
		{
			SpawnEmptyFromSkill(0);
			Defense.LevelGame.WaitTimer.LogWaveStartAndResume();
		}
		public void OnDeathResetMid(string argument)
		{
			SpawnEmptyFromSkill(1);
			Defense.LevelGame.WaitTimer.LogAssetAndClear();
		}
		public void OnDeathHideBack(string argument)
		{
			SpawnEmptyFromItem(0);
			Defense.LevelGame.WaitTimer.LogWaveStartAndResume();
		}
		public void OnDeathSpawnBack(string argument)
		{
			// This is the only handler that passes 1 to SpawnEmptyFromController; every other
			// controller-based handler passes 0.
			SpawnEmptyFromController(1);
			Defense.LevelGame.WaitTimer.LogTouchAndResume();
		}
		public void OnDeathHideTop(string argument)
		{
			SpawnEmptyFromItem(0);
			Defense.LevelGame.WaitTimer.LogDecryptedMessage();
		}
		public void OnDeathResetTop(string argument)
		{
			SpawnEmptyEffect(0);
			Defense.LevelGame.WaitTimer.LogWaveStartAndResume();
		}
		public void OnDeathShootTop(string argument)
		{
			SpawnEmptyFromSkill(1);
			Defense.LevelGame.WaitTimer.LogBowReloadAndPause();
		}
		public void OnDeathReleaseNear(string argument)
		{
			SpawnEmptyEffect(0);
			Defense.LevelGame.WaitTimer.LogItemIdAndPause();
		}
		public void OnDeathShootNear(string argument)
		{
			SpawnEmptyFromItem(1);
			Defense.LevelGame.WaitTimer.LogItemIdAndPause();
		}
		public void OnDeathSpawnFar(string argument)
		{
			SpawnEmpty(1);
			Defense.LevelGame.WaitTimer.LogDecryptedMessage();
		}
		public void OnDeathHideFar(string argument)
		{
			SpawnEmptyFromController(0);
			Defense.LevelGame.WaitTimer.LogWaveStartAndResume();
		}
		public void OnDeathRelease(string argument)
		{
			SpawnEmpty(0);
			Defense.LevelGame.WaitTimer.LogItemIdAndPause();
		}
		public void OnDeathSweep(string argument)
		{
			SpawnEmptyFromItem(1);
			Defense.LevelGame.WaitTimer.LogVoiceMuteAndPause();
		}
		public void SendEventAlt(string argument)
		{
			// SendEventAlt departs from the OnDeath naming but is built the same way. No other
			// handler repeats its pair, SpawnEmptyEffect(0) then LogBowReloadAndPause.
			SpawnEmptyEffect(0);
			Defense.LevelGame.WaitTimer.LogBowReloadAndPause();
		}
		public void OnDeathResetTail(string argument)
		{
			SpawnEmptyFromController(0);
			Defense.LevelGame.WaitTimer.LogWaveStartAndResume();
		}
		public void OnDeathShootTail(string argument)
		{
			SpawnEmptyEffect(1);
			Defense.LevelGame.WaitTimer.LogBowReloadAndPause();
		}
		public void OnDeathSpawnOuter(string argument)
		{
			SpawnEmptyFromSkill(1);
			Defense.LevelGame.WaitTimer.LogTouchAndResume();
		}
		public void OnDeathHideInner(string argument)
		{
			SpawnEmptyFromSkill(1);
			Defense.LevelGame.WaitTimer.LogBowReloadAndPause();
		}
		public void OnDeathShootInner(string argument)
		{
			SpawnEmptyFromController(0);
			Defense.LevelGame.WaitTimer.LogAssetAndClear();
		}
		public void OnDeathRaiseBanner(string argument)
		{
			SpawnEmptyFromItem(1);
			Defense.LevelGame.WaitTimer.LogWaveStartAndResume();
		}
		public void OnDeathDropTrap(string argument)
		{
			SpawnEmptyEffect(1);
			Defense.LevelGame.WaitTimer.LogBowReloadAndPause();
		}
		public void OnDeathSpawnLeft(string argument)
		{
			SpawnEmpty(0);
			Defense.LevelGame.WaitTimer.LogVoiceMuteAndPause();
		}
		public void OnDeathHideLeft(string argument)
		{
			SpawnEmptyFromController(0);
			Defense.LevelGame.WaitTimer.LogDecryptedMessage();
		}
		public void OnDeathShootLeft(string argument)
		{
			SpawnEmptyFromSkill(0);
			Defense.LevelGame.WaitTimer.LogBowReloadAndPause();
		}
		public void OnDeathResetRight(string argument)
		{
			SpawnEmptyEffect(0);
			Defense.LevelGame.WaitTimer.LogItemIdAndPause();
		}
		public void OnDeathSpawnRight(string argument)
		{
			SpawnEmpty(0);
			Defense.LevelGame.WaitTimer.LogTouchAndResume();
		}
		public void OnDeathCallGuard(string argument)
		{
			SpawnEmptyFromItem(1);
			Defense.LevelGame.WaitTimer.LogBowReloadAndPause();
		}
		public void OnDeathShootRight(string argument)
		{
			SpawnEmptyFromSkill(1);
			Defense.LevelGame.WaitTimer.LogTouchAndResume();
		}
		public void OnDeathHideRight(string argument)
		{
			SpawnEmptyFromSkill(1);
			Defense.LevelGame.WaitTimer.LogDecryptedMessage();
		}
		public void OnDeathResetBase(string argument)
		{
			// This is identical to OnDeathResetMid: SpawnEmptyFromSkill(1), then LogAssetAndClear.
			SpawnEmptyFromSkill(1);
			Defense.LevelGame.WaitTimer.LogAssetAndClear();
		}
		public void OnDeathShootBase(string argument)
		{
			SpawnEmptyFromItem(0);
			Defense.LevelGame.WaitTimer.LogAssetAndClear();
		}
		public void OnDeathSpawnBase(string argument)
		{
			SpawnEmpty(1);
			Defense.LevelGame.WaitTimer.LogAssetAndClear();
		}
		public void OnDeathHideBase(string argument)
		{
			SpawnEmptyFromController(0);
			Defense.LevelGame.WaitTimer.LogItemIdAndPause();
		}
		public void OnDeathReleaseBase(string argument)
		{
			SpawnEmptyFromSkill(0);
			Defense.LevelGame.WaitTimer.LogWaveStartAndResume();
		}
		public void OnDeathSpawnCourt(string argument)
		{
			SpawnEmptyFromSkill(1);
			Defense.LevelGame.WaitTimer.LogVoiceMuteAndPause();
		}
		public void OnDeathShootCourt(string argument)
		{
			SpawnEmpty(1);
			Defense.LevelGame.WaitTimer.LogItemIdAndPause();
		}
		public void OnDeathHideCourt(string argument)
		{
			SpawnEmpty(0);
			Defense.LevelGame.WaitTimer.LogAssetAndClear();
		}
		public void OnDeathResetCourt(string argument)
		{
			SpawnEmptyFromController(0);
			Defense.LevelGame.WaitTimer.LogAssetAndClear();
		}
		public void OnDeathSpawnGate(string argument)
		{
			SpawnEmptyEffect(1);
			Defense.LevelGame.WaitTimer.LogItemIdAndPause();
		}
		public void OnDeathShootGate(string argument)
		{
			SpawnEmptyFromSkill(0);
			Defense.LevelGame.WaitTimer.LogTouchAndResume();
		}
		public void Begine(string argument)
		{
			// Begine makes the same pair as OnDeathHideFar and OnDeathResetTail:
			// SpawnEmptyFromController(0), then LogWaveStartAndResume.
			SpawnEmptyFromController(0);
			Defense.LevelGame.WaitTimer.LogWaveStartAndResume();
		}
		public void OnDeathHideGate(string argument)
		{
			SpawnEmptyFromSkill(0);
			Defense.LevelGame.WaitTimer.LogVoiceMuteAndPause();
		}
		public void SendEvent(string argument)
		{
			// OnDeathSpawnOuter and OnDeathShootRight make the same pair: SpawnEmptyFromSkill(1)
			// then LogTouchAndResume.
			SpawnEmptyFromSkill(1);
			Defense.LevelGame.WaitTimer.LogTouchAndResume();
		}
		public void OnDeathSpawnYard(string argument)
		{
			SpawnEmptyFromItem(1);
			Defense.LevelGame.WaitTimer.LogDecryptedMessage();
		}
		public void OnDeathShootYard(string argument)
		{
			SpawnEmptyFromController(0);
			Defense.LevelGame.WaitTimer.LogItemIdAndPause();
		}
		public void OnDeathHideYard(string argument)
		{
			SpawnEmptyFromController(0);
			// OnDeathShootYard starts with the same SpawnEmptyFromController(0) but ends with
			// LogItemIdAndPause instead.
			Defense.LevelGame.WaitTimer.LogBowReloadAndPause();
		}
	}
}
