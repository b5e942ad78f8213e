/*
 * Maps each string handler to exactly one static WaitTimer call. The class keeps no state of its
 * own, and no handler reads its parameter. Forty-three handlers share seven WaitTimer targets, so
 * many different names end up in the same call. A handler's name says nothing about which call it
 * makes; only its body line shows the target, and changing that line affects that handler alone.
 */
using System; 
using Defense.LevelGame; 
using Defense.GUI;
using UnityEngine;

namespace Defense.Actions {
	public class Wave_start : Defense.LevelGame.Action , IActionScript{
		public void OnWaveStartBegin(string parameter) {
			// OnWaveStartBegin, OnWaveSubscribe, OnWaveEarlyStep, OnWaveFive,
			// OnWaveFinalSubscribe, OnWaveDelayed and OnWaveSelfRepeat all make this same call.
			WaitTimer.LogBowReloadAndPause();
		}
		public void OnWaveSubscribeRequest(string parameter) {
			// SendEventAlt, OnWaveFinishCheck, OnWaveSkip, OnWaveZeroRun and OnWaveOpen make this
			// same call as well.
			WaitTimer.LogTouchAndResume();
		}
		public void OnWaveAdvance(string parameter) {
			// OnWaveZeroStep, OnWaveLevelCheck and OnWaveAdvanceTwo also end here, making four
			// handlers in all for this target.
			WaitTimer.LogAssetAndClear();
		}
		public void OnWaveUnsubscribe(string parameter) {
			// Nine handlers use this target, the most of any; the others are OnWaveRetry,
			// OnWaveAltBegin, OnWaveBreak, OnWaveSubscribeAlt, OnWaveResume, OnWaveTimed,
			// OnWaveFinalStep and OnWaveNextBatch.
			WaitTimer.LogItemIdAndPause();
		}
		public void SendEventAlt(string parameter) {
			WaitTimer.LogTouchAndResume();
		}
		public void OnWaveSpawnStart(string parameter) {
			// OnWaveMidStep, Begine, OnWaveEarlyEnd, OnWaveCountdown and OnWaveSixDelay make the
			// same call.
			WaitTimer.LogWaveStartAndResume();
		}
		public void OnWaveFinishCheck(string parameter) {
			WaitTimer.LogTouchAndResume();
		}
		public void OnWaveRetry(string parameter) {
			WaitTimer.LogItemIdAndPause();
		}
		public void OnWaveSkip(string parameter) {
			WaitTimer.LogTouchAndResume();
		}
		public void OnWaveAltBegin(string parameter) {
			WaitTimer.LogItemIdAndPause();
		}
		public void OnWaveSubscribe(string parameter) {
			WaitTimer.LogBowReloadAndPause();
		}
		public void OnWaveHold(string parameter) {
			// OnWaveZeroStop, OnWaveLateEnd, OnWaveCheck, OnWaveEndTick and OnWaveEndSignal share
			// this call, and it is the only target here whose name mentions neither pause nor
			// resume.
			WaitTimer.LogDecryptedMessage();
		}
		public void OnWaveLateStart(string parameter) {
			// OnWaveStopSignal, OnWaveStopRequest, OnWaveFiveDelay and OnWaveTick also call this.
			WaitTimer.LogVoiceMuteAndPause();
		}
		public void OnWaveMidStep(string parameter) {
			WaitTimer.LogWaveStartAndResume();
		}
		public void OnWaveZeroStep(string parameter) {
			WaitTimer.LogAssetAndClear();
		}
		public void OnWaveEarlyStep(string parameter) {
			WaitTimer.LogBowReloadAndPause();
		}
		public void OnWaveBreak(string parameter) {
			WaitTimer.LogItemIdAndPause();
		}
		public void OnWaveFive(string parameter) {
			WaitTimer.LogBowReloadAndPause();
		}
		public void Begine(string parameter) {
			WaitTimer.LogWaveStartAndResume();
		}
		public void OnWaveLevelCheck(string parameter) {
			WaitTimer.LogAssetAndClear();
		}
		public void OnWaveSubscribeAlt(string parameter) {
			WaitTimer.LogItemIdAndPause();
		}
		public void OnWaveResume(string parameter) {
			WaitTimer.LogItemIdAndPause();
		}
		public void OnWaveEarlyEnd(string parameter) {
			WaitTimer.LogWaveStartAndResume();
		}
		public void OnWaveStopSignal(string parameter) {
			WaitTimer.LogVoiceMuteAndPause();
		}
		public void OnWaveFinalSubscribe(string parameter) {
			WaitTimer.LogBowReloadAndPause();
		}
		public void OnWaveStopRequest(string parameter) {
			WaitTimer.LogVoiceMuteAndPause();
		}
		public void OnWaveZeroStop(string parameter) {
			WaitTimer.LogDecryptedMessage();
		}
		public void OnWaveDelayed(string parameter) {
			WaitTimer.LogBowReloadAndPause();
		}
		public void OnWaveTimed(string parameter) {
			WaitTimer.LogItemIdAndPause();
		}
		public void OnWaveLateEnd(string parameter) {
			WaitTimer.LogDecryptedMessage();
		}
		public void OnWaveCheck(string parameter) {
			WaitTimer.LogDecryptedMessage();
		}
		public void OnWaveFinalStep(string parameter) {
			WaitTimer.LogItemIdAndPause();
		}
		public void OnWaveEndTick(string parameter) {
			WaitTimer.LogDecryptedMessage();
		}
		public void OnWaveFiveDelay(string parameter) {
			WaitTimer.LogVoiceMuteAndPause();
		}
		public void OnWaveAdvanceTwo(string parameter) {
			WaitTimer.LogAssetAndClear();
		}
		public void OnWaveSelfRepeat(string parameter) {
			WaitTimer.LogBowReloadAndPause();
		}
		public void OnWaveCountdown(string parameter) {
			WaitTimer.LogWaveStartAndResume();
		}
		public void OnWaveNextBatch(string parameter) {
			WaitTimer.LogItemIdAndPause();
		}
		public void OnWaveZeroRun(string parameter) {
			WaitTimer.LogTouchAndResume();
		}
		public void OnWaveOpen(string parameter) {
			WaitTimer.LogTouchAndResume();
		}
		public void OnWaveTick(string parameter) {
			WaitTimer.LogVoiceMuteAndPause();
		}
		public void OnWaveSixDelay(string parameter) {
			WaitTimer.LogWaveStartAndResume();
		}
		public void OnWaveEndSignal(string parameter) {
			WaitTimer.LogDecryptedMessage();
		}
		public Wave_start() {
		}
	}
}
