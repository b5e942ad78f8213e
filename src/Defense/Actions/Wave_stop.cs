/*
 * Forwards each string handler to one static WaitTimer call and ignores the parameter. Forty-one
 * handlers share eight targets, and Begine is one of them. The class has no fields, and its
 * constructor is empty. Because a handler's name does not show its target, the body line is the
 * only way to tell which call runs.
 */
using Defense.LevelGame;
using UnityEngine.UI;
using Defense.GUI;

namespace Defense.Actions {
	public class Wave_stop : Action , IActionScript {
		public void OnStopEarly(string parameter) {
			// Only OnStopEarly and OnStopSpawn make this call.
			WaitTimer.LogMissingLevelNodeAndPause();
		}
		public void OnStopOpen(string parameter) {
			// OnStopFinish, OnStopSix, OnStopAdvance, OnStopUnsubscribe, OnStopTimedAlt and
			// OnStopLateStart also make this call.
			WaitTimer.LogWeaponIconNotAssigned();
		}
		public void OnStopFive(string parameter) {
			// Ten handlers, the most of any, share this call: OnStopTwo, OnStopSecond, Begine,
			// OnStopEnd, OnStopSeven, OnStopFirstStep, OnStopTimed, OnStopZeroStop and OnStopBreak
			// besides this one.
			WaitTimer.LogWaveStopAndPause();
		}
		public void OnStopZeroDelay(string parameter) {
			// OnStopZeroRun, OnStopFinalStep and OnStopFour use the same call.
			WaitTimer.LogKeyAndResume();
		}
		public void OnStopFirst(string parameter) {
			// OnStopRetry, OnStopStepTwo, OnStopSubscribeAlt and OnStopLateCheck share this call.
			WaitTimer.LogKeyInfoAndResume();
		}
		public void OnStopSpawn(string parameter) {
			WaitTimer.LogMissingLevelNodeAndPause();
		}
		public void OnStopFinish(string parameter) {
			WaitTimer.LogWeaponIconNotAssigned();
		}
		public Wave_stop() {
		}
		public void OnStopSix(string parameter) {
			WaitTimer.LogWeaponIconNotAssigned();
		}
		public void OnStopAdvance(string parameter) {
			WaitTimer.LogWeaponIconNotAssigned();
		}
		public void OnStopTwo(string parameter) {
			WaitTimer.LogWaveStopAndPause();
		}
		public void OnStopZeroRun(string parameter) {
			WaitTimer.LogKeyAndResume();
		}
		public void OnStopRetry(string parameter) {
			WaitTimer.LogKeyInfoAndResume();
		}
		public void OnStopNine(string parameter) {
			// OnStopBegin, OnStopHold, OnStopOne, OnStopWave, OnStopZeroFinal and OnStopSkip also
			// make this call.
			WaitTimer.LogWaveNotAssigned();
		}
		public void OnStopUnsubscribe(string parameter) {
			WaitTimer.LogWeaponIconNotAssigned();
		}
		public void OnStopFinalSubscribe(string parameter) {
			// OnStopAltBegin, OnStopDelayedSpawn and OnStopCheck make the same call.
			WaitTimer.LogMarketIdAndPause();
		}
		public void OnStopSecond(string parameter) {
			WaitTimer.LogWaveStopAndPause();
		}
		public void OnStopBegin(string parameter) {
			WaitTimer.LogWaveNotAssigned();
		}
		public void Begine(string parameter) {
			WaitTimer.LogWaveStopAndPause();
		}
		public void OnStopAltBegin(string parameter) {
			WaitTimer.LogMarketIdAndPause();
		}
		public void OnStopHold(string parameter) {
			WaitTimer.LogWaveNotAssigned();
		}
		public void OnStopStepTwo(string parameter) {
			WaitTimer.LogKeyInfoAndResume();
		}
		public void OnStopEnd(string parameter) {
			WaitTimer.LogWaveStopAndPause();
		}
		public void OnStopOne(string parameter) {
			WaitTimer.LogWaveNotAssigned();
		}
		public void OnStopSeven(string parameter) {
			WaitTimer.LogWaveStopAndPause();
		}
		public void OnStopFinalStep(string parameter) {
			WaitTimer.LogKeyAndResume();
		}
		public void OnStopSubscribeAlt(string parameter) {
			WaitTimer.LogKeyInfoAndResume();
		}
		public void OnStopWave(string parameter) {
			WaitTimer.LogWaveNotAssigned();
		}
		public void OnStopFirstStep(string parameter) {
			WaitTimer.LogWaveStopAndPause();
		}
		public void OnStopResume(string parameter) {
			// Only OnStopResume and OnStopAdvanceAlt reach this call.
			WaitTimer.LogSlashAndResume();
		}
		public void OnStopTimed(string parameter) {
			WaitTimer.LogWaveStopAndPause();
		}
		public void OnStopZeroFinal(string parameter) {
			WaitTimer.LogWaveNotAssigned();
		}
		public void OnStopDelayedSpawn(string parameter) {
			WaitTimer.LogMarketIdAndPause();
		}
		public void OnStopTimedAlt(string parameter) {
			WaitTimer.LogWeaponIconNotAssigned();
		}
		public void OnStopCheck(string parameter) {
			WaitTimer.LogMarketIdAndPause();
		}
		public void OnStopAdvanceAlt(string parameter) {
			WaitTimer.LogSlashAndResume();
		}
		public void OnStopZeroStop(string parameter) {
			WaitTimer.LogWaveStopAndPause();
		}
		public void OnStopLateStart(string parameter) {
			WaitTimer.LogWeaponIconNotAssigned();
		}
		public void OnStopSkip(string parameter) {
			WaitTimer.LogWaveNotAssigned();
		}
		public void OnStopFour(string parameter) {
			WaitTimer.LogKeyAndResume();
		}
		public void OnStopLateCheck(string parameter) {
			WaitTimer.LogKeyInfoAndResume();
		}
		public void OnStopBreak(string parameter) {
			WaitTimer.LogWaveStopAndPause();
		}
	}
}
