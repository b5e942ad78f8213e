/*
 * Shows a gate asset's description in a dialog built on DefenseDialogWindowsController and wires
 * its single action button. The SetAsset methods store the asset in the shared gateAsset field and
 * then call one of the text methods. Each text method passes the asset's descript and a flag to a
 * LocalizationManager builder and writes the result into DescriptionText. The overridden base
 * hooks each run a base step, attach a private handler to ActionButton.onClick and play the
 * gate-open sound through the PlayerController singleton. A click runs that handler, which calls
 * another hook, so clicks can keep attaching further handlers.
 */
using System;
using Telravo;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Defense.Core.Assets;

namespace Defense.GUI
{
	public class GateComplectionGUI : DefenseDialogWindowsController
	{
		/// <summary>
		/// Every text method overwrites this, so whichever text method ran last decides what is
		/// shown.
		/// </summary>
		public Text DescriptionText;

		/// <summary>
		/// Listeners are added here without removal everywhere except ClearOnOpenExtra. UnityEvent
		/// keeps duplicates, so a method that runs twice makes one click invoke its handler twice.
		/// </summary>
		public Button ActionButton;

		/// <summary>
		/// Only the SetAsset methods assign this field. Every text method reads gateAsset.descript,
		/// so calling one before an asset is stored, or after storing null, throws
		/// NullReferenceException.
		/// </summary>
		private GateAsset gateAsset;

		/// <summary>
		/// Makes the same BuildSkillIconKey call with false as ClearOnShowAlt, InitializePanel and
		/// ResumeTimeOnClose, so all four leave identical text.
		/// </summary>
		public void HoldPanel()
		{
			DescriptionText.text = LocalizationManager.BuildSkillIconKey(gateAsset.descript, false);
		}

		/// <summary>
		/// The field is assigned before DrawPanel because DrawPanel reads it.
		/// SetAssetAndRefreshCache performs the same two steps.
		/// </summary>
		public void SetAssetAndShowBasic(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			DrawPanel();
		}

		public void DestroyOwnerNow()
		{
			DescriptionText.text = LocalizationManager.BuildTrinketAlertKey(gateAsset.descript, false);
		}

		/// <summary>
		/// Calls BuildDifficultyKey with true, the same call as WrapUpAndNotify and
		/// StartBackButtonRoutine.
		/// </summary>
		public void DestroyOwnerOnHide()
		{
			DescriptionText.text = LocalizationManager.BuildDifficultyKey(gateAsset.descript, true);
		}

		/// <summary>
		/// Removing HandleClearOnOpenExtraAlt2 before adding it keeps at most one copy from this
		/// method, so a click that re-enters here through that handler does not stack listeners.
		/// Copies attached by other methods through different wrappers are left in place.
		/// </summary>
		public override void ClearOnOpenExtra()
		{
			base.PauseOverrideOnOpen();
			ActionButton.onClick.RemoveListener(HandleClearOnOpenExtraAlt2);
			ActionButton.onClick.AddListener(HandleClearOnOpenExtraAlt2);
			// The sound is looked up through GetGamesAsset2 here, while several other hooks use
			// GetGamesAsset; the trailing flag also varies from hook to hook.
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, false);
		}

		public override void HideBackButtonAndRelease()
		{
			base.ResetPanel();
			// A click runs HandleClearOnOpenExtraAlt and reaches ClearOnOpenExtra. That method
			// removes only the Alt2 handler, so this listener stays attached.
			ActionButton.onClick.AddListener(HandleClearOnOpenExtraAlt);
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gateOpen, true);
		}

		public void ClearOnShowAlt()
		{
			DescriptionText.text = LocalizationManager.BuildSkillIconKey(gateAsset.descript, false);
		}

		/// <summary>
		/// Casting to the base type binds the call to the base class's ShowBackButtonAndHide, not
		/// the method of that name declared in this class, which only rewrites DescriptionText.
		/// </summary>
		private void HandleShowBackButtonAndHide()
		{
			((DefenseDialogWindowsController)this).ShowBackButtonAndHide();
		}

		public void InitializePanel()
		{
			DescriptionText.text = LocalizationManager.BuildSkillIconKey(gateAsset.descript, false);
		}

		/// <summary>
		/// Used as the button callback by ApplyClosePause and ApplyOpenPause. It calls the override
		/// below, which adds HandleClearOnOpenHook, so every click through here appends one more
		/// listener.
		/// </summary>
		private void HandleDestroyOwnerOnClose()
		{
			DestroyOwnerOnClose();
		}

		/// <summary>
		/// Stores the asset, then ClearOnCloseBase writes the BuildRewardListKey text with false.
		/// SetAssetAndShowKecal does the same.
		/// </summary>
		public void SetAssetAndRefreshGate(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			ClearOnCloseBase();
		}

		public void SetAssetAndShowTag(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			BlockBackButtonAndDestroy();
		}

		/// <summary>
		/// Attaches HandleClearOnOpenExtra, so a click runs ClearOnOpenExtra. That method plays the
		/// sound again and manages only its own Alt2 listener.
		/// </summary>
		public override void ReloadPanel()
		{
			base.StartNoticeOnShow();
			ActionButton.onClick.AddListener(HandleClearOnOpenExtra);
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gateOpen, true);
		}

		public override void ClearOnCloseAlt()
		{
			base.ClearOnShowHook();
			ActionButton.onClick.AddListener(HandleShowBackButtonAndHideAlt);
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gateOpen, false);
		}

		/// <summary>
		/// BuildDelayInfoKey is called only here.
		/// </summary>
		public void BindCloseHandler()
		{
			DescriptionText.text = LocalizationManager.BuildDelayInfoKey(gateAsset.descript, true);
		}

		/// <summary>
		/// StartSecondaryRoutine, ShowGateFreezeFalse, PersistAndNotify and PauseOnOpenAlt all
		/// attach this wrapper. LayoutPanel is not declared in this class and comes from the base
		/// controller.
		/// </summary>
		private void HandleLayoutPanel()
		{
			((DefenseDialogWindowsController)this).LayoutPanel();
		}

		/// <summary>
		/// The base prefix matters here: an unqualified ResumeOnDisableAlt call would bind to the
		/// method declared in this class, which only writes BuildSoundAssetKey text.
		/// </summary>
		public virtual void ApplyClosePause()
		{
			base.ResumeOnDisableAlt();
			ActionButton.onClick.AddListener(HandleDestroyOwnerOnClose);
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gateOpen, false);
		}

		private void HandleClearOnOpenExtra()
		{
			ClearOnOpenExtra();
		}

		/// <summary>
		/// Runs base.HidePanel, then adds HandleClearOnOpenHook, which forwards a click to
		/// ClearOnOpenHook. CollapsePanel attaches the same handler.
		/// </summary>
		public override void DestroyOwnerOnClose()
		{
			base.HidePanel();
			ActionButton.onClick.AddListener(HandleClearOnOpenHook);
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, false);
		}

		public void ReinitializePanel()
		{
			// Calls GetTextByTag with true, the same call as WrapCloseAndNotify and
			// BlockBackButtonAndDestroy.
			DescriptionText.text = LocalizationManager.GetTextByTag(gateAsset.descript, true);
		}

		private void HandleApplyOpenPause()
		{
			ApplyOpenPause();
		}

		public override void StartSecondaryRoutine()
		{
			base.StartNoticeOnShow();
			ActionButton.onClick.AddListener(HandleLayoutPanel);
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gateOpen, true);
		}

		public void SetAssetAndRepaint(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			Repaint();
		}

		/// <summary>
		/// Declared without override, so it hides the base member of the same name. Base-typed
		/// calls, including the casting handlers, do not reach this text update. ResumeOnCloseAlt
		/// writes the true form.
		/// </summary>
		public void ShowBackButtonAndHide()
		{
			DescriptionText.text = LocalizationManager.BuildDiamondConfirmKey(gateAsset.descript, false);
		}

		private void HandleClearOnOpenExtraAlt()
		{
			ClearOnOpenExtra();
		}

		public void DestroyOwnerObject()
		{
			DescriptionText.text = LocalizationManager.BuildSoundAssetKey(gateAsset.descript, true);
		}

		/// <summary>
		/// Calls BuildTrinketAlertKey with true, whereas DestroyOwnerNow uses the false form.
		/// SetAssetAndShowNaeb calls this method.
		/// </summary>
		public void ShowDescriptionAltTrue()
		{
			DescriptionText.text = LocalizationManager.BuildTrinketAlertKey(gateAsset.descript, true);
		}

		public void ApplyOverridePauseOpen()
		{
			DescriptionText.text = LocalizationManager.BuildAssetKey(gateAsset.descript, true);
		}

		public void PauseOnDisableAlt()
		{
			DescriptionText.text = LocalizationManager.BuildSoundAssetKey(gateAsset.descript, false);
		}

		/// <summary>
		/// A click runs HandleApplyOpenPause, and ApplyOpenPause then adds
		/// HandleDestroyOwnerOnClose, so later clicks chain into DestroyOwnerOnClose and
		/// HandleClearOnOpenHook.
		/// </summary>
		public override void PauseOnOpenFlag()
		{
			base.ScrollPanel();
			ActionButton.onClick.AddListener(HandleApplyOpenPause);
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, true);
		}

		public void UnregisterBackButtonOnClose()
		{
			DescriptionText.text = LocalizationManager.BuildSkillIconKey(gateAsset.descript, true);
		}

		public void SetAssetAndShowLayout(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			HideBackButtonOnShow();
		}

		public void SetAssetAndShowJoin(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			ClearOnOpenBase();
		}

		/// <summary>
		/// Clicks reach this method through HandlePauseOnHideCheck, which DestroyOwnerOnOpen
		/// attaches. It adds HandleExpandPanel, so a later click calls ExpandPanel.
		/// </summary>
		public override void PauseOnHideCheck()
		{
			base.ResetPanel();
			ActionButton.onClick.AddListener(HandleExpandPanel);
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, true);
		}

		private void HandleExpandPanel()
		{
			((DefenseDialogWindowsController)this).ExpandPanel();
		}

		public void ResumeTimeOnClose()
		{
			DescriptionText.text = LocalizationManager.BuildSkillIconKey(gateAsset.descript, false);
		}

		/// <summary>
		/// Runs the same base.RegisterBackButtonOnShow step as DestroyOwnerOnOpen, but a click here
		/// goes to LayoutPanel instead of PauseOnHideCheck.
		/// </summary>
		public virtual void ShowGateFreezeFalse()
		{
			base.RegisterBackButtonOnShow();
			ActionButton.onClick.AddListener(HandleLayoutPanel);
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, false);
		}

		public void ClearOnCloseBase()
		{
			DescriptionText.text = LocalizationManager.BuildRewardListKey(gateAsset.descript, false);
		}

		public void SetAssetAndRefreshCache(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			DrawPanel();
		}

		private void HandleClearOnPauseHook()
		{
			((DefenseDialogWindowsController)this).ClearOnPauseHook();
		}

		public void SetAssetAndShowJoinList(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			DestroyViewOnClose();
		}

		/// <summary>
		/// base.Start runs the base class's Start, not the override below, so HandleClose is not
		/// attached here; HandleExpandPanelAlt is attached instead.
		/// </summary>
		public override void TempPauseOnClose()
		{
			base.Start();
			ActionButton.onClick.AddListener(HandleExpandPanelAlt);
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gateOpen, false);
		}

		public void ClearOnOpenBase()
		{
			DescriptionText.text = LocalizationManager.BuildInfographicKey(gateAsset.descript, true);
		}

		public override void ForwardDismiss()
		{
			base.UnregisterBackButtonDelete();
			ActionButton.onClick.AddListener(HandleShowBackButtonAndHide);
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gateOpen, false);
		}

		public void SetAssetAndShowHnj(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			ShowContent();
		}

		public void SetAssetAndShowJokk(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			ClearOnOpenBase();
		}

		public void SetAssetAndShowJoinAlt(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			DestroyViewOnClose();
		}

		public override void PersistAndNotify()
		{
			base.ShowBackButtonOnClose();
			ActionButton.onClick.AddListener(HandleLayoutPanel);
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, false);
		}

		/// <summary>
		/// HandleLayoutPanelAlt is a separate delegate from HandleLayoutPanel, so removing one from
		/// onClick would not detach the other.
		/// </summary>
		public virtual void PauseOnShow()
		{
			base.ClearCloseHandler();
			ActionButton.onClick.AddListener(HandleLayoutPanelAlt);
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gateOpen, false);
		}

		public override void DestroyOwnerOnOpen()
		{
			base.RegisterBackButtonOnShow();
			ActionButton.onClick.AddListener(HandlePauseOnHideCheck);
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gateOpen, true);
		}

		/// <summary>
		/// Calls base.ClearOnShowHook like ClearOnCloseAlt, but attaches HandleDestroyOwnerOnClose
		/// and plays the sound through PlayAudioAsset.
		/// </summary>
		public override void ApplyOpenPause()
		{
			base.ClearOnShowHook();
			ActionButton.onClick.AddListener(HandleDestroyOwnerOnClose);
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, true);
		}

		private void HandleClearOnOpenHook()
		{
			ClearOnOpenHook();
		}

		private void HandlePauseOnHideCheck()
		{
			PauseOnHideCheck();
		}

		public void PauseOnOpenAlt2()
		{
			DescriptionText.text = LocalizationManager.BuildInfographicKey(gateAsset.descript, true);
		}

		public void Repaint()
		{
			DescriptionText.text = LocalizationManager.GetTextByTag(gateAsset.descript, false);
		}

		public void ShowDescriptionOcieTrue()
		{
			DescriptionText.text = LocalizationManager.BuildSoundAssetKey(gateAsset.descript, true);
		}

		/// <summary>
		/// Runs the base Start first, then attaches HandleClose so a click reaches CloseButton. The
		/// sound comes from GetGamesAsset2 with false.
		/// </summary>
		public override void Start()
		{
			base.Start();
			ActionButton.onClick.AddListener(HandleClose);
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, false);
		}

		public void SetAssetAndShowOgkf(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			ShowDescriptionOcieTrue();
		}

		public void ResumeOnCloseAlt()
		{
			DescriptionText.text = LocalizationManager.BuildDiamondConfirmKey(gateAsset.descript, true);
		}

		/// <summary>
		/// Attached in Start. CloseButton is inherited from the base controller.
		/// </summary>
		private void HandleClose()
		{
			CloseButton();
		}

		/// <summary>
		/// Shares HandleShowBackButtonAndHide with ForwardDismiss, so a click reaches the base
		/// ShowBackButtonAndHide.
		/// </summary>
		public override void ApplyAndNotify()
		{
			base.PauseOverrideOnOpen();
			ActionButton.onClick.AddListener(HandleShowBackButtonAndHide);
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, true);
		}

		private void HandleShowBackButtonAndHideAlt()
		{
			((DefenseDialogWindowsController)this).ShowBackButtonAndHide();
		}

		/// <summary>
		/// A click reaches OpenPanel through HandleOpenPanel. OpenPanel attaches
		/// HandleShowBackButtonAndHideAlt, so a second click calls the base ShowBackButtonAndHide.
		/// </summary>
		public virtual void OverridePauseOnShow()
		{
			base.ScrollPanel();
			ActionButton.onClick.AddListener(HandleOpenPanel);
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, true);
		}

		public void SetAssetAndShowJcng(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			InitializePanel();
		}

		public void WrapUpAndNotify()
		{
			DescriptionText.text = LocalizationManager.BuildDifficultyKey(gateAsset.descript, true);
		}

		public virtual void PauseOnOpenAlt()
		{
			base.HidePanel();
			ActionButton.onClick.AddListener(HandleLayoutPanel);
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, false);
		}

		/// <summary>
		/// Calls BuildSoundAssetKey with false, producing the same text as ResumeOnDisableAlt and
		/// PauseOnDisableAlt. SetAssetAndShowBasic and SetAssetAndRefreshCache call it.
		/// </summary>
		public void DrawPanel()
		{
			DescriptionText.text = LocalizationManager.BuildSoundAssetKey(gateAsset.descript, false);
		}

		public void ResumeOnDisableAlt()
		{
			DescriptionText.text = LocalizationManager.BuildSoundAssetKey(gateAsset.descript, false);
		}

		/// <summary>
		/// Calls BuildInfographicKey with true, matching ClearOnOpenBase and PauseOnOpenAlt2.
		/// SetAssetAndShowJoinList and SetAssetAndShowJoinAlt call it.
		/// </summary>
		public void DestroyViewOnClose()
		{
			DescriptionText.text = LocalizationManager.BuildInfographicKey(gateAsset.descript, true);
		}

		public override void CollapsePanel()
		{
			base.ForwardConfirm();
			ActionButton.onClick.AddListener(HandleClearOnOpenHook);
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, true);
		}

		/// <summary>
		/// Stores the asset, then Repaint writes the GetTextByTag text with false.
		/// SetAssetAndRepaint is identical.
		/// </summary>
		public void SetAsset(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			Repaint();
		}

		public void SetAssetAndShowOegn(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			DestroySelfCheck();
		}

		public void SetAssetAndShowNaeb(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			ShowDescriptionAltTrue();
		}

		public void WrapCloseAndNotify()
		{
			DescriptionText.text = LocalizationManager.GetTextByTag(gateAsset.descript, true);
		}

		public void HideBackButtonOnShow()
		{
			DescriptionText.text = LocalizationManager.BuildComboKey(gateAsset.descript, true);
		}

		public void ShowDescriptionAndlTrue()
		{
			DescriptionText.text = LocalizationManager.BuildRewardListKey(gateAsset.descript, true);
		}

		public void SetAssetAndShowHbii(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			DestroyOwnerNow();
		}

		private void HandleOpenPanel()
		{
			OpenPanel();
		}

		public override void TerminateAndNotify()
		{
			base.ScrollPanel();
			ActionButton.onClick.AddListener(HandleClearOnOpenExtra);
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, false);
		}

		/// <summary>
		/// This is the only ClearOnOpenExtra wrapper that ClearOnOpenExtra removes before
		/// re-adding. HandleClearOnOpenExtra and HandleClearOnOpenExtraAlt gain a copy each time
		/// ReloadPanel, TerminateAndNotify or HideBackButtonAndRelease runs.
		/// </summary>
		private void HandleClearOnOpenExtraAlt2()
		{
			ClearOnOpenExtra();
		}

		private void HandleExpandPanelAlt()
		{
			((DefenseDialogWindowsController)this).ExpandPanel();
		}

		public void StartBackButtonRoutine()
		{
			DescriptionText.text = LocalizationManager.BuildDifficultyKey(gateAsset.descript, true);
		}

		/// <summary>
		/// base.InitializePanel selects the base member. The InitializePanel declared here only
		/// writes BuildSkillIconKey text and adds no listener.
		/// </summary>
		public override void DestroyViewNow()
		{
			base.InitializePanel();
			ActionButton.onClick.AddListener(HandleClearOnPauseHook);
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gateOpen, false);
		}

		private void HandleLayoutPanelAlt()
		{
			((DefenseDialogWindowsController)this).LayoutPanel();
		}

		/// <summary>
		/// Produces the same text as DestroyOwnerObject and ShowDescriptionOcieTrue, using
		/// BuildSoundAssetKey with true. SetAssetAndShowOegn calls it.
		/// </summary>
		public void DestroySelfCheck()
		{
			DescriptionText.text = LocalizationManager.BuildSoundAssetKey(gateAsset.descript, true);
		}

		public void SetAssetAndShowKecal(GateAsset gateAsset)
		{
			this.gateAsset = gateAsset;
			ClearOnCloseBase();
		}

		public void BlockBackButtonAndDestroy()
		{
			DescriptionText.text = LocalizationManager.GetTextByTag(gateAsset.descript, true);
		}

		/// <summary>
		/// Clicks reach this override via HandleOpenPanel. It attaches the handler that calls the
		/// base ShowBackButtonAndHide.
		/// </summary>
		public override void OpenPanel()
		{
			base.StartNoticeOnShow();
			ActionButton.onClick.AddListener(HandleShowBackButtonAndHideAlt);
			Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateOpen, false);
		}

		/// <summary>
		/// Calls BuildComboKey with true, identical to HideBackButtonOnShow. SetAssetAndShowHnj
		/// calls it.
		/// </summary>
		public void ShowContent()
		{
			DescriptionText.text = LocalizationManager.BuildComboKey(gateAsset.descript, true);
		}
	}
}
