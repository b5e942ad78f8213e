/*
 * Shows the player's currently open chests in a scroll window and leaves for the level scene once
 * a chest's rewards have been shown or the action button is pressed. The displayed list comes from
 * GetScriptableList, which maps each open chest from LevelUpManager to its linked ChestAsset. The
 * setup methods share one pattern: run base.Start, subscribe a handler to
 * ChestContainer.OnRewardsShown, and play the windowsOpen clip. Each handler forwards to an exit
 * method, which calls a GuiMessenger routine and then asks Loader to load
 * SceneNames.LevelSceneName with a boolean flag. The exit variants differ only in the messenger
 * call, the loader method and the flag.
 */
using Defense.LevelUp;
using Telravo;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    /// <summary>
    /// The generic arguments pair ChestAsset data with ChestContainer entries, and ChestContainer
    /// also exposes the OnRewardsShown event that every setup method subscribes to.
    /// </summary>
    public class ChestShopGUI : ScrollWindows<Core.Assets.ChestAsset, ChestContainer>
    {
        /// <summary>
        /// Must be assigned before the object wakes, because Awake adds a click listener to it
        /// straight away and would throw on a null reference.
        /// </summary>
        public UnityEngine.UI.Button ActionButton;

        /// <summary>
        /// Same steps as FlushAndNotify: a messenger call, then a LoadSceneNotAsync of the level
        /// scene with the flag false.
        /// </summary>
        public virtual void ReloadStoreScene()
        {
            GuiMessenger.GHHNLGBKIEG();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, false);
        }

        public override void HideBackButtonAndNotify()
        {
            GuiMessenger.GHHNLGBKIEG();
            Singleton<Loader>.Instance2.NLFHHJFMOEL(SceneNames.LevelSceneName, true);
        }

        public override void ShowBackButtonOnHide()
        {
            GuiMessenger.GHHNLGBKIEG();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, true);
        }

        /// <summary>
        /// Same setup as Start, except that a shown reward leads to ShowContent rather than
        /// CloseButton, and the clip comes from GetGamesAsset rather than GetGamesAsset2.
        /// </summary>
        public override void DestroyOwnerOnShow()
        {
            base.Start();
            // When rewards are shown, the chain is OnChestSelectedShowContent to ShowContent,
            // which ends in NLFHHJFMOEL for the level scene with the flag false.
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedShowContent);
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, false);
        }

        /// <summary>
        /// Exists so the event holds a parameterless handler that can be named, instead of holding
        /// ShowContent directly.
        /// </summary>
        private void OnChestSelectedShowContent()
        {
            ShowContent();
        }

        /// <summary>
        /// Wires OnRewardsShown to HideBackButtonAndNotify and plays the clip through PlayGuiSound
        /// with the flag true.
        /// </summary>
        public override void BindCloseHandler()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedHideBackNotify);
            Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        private void OnChestSelectedHideBackNotify()
        {
            HideBackButtonAndNotify();
        }

        /// <summary>
        /// Unity calls this after Awake, so ActionButton already leads to CloseButton by the time
        /// the reward handler is added.
        /// </summary>
        public override void Start()
        {
            // The base ScrollWindows setup runs first, before this window subscribes to events or
            // plays sound.
            base.Start();
            // OnChestSelected is the handler that OnDestroy removes again. ReloadPanel and
            // LayoutPanel register this same handler.
            ChestContainer.OnRewardsShown.AddListener(OnChestSelected);
            // Reads windowsOpen from the asset returned by GetGamesAsset2 and passes false as the
            // second argument.
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        /// <summary>
        /// Once a chest's rewards are shown, the window leaves through the same path as the action
        /// button.
        /// </summary>
        private void OnChestSelected()
        {
            CloseButton();
        }

        /// <summary>
        /// Base teardown runs first. Only the OnChestSelected handler is then taken off the event.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            ChestContainer.OnRewardsShown.RemoveListener(OnChestSelected);
        }

        /// <summary>
        /// Builds the same list as GetScriptableList: one entry per open chest, taken from
        /// GetLinkedAsset.
        /// </summary>
        protected virtual List<Core.Assets.ChestAsset> ClearOnEnableHook()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetLinkedAsset() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> PauseOnOpenAlt()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            // The cast uses as, so an element is null whenever GetStoredText returns something
            // that is not a ChestAsset. The list length still equals the number of open chests.
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetStoredText() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> ApplyOverridePauseOpen()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetStoredText() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> ScrollPanel()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetLinkedAsset() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> StartBackButtonWait()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetLinkedAsset() as Core.Assets.ChestAsset));
        }

        /// <summary>
        /// Supplies the items the base scroll window displays. ConvertAll builds a new list, so the
        /// list returned by GetOpenChests is left untouched.
        /// </summary>
        protected override List<Core.Assets.ChestAsset> GetScriptableList()
        {
            // An empty result here gives an empty window list rather than null, as long as
            // GetOpenChests returns a list.
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            // Order and count are kept, and non-chest assets become null. For example, with three
            // open chests whose linked assets are ChestAsset A, some other asset type, and
            // ChestAsset C, the result is [A, null, C].
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetLinkedAsset() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> WrapCloseAndNotify()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            // Same mapping shape, but each entry comes from GetCachedValue; any value that is not
            // a ChestAsset becomes null.
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetCachedValue() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> DestroyViewNow()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            // Each entry comes from GetValueText; with the as cast, every element is null unless
            // that getter returns a ChestAsset.
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetValueText() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> ClearOnPauseHook()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetStoredText() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> PersistAndNotify()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetCachedValue() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> WrapAndNotify()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetLinkedAsset() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> ShowBackButtonDirect()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetLinkedAsset() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> ClearOnOpenBase()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetLinkedAsset() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> PauseOnDisableAlt()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetStoredText() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> ClearOnHideBase()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetValueText() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> ClearOnShowHook()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetStoredText() as Core.Assets.ChestAsset));
        }

        protected virtual List<Core.Assets.ChestAsset> ResumeOnShow()
        {
            List<ChestLevelUpObject> a = Singleton<LevelUpManager>.Instance2.GetOpenChests();
            return a.ConvertAll((Converter<ChestLevelUpObject, Core.Assets.ChestAsset>)((ChestLevelUpObject chest) => chest.GetStoredText() as Core.Assets.ChestAsset));
        }

        /// <summary>
        /// A shown reward goes through OnChestSelectedRelease to OnItemRelease, which ends in
        /// LoadSceneSync with the flag false.
        /// </summary>
        protected virtual void ShowBackButtonOnClose()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedRelease);
            Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, false);
        }

        /// <summary>
        /// Forwards to HideBackButtonAndRelease, which loads the level scene through LoadSceneSync.
        /// </summary>
        private void OnChestSelectedHideBack()
        {
            HideBackButtonAndRelease();
        }

        /// <summary>
        /// Uses HideLevelHud and OpenScene with the flag true, the same pair as CollapsePanel.
        /// </summary>
        public override void UnregisterBackButtonOnHide()
        {
            GuiMessenger.HideLevelHud();
            Singleton<Loader>.Instance2.OpenScene(SceneNames.LevelSceneName, true);
        }

        /// <summary>
        /// A shown reward leads through OnChestSelectedBlockBack to BlockBackButtonOnShow, which
        /// calls OpenScene with the flag false.
        /// </summary>
        protected virtual void OnDialogCancel()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedBlockBack);
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, false);
        }

        private void OnChestSelectedBlockBack()
        {
            BlockBackButtonOnShow();
        }

        private void OnChestSelectedDestroyOwner()
        {
            DestroyOwnerNow();
        }

        /// <summary>
        /// Runs before any Start-style setup, so the button works whichever setup method is used
        /// afterwards.
        /// </summary>
        private void Awake()
        {
            // The action button and the default reward handler both end in CloseButton.
            ActionButton.onClick.AddListener(CloseButton);
        }

        /// <summary>
        /// Same chain as ShowBackButtonOnClose, except the clip comes from GetGamesAsset2.
        /// </summary>
        public override void StartOpening()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedRelease);
            Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        /// <summary>
        /// A shown reward leads through OnChestSelectedDestroyOwner to DestroyOwnerNow, and the
        /// clip is played through PlayGuiSound with the flag true.
        /// </summary>
        public override void DestroyOwnerOnOpen()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedDestroyOwner);
            Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, true);
        }

        /// <summary>
        /// Repeats Start exactly, including the OnChestSelected handler that OnDestroy removes.
        /// </summary>
        public override void ReloadPanel()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelected);
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        public override void LayoutPanel()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelected);
            Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, true);
        }

        private void OnChestSelectedCollapse()
        {
            CollapsePanel();
        }

        private void OnChestSelectedRelease()
        {
            OnItemRelease();
        }

        /// <summary>
        /// Messenger call first, then the scene load; the same order is kept in every exit method
        /// in this class.
        /// </summary>
        public override void FlushAndNotify()
        {
            GuiMessenger.GHHNLGBKIEG();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, false);
        }

        /// <summary>
        /// Shares NLFHHJFMOEL with the flag false with ShowContent and ApplyOpenPause, but differs
        /// from ApplyOpenPause in the messenger call.
        /// </summary>
        public override void ShowBackButtonOnOpen()
        {
            GuiMessenger.GHHNLGBKIEG();
            Singleton<Loader>.Instance2.NLFHHJFMOEL(SceneNames.LevelSceneName, false);
        }

        public virtual void ApplyClosePause()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedHideBackNotify);
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, false);
        }

        public override void ConcludeAndNotify()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedDestroyOwner);
            Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        /// <summary>
        /// Wires the event to CollapsePanel and uses PlaySoundEffect, one of three playback calls
        /// that appear among the setup methods.
        /// </summary>
        public virtual void ClearOnHideHook()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedCollapse);
            Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        public override void CommitAndNotify()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedDestroyOwner);
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        /// <summary>
        /// HideHudElements is used here in place of HideLevelHud; the scene call matches
        /// CollapsePanel.
        /// </summary>
        public override void HidePanel()
        {
            GuiMessenger.HideHudElements();
            Singleton<Loader>.Instance2.OpenScene(SceneNames.LevelSceneName, true);
        }

        public override void BlockBackButtonOnShow()
        {
            GuiMessenger.GHHNLGBKIEG();
            Singleton<Loader>.Instance2.OpenScene(SceneNames.LevelSceneName, false);
        }

        /// <summary>
        /// Same loader call as HideBackButtonAndNotify but with a different messenger routine,
        /// CODJDOKBJLK.
        /// </summary>
        public override void ClearOnCloseBase()
        {
            GuiMessenger.CODJDOKBJLK();
            Singleton<Loader>.Instance2.NLFHHJFMOEL(SceneNames.LevelSceneName, true);
        }

        public override void HideBackButtonAndRelease()
        {
            GuiMessenger.HideLevelHud();
            Singleton<Loader>.Instance2.LoadSceneSync(SceneNames.LevelSceneName, false);
        }

        /// <summary>
        /// Reached both from ActionButton clicks and from OnChestSelected. It hides the level HUD
        /// and then calls LoadSceneNotAsync with the flag true.
        /// </summary>
        public override void CloseButton()
        {
            GuiMessenger.HideLevelHud();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, true);
        }

        public virtual void PauseOnShow()
        {
            GuiMessenger.HideLevelHud();
            Singleton<Loader>.Instance2.LoadSceneSync(SceneNames.LevelSceneName, true);
        }

        public override void PauseOverrideOnHide()
        {
            GuiMessenger.GHHNLGBKIEG();
            Singleton<Loader>.Instance2.LoadSceneSync(SceneNames.LevelSceneName, true);
        }

        /// <summary>
        /// A shown reward leads to HideBackButtonAndRelease. The clip comes from GetGamesAsset2 and
        /// true is passed to PlayAudioAsset.
        /// </summary>
        public override void ApplyAndNotify()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedHideBack);
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, true);
        }

        public override void CollapsePanel()
        {
            GuiMessenger.HideLevelHud();
            Singleton<Loader>.Instance2.OpenScene(SceneNames.LevelSceneName, true);
        }

        /// <summary>
        /// The target of both OnChestSelectedRelease and OnChestReleaseSelected, so either
        /// subscription ends in LoadSceneSync with the flag false.
        /// </summary>
        public virtual void OnItemRelease()
        {
            GuiMessenger.HideLevelHud();
            Singleton<Loader>.Instance2.LoadSceneSync(SceneNames.LevelSceneName, false);
        }

        public virtual void OpenScrollEdge()
        {
            GuiMessenger.HideHudElements();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, true);
        }

        /// <summary>
        /// Same handler as ClearOnHideHook, but the clip is taken from GetGamesAsset2 and played
        /// through PlayAudioAsset with the flag false.
        /// </summary>
        public override void ClearOnCloseAlt()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedCollapse);
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        public override void StartBackButtonRoutine()
        {
            GuiMessenger.HideLevelHud();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, true);
        }

        /// <summary>
        /// Subscribes OnChestReleaseSelected, which does the same thing as OnChestSelectedRelease
        /// but is a separate delegate.
        /// </summary>
        public override void LockPanel()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestReleaseSelected);
            Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, false);
        }

        private void OnChestReleaseSelected()
        {
            OnItemRelease();
        }

        /// <summary>
        /// End of the DestroyOwnerOnShow chain. It uses the messenger routine GHHNLGBKIEG and
        /// NLFHHJFMOEL with the flag false.
        /// </summary>
        public override void ShowContent()
        {
            GuiMessenger.GHHNLGBKIEG();
            Singleton<Loader>.Instance2.NLFHHJFMOEL(SceneNames.LevelSceneName, false);
        }

        public override void ClearOnOpenHook()
        {
            GuiMessenger.CODJDOKBJLK();
            Singleton<Loader>.Instance2.LoadSceneSync(SceneNames.LevelSceneName, true);
        }

        public override void DestroyOwnerOnClose()
        {
            GuiMessenger.HideLevelHud();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, false);
        }

        /// <summary>
        /// Identical in effect to ReloadStoreScene apart from passing true to LoadSceneNotAsync.
        /// </summary>
        public override void TempPauseOnClose()
        {
            GuiMessenger.GHHNLGBKIEG();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, true);
        }

        public override void ApplyOpenPause()
        {
            GuiMessenger.HideHudElements();
            Singleton<Loader>.Instance2.NLFHHJFMOEL(SceneNames.LevelSceneName, false);
        }

        /// <summary>
        /// Called only through OnChestSelectedDestroyOwner, which DestroyOwnerOnOpen,
        /// ConcludeAndNotify and CommitAndNotify subscribe.
        /// </summary>
        protected virtual void DestroyOwnerNow()
        {
            GuiMessenger.CODJDOKBJLK();
            Singleton<Loader>.Instance2.NLFHHJFMOEL(SceneNames.LevelSceneName, true);
        }

        /// <summary>
        /// Same wiring as ApplyAndNotify, but the clip comes from GetGamesAsset and false is passed
        /// to PlayAudioAsset.
        /// </summary>
        public override void ExpandPanel()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedHideBack);
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, false);
        }

        /// <summary>
        /// Same chain as StartOpening, but the clip comes from GetGamesAsset and plays through
        /// PlayAudioAsset rather than PlayGuiSound.
        /// </summary>
        public override void OpenPanel()
        {
            base.Start();
            ChestContainer.OnRewardsShown.AddListener(OnChestSelectedRelease);
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, false);
        }
    }
}
