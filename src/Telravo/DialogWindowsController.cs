/*
 * A base dialog window component that pauses game time while enabled if PauseOnOpen is set. It
 * uses either an override keyed to this object or the global pause, depending on UseTempTimeScale.
 * One frame after Start, it registers OnBackPressed with BackButtonController, so the back key
 * runs DeterminateButton and then CloseButton, which destroys the window. OnDestroy removes that
 * registration and lifts the back-key block taken when DisableBackButton is set.
 */
using UnityEngine;
using System.Collections;

namespace Telravo {

public class DialogWindowsController : MonoBehaviour {

	[Tooltip("При открытии окна, оно становиться на паузу")]
	public bool PauseOnOpen;
	[Tooltip("Использовать временное изменение времени игры")]
	public bool UseTempTimeScale = false;
	[Tooltip("Отключение работы кнопки Назад")]
	public bool DisableBackButton = false;

	public virtual void Start() {
		StartCoroutine(RegisterBackButton());
	}

	public virtual void OnEnable() {
		// OnDisable tests the same two flags, so each pause here is matched by a release there;
		// changing either flag while the window is active sends the release down a different path.
		if (PauseOnOpen) {
			if (UseTempTimeScale) {
				// The override is keyed by gameObject, so the release in OnDisable passes the same
				// object.
				Singleton<TimeManager>.Instance2.OverridePause (true, gameObject);
			} else {
				Singleton<TimeManager>.Instance2.Pause (true);
			}
		}
	}

	public virtual void OnDisable() {
		if (PauseOnOpen) {
			if (UseTempTimeScale) {
				Singleton<TimeManager>.Instance2.OverridePause (false, gameObject);
			} else {
				Singleton<TimeManager>.Instance2.Pause (false);
			}
		}
	}

	public virtual void OnDestroy() {
		if (DisableBackButton) {
			Singleton<BackButtonController>.Instance2.BlockBackButton (false);
		}
		// This runs on every destroy, whether from CloseButton, the back key or elsewhere, and
		// uses the same gameObject key passed at registration.
		Singleton<BackButtonController>.Instance2.DeleteButton (gameObject);
	}

	public void URLButton (string url) {
		// A null or empty url returns without calling OpenURL.
		if (string.IsNullOrEmpty(url)) 
			return;
		Application.OpenURL(url);
	}

	public virtual void CloseButton() {
		if (gameObject != null) {
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Empty by default; OnBackPressed calls it before CloseButton, so an override runs while the
	/// window still exists.
	/// </summary>
	public virtual void DeterminateButton() {
	}

	// hooks that DefenseDialogWindowsController's padding calls through base: nothing to do here
	public virtual void BlockBackButtonAndDestroy() {}
	public virtual void BlockBackButtonOnClose() {}
	public virtual void BlockBackButtonOnShow() {}
	public virtual void DestroyOwnerNow() {}
	public virtual void DestroyOwnerObject() {}
	public virtual void DestroyOwnerOnClose() {}
	public virtual void DestroyOwnerOnHide() {}
	public virtual void DestroyOwnerOnOpen() {}
	public virtual void DestroyOwnerOnShow() {}
	public virtual void DestroySelfCheck() {}
	public virtual void DestroyViewNow() {}
	public virtual void DestroyViewOnClose() {}
	public virtual void DestroyViewOnShow() {}
	public virtual void HideBackButtonAndNotify() {}
	public virtual void HideBackButtonAndRelease() {}
	public virtual void RegisterBackButtonOnShow() {}
	public virtual void RunMainRoutine() {}
	public virtual void ShowBackButtonAndHide() {}
	public virtual void ShowBackButtonDirect() {}
	public virtual void ShowBackButtonOnClose() {}
	public virtual void ShowBackButtonOnHide() {}
	public virtual void ShowBackButtonOnOpen() {}
	public virtual void StartBackButtonRoutine() {}
	public virtual void StartBackButtonWait() {}
	public virtual void StartHnjRoutine() {}
	public virtual void StartNoticeOnShow() {}
	public virtual void StartSecondaryRoutine() {}
	public virtual void StartShowCoroutine() {}
	public virtual void UnregisterBackButtonDelete() {}
	public virtual void UnregisterBackButtonOnClose() {}
	public virtual void UnregisterBackButtonOnHide() {}
	public virtual void StartNoticeCoroutine() {}

	// the window takes the back key (what Start does), for a window opened again
	public void StartBackRoutine() {
		StartCoroutine(RegisterBackButton());
	}

	private void OnBackPressed() {
		DeterminateButton();
		CloseButton();
	}

	[System.Diagnostics.DebuggerHiddenAttribute()]
	private IEnumerator RegisterBackButton() {
		// Registration is deferred by one frame after the coroutine starts.
		yield return null;
		if (DisableBackButton) {
			Singleton<BackButtonController>.Instance2.BlockBackButton (true);
		}
		// The back key is bound to this window's OnBackPressed, keyed by gameObject.
		Singleton<BackButtonController>.Instance2.DeterminateButton (new System.Action(OnBackPressed), gameObject, false);
	}

}

}
