/*
 * Lists weapon-tree assets in a scroll window and sends the player to the lobby scene. The lists
 * are read lazily from LevelUpManager, and each WeaponTreeLevelUp entry is turned into a
 * WeaponTreeAsset by a small static converter. Two fields cache the results, and each getter fills
 * its field only while it is still null. Navigation methods pass LobbyScene and a boolean to the
 * Loader singleton, either directly or through ReturnToTreeScene, ClearOnCloseBase or CloseButton.
 * The show-style overrides run base.Start again and then play the windowsOpen clip.
 */
using Telravo;
using Defense.Core.Assets;
using UnityEngine.UI;
using System.Collections.Generic;
using Defense.LevelUp;

namespace Defense.GUI
{
    /// <summary>
    /// Only GetAssetList and GetScriptableList among the list getters override base members; the
    /// other getters are virtual and serve as hooks for subclasses.
    /// </summary>
    public class WeaponTreesGUIController : ScrollWindows<WeaponTreeAsset, WeaponTreesContainerController>
    {
        /// <summary>
        /// Must be assigned before Awake runs, or the AddListener call there throws a
        /// NullReferenceException.
        /// </summary>
        public Button ActionButton;

        /// <summary>
        /// Shared by every getter that reads available or display upgrades. It is private and never
        /// reset here, so once filled it keeps its first contents for the object's whole life.
        /// </summary>
        private List<WeaponTreeAsset> availableTrees;
        /// <summary>
        /// Shared by every getter that reads unlockable upgrades, and filled at most once in the
        /// same way as availableTrees.
        /// </summary>
        private List<WeaponTreeAsset> unlockableTrees;

        /// <summary>
        /// A click on a list container closes the window the same way ActionButton does.
        /// </summary>
        protected override void OnContainerClicked()
        {
            CloseButton();
        }

        protected virtual List<WeaponTreeAsset> StartBackButtonWait()
        {
            // The assignment inside the coalesce returns the new list, so the first call both
            // caches and returns it. Entries whose linked asset is not a WeaponTreeAsset become
            // null rather than being dropped, so three upgrades always give three entries.
            return availableTrees ?? (availableTrees = Singleton<LevelUpManager>.Instance2.GetAvailableUpgrades().ConvertAll(LinkedAsTree));
        }

        public override void ShowBackButtonAndHide()
        {
            // Passes false where ClearOnDestroyHook reaches this same call.
            Singleton<Loader>.Instance2.HHKFMMFKOCJ(SceneNames.LobbyScene, false);
        }

        protected virtual void DrawPanel()
        {
            ReturnToTreeScene();
        }

        protected virtual List<WeaponTreeAsset> ResumeOverrideOnClose()
        {
            return unlockableTrees ?? (unlockableTrees = Singleton<LevelUpManager>.Instance2.GetUnlockableUpgrades().ConvertAll(LinkedAsUnlockableTree));
        }

        public virtual void OpenTreeSceneAsync()
        {
            // Same call and flag as StartNoticeOnShow and ClearOnCloseBase; ReturnToTreeScene and
            // UnregisterBackButtonDelete pass false instead.
            Singleton<Loader>.Instance2.KECALJNJIGA(SceneNames.LobbyScene, true);
        }

        protected virtual List<WeaponTreeAsset> ResetPanel()
        {
            // Reads GetUpgradesForDisplay but writes the shared availableTrees field. If
            // ApplyAndNotify ran first with three available upgrades, this returns those same
            // three and never queries the display list.
            return availableTrees ?? (availableTrees = Singleton<LevelUpManager>.Instance2.GetUpgradesForDisplay().ConvertAll(StoredAsTree));
        }

        protected virtual List<WeaponTreeAsset> PauseOnCloseTimeScale()
        {
            return availableTrees ?? (availableTrees = Singleton<LevelUpManager>.Instance2.GetAvailableUpgrades().ConvertAll(CachedAsTree));
        }

        /// <summary>
        /// Performs the same conversion as LinkedAsTree and LinkedAsUnlockableTree. The unlockable
        /// getters ResumeOverrideOnOpen, ClearOnHideAlt, DestroyOwnerNow, PauseOnOpenAlt and
        /// GetAssetList use it.
        /// </summary>
        private static WeaponTreeAsset LinkedAsTreeAlt(LevelUp.WeaponTreeLevelUp levelUp)
        {
            return levelUp.GetLinkedAsset() as WeaponTreeAsset;
        }

        public override void Start()
        {
            // Base setup runs before the open sound plays.
            base.Start();

            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        private static WeaponTreeAsset LinkedAsTree(LevelUp.WeaponTreeLevelUp levelUp)
        {
            return levelUp.GetLinkedAsset() as WeaponTreeAsset;
        }

        public override void ReloadPanel()
        {
            // Calls base.Start, not this class's Start, so the sound below plays once rather than
            // twice.
            base.Start();

            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        public virtual void OverridePauseOnShow()
        {
            Singleton<Loader>.Instance2.LoadSceneInBackground(SceneNames.LobbyScene, false);
        }

        public virtual void ResumeTimeOnClose()
        {
            ReturnToTreeScene();
        }

        protected virtual List<WeaponTreeAsset> ApplyAndNotify()
        {
            return availableTrees ?? (availableTrees = Singleton<LevelUpManager>.Instance2.GetAvailableUpgrades().ConvertAll(StoredAsTreeAlt));
        }

        public override void UnregisterBackButtonOnHide()
        {
            ClearOnCloseBase();
        }

        protected virtual void LayoutPanel()
        {
            UnregisterBackButtonDelete();
        }

        public override void ScrollPanel()
        {
            // Differs from ReloadPanel only in using PlayGuiSound with true.
            base.Start();

            Singleton<PlayerController>.Instance2.PlayGuiSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, true);
        }

        protected virtual List<WeaponTreeAsset> OpenPanel()
        {
            return unlockableTrees ?? (unlockableTrees = Singleton<LevelUpManager>.Instance2.GetUnlockableUpgrades().ConvertAll(LinkedAsUnlockableTree));
        }

        public virtual void ClearOnDisableHook()
        {
            Singleton<Loader>.Instance2.LoadSceneInBackground(SceneNames.LobbyScene, true);
        }

        public override void StartNoticeOnShow()
        {
            Singleton<Loader>.Instance2.KECALJNJIGA(SceneNames.LobbyScene, true);
        }

        private static WeaponTreeAsset CachedAsTree(LevelUp.WeaponTreeLevelUp levelUp)
        {
            // Reads GetCachedValue, so its entries can differ from those of the linked-asset
            // converters even for the same upgrades.
            return levelUp.GetCachedValue() as WeaponTreeAsset;
        }

        public override void ClearOnCloseBase()
        {
            Singleton<Loader>.Instance2.KECALJNJIGA(SceneNames.LobbyScene, true);
        }

        public override void ClearOnOpenExtra()
        {
            ClearOnCloseBase();
        }

        public override void UnregisterBackButtonDelete()
        {
            Singleton<Loader>.Instance2.KECALJNJIGA(SceneNames.LobbyScene, false);
        }

        protected virtual List<WeaponTreeAsset> StartSecondaryRoutine()
        {
            return unlockableTrees ?? (unlockableTrees = Singleton<LevelUpManager>.Instance2.GetUnlockableUpgrades().ConvertAll(StoredAsUnlockableTree));
        }

        public override void PauseOnOpenFlag()
        {
            base.Start();

            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, true);
        }

        public override void DestroyViewOnShow()
        {
            base.Start();

            // Takes the clip from GetGamesAsset rather than GetGamesAsset2, and plays it through
            // PlaySoundEffect.
            Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        private void Awake()
        {
            // Awake adds the listener, and nothing in this class removes it.
            ActionButton.onClick.AddListener(CloseButton);
        }

        public override void CloseButton()
        {
            // The only path here that uses LoadSceneAsync, reached from ActionButton and from
            // OnContainerClicked.
            Singleton<Loader>.Instance2.LoadSceneAsync(SceneNames.LobbyScene, true);
        }

        protected virtual void CommitAndNotify()
        {
            ShowLobbyImmediate();
        }

        public override void StartBackRoutine()
        {
            base.Start();

            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, false);
        }

        public override void ClearOnCloseAlt()
        {
            ReturnToTreeScene();
        }

        protected virtual List<WeaponTreeAsset> ResumeOverrideOnOpen()
        {
            return unlockableTrees ?? (unlockableTrees = Singleton<LevelUpManager>.Instance2.GetUnlockableUpgrades().ConvertAll(LinkedAsTreeAlt));
        }

        private static WeaponTreeAsset StoredAsTreeAlt(LevelUp.WeaponTreeLevelUp levelUp)
        {
            // Reads GetStoredText; the `as` cast yields null for any entry whose stored object is
            // not a WeaponTreeAsset.
            return levelUp.GetStoredText() as WeaponTreeAsset;
        }

        private static WeaponTreeAsset StoredAsUnlockableTree(LevelUp.WeaponTreeLevelUp levelUp)
        {
            return levelUp.GetStoredText() as WeaponTreeAsset;
        }

        protected virtual List<WeaponTreeAsset> ClearOnShowAlt()
        {
            return availableTrees ?? (availableTrees = Singleton<LevelUpManager>.Instance2.GetAvailableUpgrades().ConvertAll(LinkedAsTree));
        }

        /// <summary>
        /// Performs the same Loader call as OverridePauseOnShow, which OnLobbyRequested reaches.
        /// </summary>
        public virtual void ShowLobbyImmediate()
        {
            Singleton<Loader>.Instance2.LoadSceneInBackground(SceneNames.LobbyScene, false);
        }

        private static WeaponTreeAsset LinkedAsUnlockableTree(LevelUp.WeaponTreeLevelUp levelUp)
        {
            return levelUp.GetLinkedAsset() as WeaponTreeAsset;
        }

        protected virtual List<WeaponTreeAsset> HideBackButtonAndRelease()
        {
            // Same source and converter as ApplyAndNotify, so the two are interchangeable
            // whichever runs first.
            return availableTrees ?? (availableTrees = Singleton<LevelUpManager>.Instance2.GetAvailableUpgrades().ConvertAll(StoredAsTreeAlt));
        }

        public virtual void ReturnToTreeScene()
        {
            Singleton<Loader>.Instance2.KECALJNJIGA(SceneNames.LobbyScene, false);
        }

        protected virtual List<WeaponTreeAsset> ClearOnHideAlt()
        {
            // Also used in the same form by DestroyOwnerNow, PauseOnOpenAlt and GetAssetList.
            return unlockableTrees ?? (unlockableTrees = Singleton<LevelUpManager>.Instance2.GetUnlockableUpgrades().ConvertAll(LinkedAsTreeAlt));
        }

        protected virtual void ResumeOnDisableAlt()
        {
            base.Start();

            // Passes false where DestroyViewOnShow passes true; the two are otherwise identical.
            Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, false);
        }

        private static WeaponTreeAsset StoredAsTree(LevelUp.WeaponTreeLevelUp levelUp)
        {
            return levelUp.GetStoredText() as WeaponTreeAsset;
        }

        protected virtual List<WeaponTreeAsset> ResumeOnShow()
        {
            return availableTrees ?? (availableTrees = Singleton<LevelUpManager>.Instance2.GetAvailableUpgrades().ConvertAll(LinkedAsTree));
        }

        protected virtual List<WeaponTreeAsset> DestroyOwnerNow()
        {
            return unlockableTrees ?? (unlockableTrees = Singleton<LevelUpManager>.Instance2.GetUnlockableUpgrades().ConvertAll(LinkedAsTreeAlt));
        }

        protected virtual void TerminateAndNotify()
        {
            ReturnToTreeScene();
        }

        public virtual void ClearOnDestroyHook()
        {
            // Reaches HHKFMMFKOCJ with false through ShowBackButtonAndHide.
            ShowBackButtonAndHide();
        }

        protected virtual void OnLobbyRequested()
        {
            OverridePauseOnShow();
        }

        protected virtual List<WeaponTreeAsset> PauseOnOpenAlt()
        {
            return unlockableTrees ?? (unlockableTrees = Singleton<LevelUpManager>.Instance2.GetUnlockableUpgrades().ConvertAll(LinkedAsTreeAlt));
        }

        protected override List<WeaponTreeAsset> GetAssetList()
        {
            // Returns null-free contents only when every unlockable upgrade links to a
            // WeaponTreeAsset.
            return unlockableTrees ?? (unlockableTrees = Singleton<LevelUpManager>.Instance2.GetUnlockableUpgrades().ConvertAll(LinkedAsTreeAlt));
        }

        protected override List<WeaponTreeAsset> GetScriptableList()
        {
            // Shares availableTrees with ResetPanel, which uses StoredAsTree instead. Whichever of
            // the two runs first decides which converter filled the list that both then return.
            return availableTrees ?? (availableTrees = Singleton<LevelUpManager>.Instance2.GetUpgradesForDisplay().ConvertAll(LinkedAsTree));
        }
    }
}
