/*
 * Provides a frame-driven countdown that a Unity coroutine can yield on, plus an empty weapon
 * controller type. WaitTimer's constructor stores a duration and starts its own CountDown
 * coroutine on BehaviourManager.Instance, which subtracts frame time until nothing remains. Unity
 * polls keepWaiting each frame, so whatever yields the timer resumes once remaining reaches zero
 * or below. One static isPaused flag is shared by every WaitTimer, so any static setter below
 * freezes or releases all running countdowns at once. The RemainingAbove methods read the same
 * remaining value that the coroutine is draining.
 */
using UnityEngine;
using System.Collections;
namespace Defense.LevelGame {
/// <summary>
/// Adds only empty internal virtual hooks on top of ActionController; calling any of them on this
/// base type does nothing unless a subclass in the same assembly overrides it.
/// </summary>
public class WeaponController : ActionController {

	/// <summary>
	/// Each hook takes no arguments and returns nothing, so an override can only act through state
	/// it already holds.
	/// </summary>
	internal virtual void ReservedHook01() {
	}

	internal virtual void ReservedHook02() {
	}

	internal virtual void ReservedHook03() {
	}

	internal virtual void ReservedHook04() {
	}

	internal virtual void ReservedHook05() {
	}

	internal virtual void ReservedHook06() {
	}

	internal virtual void ReservedHook07() {
	}

	internal virtual void ReservedHook08() {
	}

	internal virtual void ReservedHook09() {
	}

	internal virtual void ReservedHook10() {
	}

	internal virtual void ReservedHook11() {
	}

	internal virtual void ReservedHook12() {
	}

	internal virtual void ReservedHook13() {
	}

	internal virtual void ReservedHook14() {
	}

	internal virtual void ReservedHook15() {
	}

	public WeaponController() {
	}

	internal virtual void ReservedHook16() {
	}

	internal virtual void ReservedHook17() {
	}

	internal virtual void ReservedHook18() {
	}

	internal virtual void ReservedHook19() {
	}

	internal virtual void ReservedHook20() {
	}

	internal virtual void ReservedHook21() {
	}

	internal virtual void ReservedHook22() {
	}

	internal virtual void ReservedHook23() {
	}

	internal virtual void ReservedHook24() {
	}

	internal virtual void ReservedHook25() {
	}

	internal virtual void ReservedHook26() {
	}

	internal virtual void ReservedHook27() {
	}

	internal virtual void ReservedHook28() {
	}

	internal virtual void ReservedHook29() {
	}

	internal virtual void ReservedHook30() {
	}

	internal virtual void ReservedHook31() {
	}

	internal virtual void ReservedHook32() {
	}

	internal virtual void ReservedHook33() {
	}

	internal virtual void ReservedHook34() {
	}

	internal virtual void ReservedHook35() {
	}

	internal virtual void ReservedHook36() {
	}

	internal virtual void ReservedHook37() {
	}

	internal virtual void ReservedHook38() {
	}

	internal virtual void ReservedHook39() {
	}
}

public class WaitTimer : CustomYieldInstruction {
	/// <summary>
	/// Seconds left to wait, written once by the constructor and then only lowered by CountDown; it
	/// can end slightly negative because the last frame's delta is subtracted whole.
	/// </summary>
	private float remaining = 0;
	/// <summary>
	/// Static, so it is not per timer: it pauses every live countdown together and stays set after
	/// a timer finishes.
	/// </summary>
	private static bool isPaused = false;

	/// <summary>
	/// True while time is left; a duration of zero or less reports false at once.
	/// </summary>
	public bool KeepWaiting {
		get { return (remaining > 0); }
	}

	/// <summary>
	/// Unity's override point, forwarded to KeepWaiting so both names give the same answer.
	/// </summary>
	public override bool keepWaiting {
		get { return KeepWaiting; }
	}

	/// <summary>
	/// Strict comparison against a fixed threshold: with remaining equal to 1362 this returns
	/// false.
	/// </summary>
	public bool RemainingAbove1362() {
		return (remaining > 1362);
	}

	public bool RemainingAbove1767() {
		return remaining > 1767;
	}

	public bool RemainingAbove815() {
		return (remaining > 815);
	}

	/// <summary>
	/// Logs a fixed message, then clears the shared pause flag. The log and flag setters overwrite
	/// the flag rather than count calls, so two pauses are undone by a single resume.
	/// </summary>
	public static void LogKeyInfoAndResume() {
		Debug.Log("KeyInfoGUI");
		isPaused = false;
	}

	public static void LogWaveStopAndPause() {
		Debug.Log("... !Wave Stop! ....");
		isPaused = true;
	}

	public static void LogWaveNotAssigned() {
		Debug.Log("Wave игры должен быть назначен");
		isPaused = false;
	}

	/// <summary>
	/// Methods that set true freeze every countdown and methods that set false release them; the
	/// last call before a frame decides that frame.
	/// </summary>
	public static void ResumeCountdown() {
		isPaused = false;
	}

	public static void PauseCountdown() {
		isPaused = true;
	}

	public static void SuspendCountdown() {
		isPaused = true;
	}

	public static void HaltCountdown() {
		isPaused = true;
	}

	public bool RemainingAbove952() {
		return (remaining > 952);
	}

	public static void LogWeaponIconNotAssigned() {
		Debug.Log("Иконка оружия для магазина должна быть назначенна");
		isPaused = false;
	}

	public static void LogDecryptedMessage() {
		// Logs whatever the decryptor returns for this byte array, then clears the pause flag.
		Debug.Log(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] {139, 206, 51, 43, 76, 7, 24, 237, 12, 112, 130, 199, 26, 11, 90, 65, 69, 199, 229, 213, 168, 236, 74, 125, 238, 222, 115, 244, 140, 34, 249, 1, 48, 238, 198, 1, 83, 226, 176, 217, 20, 19, 211, 237, 127, 211, 119, 81, 134, 106, 45, 91, 36, 75, 230, 10, 5, 82, 216, 90, 37, 174, 171, 243, 50, 201, 189, 67, 232, 149, 247, 247, 22, 102, 13, 204, 112, 162, 226, 235, 120, 90, 26, 170, 59, 149, 137, 190, 114, 85, 86, 52, 125, 171, 118, 241, 213, 133, 144, 209, 94, 145, 126, 92, 79, 35, 254, 28, 127, 166, 230, 220, 19, 82, 51, 123, 148, 132, 93, 116, 227, 247, 209, 3, 51, 3, 144, 92}, true));
		isPaused = false;
	}

	public static void UnpauseCountdown() {
		isPaused = false;
	}

	/// <summary>
	/// Runs once per frame until remaining is zero or below, then ends, which lets keepWaiting go
	/// false.
	/// </summary>
	private IEnumerator CountDown() {
		while(remaining > 0) {
			// Paused frames still yield but subtract nothing. For example, 0.05 seconds with a
			// 0.02 delta per frame goes 0.03, then 0.01, then -0.01 over three unpaused frames.
			if(!isPaused) remaining -= Time.deltaTime;
			yield return null;
		}
	}

	public bool RemainingAbove1846() {
		return remaining > 1846;
	}

	public bool RemainingAbove246() {
		return remaining > 246;
	}

	public static void EnablePauseFlag() {
		isPaused = true;
	}

	public static void EngagePauseFlag() {
		isPaused = true;
	}

	public bool RemainingAbove372() {
		return remaining > 372;
	}

	public static void ClearPauseFlag() {
		isPaused = false;
	}

	public static void LogAssetAndClear() {
		Debug.Log("asset");
		isPaused = false;
	}

	public static void SetPauseFlag() {
		isPaused = true;
	}

	public static void ReleasePauseFlag() {
		isPaused = false;
	}

	public bool RemainingAbove127() {
		return (remaining > 127);
	}

	public static void LogBowReloadAndPause() {
		Debug.Log("attack_bow_reload");
		isPaused = true;
	}

	public bool RemainingAbove1169() {
		return remaining > 1169;
	}

	public static void LogSlashAndResume() {
		Debug.Log("/");
		isPaused = false;
	}

	public bool RemainingAbove285() {
		return remaining > 285;
	}

	/// <summary>
	/// The countdown starts here, so it runs from construction and not from the first yield.
	/// BehaviourManager.Instance must already exist to host the coroutine.
	/// </summary>
	public WaitTimer(float seconds) {
		remaining = seconds;
		BehaviourManager.Instance.StartCoroutine(CountDown());
	}

	public static void DisablePauseFlag() {
		isPaused = false;
	}

	public static void LogMarketIdAndPause() {
		Debug.Log("market_id");
		isPaused = true;
	}

	public static void RaisePauseFlag() {
		isPaused = true;
	}

	public static void LogMissingLevelNodeAndPause() {
		Debug.Log("Не найден нод уровня ");

		isPaused = true;
	}

	public bool RemainingAbove1314() {
		return remaining > 1314;
	}

	public static void LogVoiceMuteAndPause() {
		// The {0} is logged literally because Debug.Log does no formatting.
		Debug.Log("Voice Mute Set {0}");
		isPaused = true;
	}

	public bool RemainingAbove1726() {
		return remaining > 1726;
	}

	public static void LogWaveStartAndResume() {
		Debug.Log("... Wave Start ....");
		isPaused = false;
	}

	public bool RemainingAbove1818() {
		return remaining > 1818;
	}

	public static void LogItemIdAndPause() {
		Debug.Log("item_02_id");
		isPaused = true;
	}

	public static void ResetPauseFlag() {
		isPaused = false;
	}

	public static void UnsetPauseFlag() {
		isPaused = false;
	}

	public static void LogKeyAndResume() {
		Debug.Log("key");
		isPaused = false;
	}

	public bool RemainingAbove669() {
		return remaining > 669;
	}

	public bool RemainingAbove1271() {
		return remaining > 1271;
	}

	public static void LogTouchAndResume() {
		Debug.Log("Touch");
		isPaused = false;
	}

	/// <summary>
	/// Same strict check; remaining at 177.0 returns false and 177.01 returns true.
	/// </summary>
	public bool RemainingAbove177() {
		return remaining > 177;
	}
}

}
