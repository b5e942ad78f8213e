/*
 * Turns panel and button calls into deferred work plus a shared notification. Each public
 * non-virtual method wraps one private callback in a System.Action and hands it to
 * LevelController.StartLevel. The callback then does one of two things: it calls PlayerController
 * (ReplayLevel, ReloadLevelScene or BAIMFDEPMFF with a flag), or it makes a GuiMessenger call and
 * then has Loader load SceneNames.LevelSceneName. The overrides and virtual hooks follow a second
 * pattern: run a base-class step, play the endLoose clip through PlayerController, then raise the
 * static OnDismissed event. No instance fields are kept, so all state lives in the singletons and
 * in OnDismissed.
 */
using UnityEngine;
using Telravo;
using Defense.LevelGame;

namespace Defense.GUI
{
	/// <summary>
	/// Several public methods here share names with base members (ClearOnHideBase, ScrollPanel,
	/// ResumeOnDisableAlt), so the overrides below reach the inherited versions only through
	/// explicit base. calls.
	/// </summary>
	public class FaleGUIController : DefenseDialogWindowsController
	{
		/// <summary>
		/// Callback for RequestDisableTimer, UnregisterBackButtonDelete and PauseOnShow; it passes
		/// false to ReplayLevel, so a change here affects all three entry points.
		/// </summary>
		private void DisableTimer()
		{
			Singleton<PlayerController>.Instance2.ReplayLevel(false);
		}

		public void RequestDisableTimer()
		{
			// The delegate is not run here; StartLevel decides when DisableTimer executes, so code
			// after this call cannot assume the replay has already happened.
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableTimer));
		}

		public void RestartButton()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.ShowHudForRestart));
		}

		/// <summary>
		/// Same body as ShowHud, but a separate method, so editing one leaves the RestartButton
		/// path and the ResumeOnDisableAlt/RequestHudShowOnStart path behaving differently.
		/// </summary>
		private void ShowHudForRestart()
		{
			Singleton<PlayerController>.Instance2.ReloadLevelScene(true);
		}

		private void LoadMapScene()
		{
			// GuiMessenger is called before Loader in every scene-loading callback here.
			// LoadSceneNotAsync gets true here but false in LoadLevelSceneOnOpen,
			// LoadLevelSceneDirect and LoadLevelSceneOnPause, which otherwise differ only in which
			// GuiMessenger call precedes it.
			GuiMessenger.HideLevelHud();
			Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, true);
		}

		public void MapButton()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.LoadMapScene));
		}

		private void DisableInputOnPause()
		{
			// Six callbacks pass false to BAIMFDEPMFF (DisableInputOnPause,
			// DisableInputOnOverride, DisableInputOnHide, DisableInput, DisableInputOnResume,
			// DisableInputOnReinit) and two pass true (EnableInput, EnableInputOnPause); the flag
			// is the only difference between them.
			Singleton<PlayerController>.Instance2.BAIMFDEPMFF(false);
		}

		public void PauseOnOpenFlag()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableInputOnPause));
		}

		private void DisableInputOnOverride()
		{
			Singleton<PlayerController>.Instance2.BAIMFDEPMFF(false);
		}

		public void PauseOverrideOnHide()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableInputOnOverride));
		}

		private void DisableInputOnHide()
		{
			Singleton<PlayerController>.Instance2.BAIMFDEPMFF(false);
		}

		public void ClearOnHideBase()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableInputOnHide));
		}

		public void HideBackButtonAndNotify()
		{
			// Shares the ReloadLevelScene callback with ShowBackButtonDirect, so both entry points
			// reach the same Loader.OpenScene call with false.
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.ReloadLevelScene));
		}

		/// <summary>
		/// Not the PlayerController method of the same name: this one hides HUD elements and opens
		/// the level scene through Loader with false, while ReloadLevelSceneAfterHide and
		/// ReloadLevelSceneAfterScroll use HideLevelHud and true.
		/// </summary>
		private void ReloadLevelScene()
		{
			GuiMessenger.HideHudElements();
			Singleton<Loader>.Instance2.OpenScene(SceneNames.LevelSceneName, false);
		}

		public void ResumeOverrideOnOpen()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.HideHudOnOpen));
		}

		private void DisableInput()
		{
			Singleton<PlayerController>.Instance2.BAIMFDEPMFF(false);
		}

		public void RunMainRoutine()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableInput));
		}

		public void ShowBackButtonDirect()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.ReloadLevelScene));
		}

		private void EnableInput()
		{
			Singleton<PlayerController>.Instance2.BAIMFDEPMFF(true);
		}

		public void RequestEnableInput()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.EnableInput));
		}

		/// <summary>
		/// HideHud, HideHudOnOpen and HideHudOnShow all call
		/// PlayerController.ReloadLevelScene(false); ShowHud and ShowHudForRestart call it with
		/// true.
		/// </summary>
		private void HideHud()
		{
			Singleton<PlayerController>.Instance2.ReloadLevelScene(false);
		}

		public void WrapAndNotify()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.HideHud));
		}

		public void OpenPanel()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.LoadLevelSceneOnOpen));
		}

		private void LoadLevelSceneOnOpen()
		{
			GuiMessenger.HideLevelHud();
			Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, false);
		}

		public void UnregisterBackButtonOnClose()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.LoadLevelSceneOnUpdate));
		}

		private void LoadLevelSceneOnUpdate()
		{
			// GHHNLGBKIEG and NLFHHJFMOEL are used as a pair here and in LoadLevelSceneForBack,
			// which differs only by passing true; both UnregisterBackButtonOnClose and UpdatePanel
			// land here.
			GuiMessenger.GHHNLGBKIEG();
			Singleton<Loader>.Instance2.NLFHHJFMOEL(SceneNames.LevelSceneName, false);
		}

		public void UpdatePanel()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.LoadLevelSceneOnUpdate));
		}

		/// <summary>
		/// Reached from ClearOnShowBase and ResolveAndNotify; CODJDOKBJLK also precedes the
		/// LoadSceneSync call in OpenLevelSelect.
		/// </summary>
		private void LoadLevelSceneDirect()
		{
			GuiMessenger.CODJDOKBJLK();
			Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, false);
		}

		public void UnregisterBackButtonDelete()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableTimer));
		}

		public void ResumeOnDisableAlt()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.ShowHud));
		}

		private void ShowHud()
		{
			Singleton<PlayerController>.Instance2.ReloadLevelScene(true);
		}

		private void HideHudOnOpen()
		{
			Singleton<PlayerController>.Instance2.ReloadLevelScene(false);
		}

		public void PausePanel()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableInput));
		}

		public void ResumeOverrideOnShow()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableInputOnResume));
		}

		private void DisableInputOnResume()
		{
			Singleton<PlayerController>.Instance2.BAIMFDEPMFF(false);
		}

		/// <summary>
		/// Every override here orders its work as base step, then sound, then OnDismissed, so
		/// listeners run only after both the base step and the sound call have returned.
		/// </summary>
		public override void CommitAndNotify()
		{
            // The base. prefix matters: this class declares its own ClearOnHideBase, which would
            // only schedule DisableInputOnHide through StartLevel instead of running the inherited
            // behaviour.
            base.ClearOnHideBase();
			// Each override picks its own sound combination: the PlayerController method
			// (PlaySoundEffect, PlayGuiSound or PlayAudioAsset), the asset source (GetGamesAsset
			// or GetGamesAsset2) and the bool. This one uses PlaySoundEffect, GetGamesAsset2 and
			// true.
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, true);
			FaleGUIController.OnDismissed.Invoke();
		}

		public override void HoldPanel()
		{
		    base.RegisterBackButtonOnShow();
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().endLoose, false);
			FaleGUIController.OnDismissed.Invoke();
		}

		public override void WrapUpAndNotify()
		{
            base.DestroyOwnerOnHide();
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, false);
			FaleGUIController.OnDismissed.Invoke();
		}

		public virtual void ShowVictoryAfterLoad()
		{
            base.PauseOverrideOnOpen();
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, true);
			FaleGUIController.OnDismissed.Invoke();
		}

		private void LoadLevelSceneWithTransition()
		{
			GuiMessenger.HideLevelHud();
			Singleton<Loader>.Instance2.LoadSceneSync(SceneNames.LevelSceneName, true);
		}

		public void RegisterBackButtonAlt()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.LoadLevelSceneWithTransition));
		}

		public override void ClearOnOpenExtra()
		{
            base.PauseOverrideOnOpen();
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, true);
			FaleGUIController.OnDismissed.Invoke();
		}

		public void PauseOnOpenAlt2()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.LoadLevelSceneOnPause));
		}

		private void LoadLevelSceneOnPause()
		{
			GuiMessenger.HideHudElements();
			Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, false);
		}

		private void DisableInputOnReinit()
		{
			Singleton<PlayerController>.Instance2.BAIMFDEPMFF(false);
		}

		public override void DestroyOwnerOnShow()
		{
            base.ReloadPanel();
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, false);
			FaleGUIController.OnDismissed.Invoke();
		}

		public void ReinitializePanel()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableInputOnReinit));
		}

		private void EnableInputOnPause()
		{
			Singleton<PlayerController>.Instance2.BAIMFDEPMFF(true);
		}

		public void RequestOpenLevelSelect()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.OpenLevelSelect));
		}

		private void OpenLevelSelect()
		{
			GuiMessenger.CODJDOKBJLK();
			Singleton<Loader>.Instance2.LoadSceneSync(SceneNames.LevelSceneName, true);
		}

		public void ClearOnShowBase()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.LoadLevelSceneDirect));
		}

		public void ClearOnHideHook()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.ReloadLevelSceneAfterHide));
		}

		private void ReloadLevelSceneAfterHide()
		{
			GuiMessenger.HideLevelHud();
			Singleton<Loader>.Instance2.OpenScene(SceneNames.LevelSceneName, true);
		}

		public void ResolveAndNotify()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.LoadLevelSceneDirect));
		}

		public void RequestHudShowOnStart()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.ShowHud));
		}

		public void HideBackButtonAlt()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableInputOnPause));
		}

		/// <summary>
		/// Static, so one event is shared by every FaleGUIController instance and subscribers
		/// attach through the type; every override and virtual hook in this class invokes it as its
		/// last step.
		/// </summary>
		public static NoArgEvent OnDismissed = new NoArgEvent();

		public override void ClearOnShowHook()
		{
			base.ScrollPanel();
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, true);
			FaleGUIController.OnDismissed.Invoke();
		}

		public override void ForwardConfirm()
		{
			base.StartNoticeOnShow();
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().endLoose, false);
			FaleGUIController.OnDismissed.Invoke();
		}

		public virtual void PauseOnOpenCheck()
		{
			base.ClearCloseHandler();
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().endLoose, true);
			FaleGUIController.OnDismissed.Invoke();
		}

		public virtual void ApplyTempSpeedChange()
		{
			base.StartNoticeOnShow();
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, false);
			FaleGUIController.OnDismissed.Invoke();
		}

		public override void ClearOnOpenHook()
		{
			// Without base. this would dispatch to this class's own ClearOnShowHook override,
			// which plays a second clip and raises OnDismissed an extra time before this method's
			// own invoke.
			base.ClearOnShowHook();
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().endLoose, true);
			FaleGUIController.OnDismissed.Invoke();
		}

		public override void PauseOnCloseTimeScale()
		{
			base.ClearOnHideBase();
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, false);
			FaleGUIController.OnDismissed.Invoke();
		}

		public override void HideBackButtonAndRelease()
		{
			base.PauseOverrideOnOpen();
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, false);
			FaleGUIController.OnDismissed.Invoke();
		}

		public void DestroySelfCheck()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.HideHudOnShow));
		}

		private void HideHudOnShow()
		{
			Singleton<PlayerController>.Instance2.ReloadLevelScene(false);
		}

		public override void SubmitAndNotify()
		{
			base.ForwardDismiss();
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().endLoose, false);
			FaleGUIController.OnDismissed.Invoke();
		}

		public override void Start()
		{
			// base.Start runs first so whatever the inherited Start does has finished before the
			// clip plays and OnDismissed is raised.
			base.Start();
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, false);
			FaleGUIController.OnDismissed.Invoke();
		}

		public override void ResetPanel()
		{
			// Calls the inherited ResumeOnDisableAlt, not this class's public method of that name,
			// which would instead schedule ShowHud through StartLevel.
			base.ResumeOnDisableAlt();
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, true);
			FaleGUIController.OnDismissed.Invoke();
		}

		public void ClearOnDisableHook()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableInput));
		}

		public override void DestroyOwnerNow()
		{
			base.BindCloseHandler();
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, true);
			FaleGUIController.OnDismissed.Invoke();
		}

		public void StartBackRoutine()
		{
			// Ends in LoadLevelSceneForBack, the true-flag twin of LoadLevelSceneOnUpdate.
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.LoadLevelSceneForBack));
		}

		private void LoadLevelSceneForBack()
		{
			GuiMessenger.GHHNLGBKIEG();
			Singleton<Loader>.Instance2.NLFHHJFMOEL(SceneNames.LevelSceneName, true);
		}

		public override void StartBackButtonRoutine()
		{
			base.HidePanel();
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, false);
			FaleGUIController.OnDismissed.Invoke();
		}

		public void ClearOnPauseHook()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.EnableInputOnPause));
		}

		public virtual void ShowVictoryAfterMap()
		{
			base.ClearCloseHandler();
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endLoose, true);
			FaleGUIController.OnDismissed.Invoke();
		}

		/// <summary>
		/// This ScrollPanel defers ReloadLevelSceneAfterScroll, while ClearOnShowHook calls the
		/// inherited ScrollPanel, so the two do not call each other.
		/// </summary>
		public void ScrollPanel()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.ReloadLevelSceneAfterScroll));
		}

		private void ReloadLevelSceneAfterScroll()
		{
			GuiMessenger.HideLevelHud();
			Singleton<Loader>.Instance2.OpenScene(SceneNames.LevelSceneName, true);
		}

		public void StartShowCoroutine()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.HideHudOnShow));
		}

		/// <summary>
		/// Third entry point for DisableTimer, alongside RequestDisableTimer and
		/// UnregisterBackButtonDelete.
		/// </summary>
		public void PauseOnShow()
		{
			Singleton<LevelController>.Instance2.StartLevel(new System.Action(this.DisableTimer));
		}
	}
}
