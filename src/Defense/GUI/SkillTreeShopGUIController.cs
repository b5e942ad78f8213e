/*
 * Drives a scrolling window of skill tree assets for one skill slot and sends its close actions
 * back to the lobby scene. Awake reads the slot from player preferences and hooks the action
 * button to CloseButton. Every lookup of unlocked trees and every update of the container
 * controllers then uses that slot. Two lazily filled lists cache the asset database results. Most
 * remaining overrides do one of three things: forward to the shared Loader for the lobby scene,
 * rerun base startup and then set the player's window-open state, or copy the slot into each
 * container.
 */
namespace Defense.GUI
{
    using Core.Assets;
    using Telravo;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Specialises the generic scroll window for skill tree assets shown through skill tree
    /// container controllers. GetAssetList and GetScriptableList override the base list providers
    /// and answer from the two caches below.
    /// </summary>
    public class SkillTreeShopGUIController : ScrollWindows<SkillTreesAsset, SkillTreeGUIContainerController>
    {
        /// <summary>
        /// Must be assigned before Awake runs, because Awake subscribes CloseButton to its onClick
        /// and a missing reference throws there. Each click then starts an asynchronous load of the
        /// lobby scene.
        /// </summary>
        public Button ActionButton;
        /// <summary>
        /// Skill slot parsed once in Awake and never changed afterwards by this class. Every list
        /// lookup and container update passes it on, so it must be set before any of them run.
        /// </summary>
        private SkillSlot invokeEvent;
        /// <summary>
        /// Cache for GetUnlockedSkillTreesFromList, where null means not fetched yet. Once filled
        /// it is kept for the life of the component, so later database changes do not reach the
        /// getters that read it.
        /// </summary>
        private List<SkillTreesAsset> unlockedTreesFromList;
        /// <summary>
        /// Cache for GetUnlockedSkillTrees, filled on the first call of any getter that reads it.
        /// All those getters then return this same list instance, so a change made through one
        /// result is seen through all of them.
        /// </summary>
        private List<SkillTreesAsset> unlockedTrees;

        /// <summary>
        /// Starts an asynchronous load of the lobby scene with the flag true. CloseButton,
        /// ReloadPanel and LoadLobbyScene make exactly the same call.
        /// </summary>
        public override void ClearOnOpenHook()
        {
            Singleton<Loader>.Instance2.LoadSceneAsync(SceneNames.LobbyScene, true);
        }

        public override void HideBackButtonAndRelease()
        {
            // Gives each container the current slot through SetAssetSlotOwner. With no containers
            // the loop does nothing.
            base.Containers.ForEach(new System.Action<SkillTreeGUIContainerController>(this.SetContainerSlotOwner));
        }

        /// <summary>
        /// Returns the unlocked-tree cache, fetching it for invokeEvent on first use. If the
        /// database returns null, the field stays null and the next call fetches again.
        /// </summary>
        protected virtual List<SkillTreesAsset> RegisterBackButtonAlt()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        protected virtual void PersistAndNotify()
        {
            // Forwards to the virtual LoadLobbyScene, so overriding that method also changes what
            // this one does.
            this.LoadLobbyScene();
        }

        protected virtual List<SkillTreesAsset> PauseOnOpenFlag()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        public override void DestroyViewOnClose()
        {
            // Reruns base startup, then passes windowsOpen from GetGamesAsset2 with true to
            // SetWindowsOpenAlt. The base setup therefore finishes before the player state is
            // changed.
            base.Start();
            Singleton<PlayerController>.Instance2.SetWindowsOpenAlt(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, true);
        }

        protected virtual List<SkillTreesAsset> ClearOnCloseAlt()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        public override void LockPanel()
        {
            // Starts the loading animator for the lobby scene with the flag false. PauseOnOpenAlt2
            // and UnregisterBackButtonOnClose forward here.
            Singleton<Loader>.Instance2.StartLoadingAnimator(SceneNames.LobbyScene, false);
        }

        public override void Start()
        {
            // Unity calls this after Awake, so invokeEvent is already parsed when base startup
            // runs.
            base.Start();
            // Passes windowsOpen from GetGamesAsset2 to SetWindowsOpen with false, while HidePanel
            // and ActivateWindowsAfter pass true.
            Singleton<PlayerController>.Instance2.SetWindowsOpen(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        public override void CloseButton()
        {
            // Bound to ActionButton in Awake and also reached from OnContainerClicked and
            // ClearCloseHandler, so each of them ends in the same asynchronous lobby load.
            Singleton<Loader>.Instance2.LoadSceneAsync(SceneNames.LobbyScene, true);
        }

        protected virtual void OnDialogCancel()
        {
            base.Start();
            // Runs the same sequence as ShowBackButtonAndHide: base startup, then
            // SetWindowsOpenSecondary with windowsOpen from GetGamesAsset2 and true.
            Singleton<PlayerController>.Instance2.SetWindowsOpenSecondary(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, true);
        }

        protected virtual void HoldPanel()
        {
            // Goes through ClearOnEnableHook, which starts the lobby loading animator with the
            // flag true.
            this.ClearOnEnableHook();
        }

        private void SetContainerSlotAlt(SkillTreeGUIContainerController x)
        {
            // ForEach callback for ShowBackButtonDirect, ClearOnShowAlt and UpdatePanel. It hands
            // the slot to one container through SetAssetSlotAlt.
            x.SetAssetSlotAlt(this.invokeEvent);
        }

        public override void ApplyAndNotify()
        {
            // Pushes the slot into every container through SetAssetSlotAlt.
            base.Containers.ForEach(new System.Action<SkillTreeGUIContainerController>(this.SetContainerSlotAlt2));
        }

        public override void UnregisterBackButtonDelete()
        {
            // Calls the lobby loading animator with the flag false. ClearOnHideBase forwards here,
            // and OnPostOpen and RegisterBackButtonOnShow make the same call.
            Singleton<Loader>.Instance2.CallLoadingAnimator(SceneNames.LobbyScene, false);
        }

        protected virtual List<SkillTreesAsset> ScrollPanel()
        {
            // Fetches the from-list cache lazily, exactly as GetScriptableList does. A null result
            // from the database is fetched again on the next call.
            if (this.unlockedTreesFromList == null)
            {
                this.unlockedTreesFromList = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTreesFromList(this.invokeEvent);
            }
            return this.unlockedTreesFromList;
        }

        public override void BlockBackButtonOnShow()
        {
            // Forwards to RegisterBackButtonOnShow, which calls the lobby loading animator with
            // false.
            this.RegisterBackButtonOnShow();
        }

        protected virtual List<SkillTreesAsset> ResumeOverrideOnOpen()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        public override void ShowBackButtonDirect()
        {
            base.Containers.ForEach(new System.Action<SkillTreeGUIContainerController>(this.SetContainerSlotAlt));
        }

        public override void DestroyOwnerOnClose()
        {
            // Forwards to ClearOnOpenHook, which starts the asynchronous lobby load with true.
            this.ClearOnOpenHook();
        }

        public virtual void OnPostOpen()
        {
            Singleton<Loader>.Instance2.CallLoadingAnimator(SceneNames.LobbyScene, false);
        }

        public override void ShowBackButtonOnOpen()
        {
            base.Start();
            // Unlike most of the window-state methods, this one reads windowsOpen from
            // GetGamesAsset rather than GetGamesAsset2. ActivateWindowsAfter and DestroySelfCheck
            // do the same.
            Singleton<PlayerController>.Instance2.SetWindowsOpenAlt(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        protected virtual void OpenScrollEdge()
        {
            // Ends in ResumeOverrideOnShow, which fades the lobby scene with the flag true.
            this.ResumeOverrideOnShow();
        }

        public virtual void ClearOnEnableHook()
        {
            // Starts the lobby loading animator with the flag true, while LockPanel and
            // ClearOnShowHook pass false. HoldPanel and PauseOnShow forward here.
            Singleton<Loader>.Instance2.StartLoadingAnimator(SceneNames.LobbyScene, true);
        }

        public override void RegisterBackButtonOnShow()
        {
            Singleton<Loader>.Instance2.CallLoadingAnimator(SceneNames.LobbyScene, false);
        }

        protected virtual List<SkillTreesAsset> ReinitializePanel()
        {
            if (this.unlockedTreesFromList == null)
            {
                this.unlockedTreesFromList = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTreesFromList(this.invokeEvent);
            }
            return this.unlockedTreesFromList;
        }

        public override void StartSecondaryRoutine()
        {
            // Fades the lobby scene with the flag false. InitializePanel makes the same call, and
            // StartBackRoutine and StartOpening reach it through InitializePanel.
            Singleton<Loader>.Instance2.FadeInOrOut(SceneNames.LobbyScene, false);
        }

        public override void ReloadPanel()
        {
            Singleton<Loader>.Instance2.LoadSceneAsync(SceneNames.LobbyScene, true);
        }

        protected virtual List<SkillTreesAsset> DestroyViewNow()
        {
            if (this.unlockedTreesFromList == null)
            {
                this.unlockedTreesFromList = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTreesFromList(this.invokeEvent);
            }
            return this.unlockedTreesFromList;
        }

        public override void ClearOnOpenBase()
        {
            // Pushes the slot into every container through SetAssetSlotOwner, using the same
            // callback as WrapCloseAndNotify.
            base.Containers.ForEach(new System.Action<SkillTreeGUIContainerController>(this.SetContainerSlotOwner3));
        }

        public override void InitializePanel()
        {
            Singleton<Loader>.Instance2.FadeInOrOut(SceneNames.LobbyScene, false);
        }

        private void SetContainerSlotOwner2(SkillTreeGUIContainerController x)
        {
            // ForEach callback for DestroyOwnerNow and CollapsePanel. It passes the slot to
            // SetAssetSlotOwner.
            x.SetAssetSlotOwner(this.invokeEvent);
        }

        protected virtual List<SkillTreesAsset> DestroyOwnerOnHide()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        protected virtual List<SkillTreesAsset> DestroyOwnerOnShow()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        public override void PauseOnOpenAlt2()
        {
            this.LockPanel();
        }

        public virtual void PauseOnShow()
        {
            this.ClearOnEnableHook();
        }

        protected virtual void DrawPanel()
        {
            this.DestroyOwnerObject();
        }

        public override void ResumeOnShow()
        {
            base.Containers.ForEach(new System.Action<SkillTreeGUIContainerController>(this.SetContainerSlotAlt3));
        }

        public virtual void ActivateWindowsAfter()
        {
            base.Start();
            // Reads GetGamesAsset rather than GetGamesAsset2 and passes true to SetWindowsOpen.
            Singleton<PlayerController>.Instance2.SetWindowsOpen(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        protected virtual void ReloadLobbyProtected()
        {
            this.ResumeOverrideOnShow();
        }

        public override void StartBackRoutine()
        {
            this.InitializePanel();
        }

        public virtual void ClearOnDestroyHook()
        {
            // Goes through WrapAndNotify, whose asynchronous lobby load is the only one in this
            // class that passes false.
            this.WrapAndNotify();
        }

        public override void TempPauseOnClose()
        {
            base.Start();
            // Follows the same order as DestroyViewOnClose, but passes false to SetWindowsOpenAlt.
            Singleton<PlayerController>.Instance2.SetWindowsOpenAlt(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        public override void ClearOnHideBase()
        {
            this.UnregisterBackButtonDelete();
        }

        protected virtual void WrapCloseAndNotify()
        {
            base.Containers.ForEach(new System.Action<SkillTreeGUIContainerController>(this.SetContainerSlotOwner3));
        }

        public override void WrapAndNotify()
        {
            // Loads the lobby scene asynchronously with the flag false, while every other
            // LoadSceneAsync call here passes true.
            Singleton<Loader>.Instance2.LoadSceneAsync(SceneNames.LobbyScene, false);
        }

        protected virtual void OpenScrollTall()
        {
            // Forwards to DestroyOwnerObject, which loads the lobby through LoadSceneDirect.
            this.DestroyOwnerObject();
        }

        protected virtual List<SkillTreesAsset> StartBackButtonWait()
        {
            if (this.unlockedTreesFromList == null)
            {
                this.unlockedTreesFromList = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTreesFromList(this.invokeEvent);
            }
            return this.unlockedTreesFromList;
        }

        protected virtual List<SkillTreesAsset> ClearOnOpenExtra()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        private void SetContainerSlotAlt2(SkillTreeGUIContainerController x)
        {
            x.SetAssetSlotAlt(this.invokeEvent);
        }

        public override void CreatContainerVirtual()
        {
            // This is the only container loop that calls SetAssetSlot. The lambda reads
            // invokeEvent at the time each container is visited.
            base.Containers.ForEach(delegate (SkillTreeGUIContainerController x) {
                x.SetAssetSlot(this.invokeEvent);
            });
        }

        public override void ShowBackButtonOnHide()
        {
            this.ResumeOverrideOnShow();
        }

        public override void ShowBackButtonAndHide()
        {
            base.Start();
            // Passes windowsOpen from GetGamesAsset2 to SetWindowsOpenSecondary with true, after
            // base startup.
            Singleton<PlayerController>.Instance2.SetWindowsOpenSecondary(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, true);
        }

        protected virtual void DestroyOwnerNow()
        {
            base.Containers.ForEach(new System.Action<SkillTreeGUIContainerController>(this.SetContainerSlotOwner2));
        }

        protected virtual List<SkillTreesAsset> DestroyOwnerOnOpen()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        public override void ForwardDismiss()
        {
            base.Start();
            // Same order as ShowBackButtonAndHide, but passes false.
            Singleton<PlayerController>.Instance2.SetWindowsOpenSecondary(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        protected override List<SkillTreesAsset> GetAssetList()
        {
            // Answers the base asset-list request from the unlocked-tree cache. The first call
            // fetches by invokeEvent, so it relies on Awake having parsed the slot.
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        protected virtual List<SkillTreesAsset> ConcludeAndNotify()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        protected virtual List<SkillTreesAsset> PauseOverrideOnHide()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        private void SetContainerSlotAlt3(SkillTreeGUIContainerController x)
        {
            x.SetAssetSlotAlt(this.invokeEvent);
        }

        public override void StartOpening()
        {
            this.InitializePanel();
        }

        public override void DestroyOwnerObject()
        {
            // Loads the lobby scene through LoadSceneDirect instead of LoadSceneAsync. DrawPanel
            // and OpenScrollTall forward here.
            Singleton<Loader>.Instance2.LoadSceneDirect(SceneNames.LobbyScene, true);
        }

        private void SetContainerSlotOwner(SkillTreeGUIContainerController x)
        {
            x.SetAssetSlotOwner(this.invokeEvent);
        }

        public override void CollapsePanel()
        {
            base.Containers.ForEach(new System.Action<SkillTreeGUIContainerController>(this.SetContainerSlotOwner2));
        }

        protected virtual List<SkillTreesAsset> ApplyOpenPause()
        {
            if (this.unlockedTreesFromList == null)
            {
                this.unlockedTreesFromList = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTreesFromList(this.invokeEvent);
            }
            return this.unlockedTreesFromList;
        }

        protected override List<SkillTreesAsset> GetScriptableList()
        {
            // Answers the base scriptable-list request from the from-list cache, which is a
            // separate cache from the one GetAssetList uses.
            if (this.unlockedTreesFromList == null)
            {
                this.unlockedTreesFromList = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTreesFromList(this.invokeEvent);
            }
            return this.unlockedTreesFromList;
        }

        public override void BlockBackButtonAndDestroy()
        {
            this.ReloadPanel();
        }

        private void Awake()
        {
            // The listener is added before the slot is parsed, so the close button is already
            // wired if the parse below throws.
            this.ActionButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.CloseButton));
            // Reads the string stored under the HeroSkilltreeSlot preference. Enum.Parse throws if
            // that text names no SkillSlot member, and invokeEvent then keeps its default value.
            this.invokeEvent = (SkillSlot) System.Enum.Parse(typeof(SkillSlot), PlayerPrefs.GetString("HeroSkilltreeSlot"));
        }

        public override void HidePanel()
        {
            base.Start();
            // Passes windowsOpen from GetGamesAsset2 to SetWindowsOpen with true, after base
            // startup.
            Singleton<PlayerController>.Instance2.SetWindowsOpen(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, true);
        }

        public override void BindCloseHandler()
        {
            this.LoadLobbyScene();
        }

        public override void UnregisterBackButtonOnClose()
        {
            this.LockPanel();
        }

        public virtual void OverridePauseOnShow()
        {
            // Pushes the slot into every container through SetAssetSlotAlt, using its own
            // callback, SetContainerSlotAlt4.
            base.Containers.ForEach(new System.Action<SkillTreeGUIContainerController>(this.SetContainerSlotAlt4));
        }

        public override void DestroySelfCheck()
        {
            base.Start();
            // Reads GetGamesAsset instead of GetGamesAsset2 and passes true to SetWindowsOpenAlt,
            // the same as ShowBackButtonOnOpen.
            Singleton<PlayerController>.Instance2.SetWindowsOpenAlt(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        protected virtual List<SkillTreesAsset> GetSecondaryTrees7()
        {
            if (this.unlockedTreesFromList == null)
            {
                this.unlockedTreesFromList = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTreesFromList(this.invokeEvent);
            }
            return this.unlockedTreesFromList;
        }

        public override void PauseOverrideOnOpen()
        {
            base.Start();
            // Same call as Start: base startup, then SetWindowsOpen with windowsOpen from
            // GetGamesAsset2 and false.
            Singleton<PlayerController>.Instance2.SetWindowsOpen(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        protected virtual List<SkillTreesAsset> PauseOnDisableAlt()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        public override void ClearOnShowAlt()
        {
            base.Containers.ForEach(new System.Action<SkillTreeGUIContainerController>(this.SetContainerSlotAlt));
        }

        protected virtual List<SkillTreesAsset> LayoutPanel()
        {
            if (this.unlockedTreesFromList == null)
            {
                this.unlockedTreesFromList = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTreesFromList(this.invokeEvent);
            }
            return this.unlockedTreesFromList;
        }

        protected virtual List<SkillTreesAsset> DestroyViewOnShow()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        private void SetContainerSlotAlt4(SkillTreeGUIContainerController x)
        {
            x.SetAssetSlotAlt(this.invokeEvent);
        }

        public virtual void LoadLobbyScene()
        {
            // Virtual, so a subclass can change where PersistAndNotify and BindCloseHandler send
            // the player.
            Singleton<Loader>.Instance2.LoadSceneAsync(SceneNames.LobbyScene, true);
        }

        protected virtual List<SkillTreesAsset> ResumeTimeOnClose()
        {
            if (this.unlockedTreesFromList == null)
            {
                this.unlockedTreesFromList = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTreesFromList(this.invokeEvent);
            }
            return this.unlockedTreesFromList;
        }

        protected virtual void ClearCloseHandler()
        {
            this.CloseButton();
        }

        private void SetContainerSlotOwner3(SkillTreeGUIContainerController x)
        {
            x.SetAssetSlotOwner(this.invokeEvent);
        }

        protected virtual void TerminateAndNotify()
        {
            // Goes through ClearOnShowHook, which starts the lobby loading animator with the flag
            // false.
            this.ClearOnShowHook();
        }

        public override void UpdatePanel()
        {
            base.Containers.ForEach(new System.Action<SkillTreeGUIContainerController>(this.SetContainerSlotAlt));
        }

        protected virtual List<SkillTreesAsset> ExpandPanel()
        {
            if (this.unlockedTrees == null)
            {
                this.unlockedTrees = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTrees(this.invokeEvent);
            }
            return this.unlockedTrees;
        }

        public override void ClearOnShowHook()
        {
            Singleton<Loader>.Instance2.StartLoadingAnimator(SceneNames.LobbyScene, false);
        }

        protected virtual void PausePanel()
        {
            this.ClearOnOpenHook();
        }

        protected override void OnContainerClicked()
        {
            // Any container click goes straight to CloseButton and so to the lobby load. The
            // clicked container is not inspected.
            this.CloseButton();
        }

        protected virtual List<SkillTreesAsset> ResumeOverrideOnClose()
        {
            if (this.unlockedTreesFromList == null)
            {
                this.unlockedTreesFromList = Singleton<AssetDataBaseManager>.Instance2.GetUnlockedSkillTreesFromList(this.invokeEvent);
            }
            return this.unlockedTreesFromList;
        }

        public virtual void ResumeOverrideOnShow()
        {
            // Fades the lobby scene with the flag true. OpenScrollEdge, ReloadLobbyProtected and
            // ShowBackButtonOnHide forward here.
            Singleton<Loader>.Instance2.FadeInOrOut(SceneNames.LobbyScene, true);
        }
    }
}
