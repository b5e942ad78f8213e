/*
 * Mission selection window built on the generic scroll window. It reads the missions the level-up
 * manager reports as available and maps each one to a MissionAsset for the list. Its lifecycle and
 * button handlers either toggle the shared windowsOpen objects on the player controller, or play a
 * sound and load the level scene. The level-up manager, player controller, asset database manager
 * and loader are all reached through Singleton Instance2, so they must exist before these methods
 * run.
 */
using Telravo;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Defense.Core.Assets;
using Defense.LevelUp;

namespace Defense.GUI
{
    /// <summary>
    /// The type arguments fix the item type as MissionAsset and the per-item view as
    /// MissionContainerController.
    /// </summary>
    public class MissionGUIController : ScrollWindows<MissionAsset,MissionContainerController>
    {
        /// <summary>
        /// Must be assigned in the inspector, because Awake subscribes to its onClick without a
        /// null check and an empty slot throws there.
        /// </summary>
        public Button ActionButton;
        #region Abstract
        /// <summary>
        /// Each list builder asks the level-up manager for the current available missions and maps
        /// them one to one, so the result keeps their count and order, and an empty mission list
        /// gives an empty result.
        /// </summary>
        protected virtual List<MissionAsset> ResetPanel()
        {
            List<MissionLevelUp> r = Singleton<LevelUpManager>.Instance2.GetAvailableMissions();
            // The cast goes through object and uses as, so any value that is not a MissionAsset
            // becomes a null entry instead of throwing.
            return r.ConvertAll<MissionAsset>(a => (object)a.SaveToCache() as MissionAsset);
        }
        /// <summary>
        /// The base window's list, where each entry is the asset that the mission links to.
        /// </summary>
        protected override List<MissionAsset> GetScriptableList()
        {
            List<MissionLevelUp> r = Singleton<LevelUpManager>.Instance2.GetAvailableMissions();
            return r.ConvertAll<MissionAsset>(a => (object)a.GetLinkedAsset() as MissionAsset);
        }
        protected virtual List<MissionAsset> ConcludeAndNotify()
        {
            List<MissionLevelUp> r = Singleton<LevelUpManager>.Instance2.GetAvailableMissions();
            return r.ConvertAll<MissionAsset>(a => (object)a.GetValueText() as MissionAsset);
        }
        protected virtual List<MissionAsset> DestroyViewOnClose()
        {
            List<MissionLevelUp> r = Singleton<LevelUpManager>.Instance2.GetAvailableMissions();
            return r.ConvertAll<MissionAsset>(a => (object)a.GetStoredText() as MissionAsset);
        }
        protected virtual List<MissionAsset> LoadMissionsB()
        {
            List<MissionLevelUp> r = Singleton<LevelUpManager>.Instance2.GetAvailableMissions();
            return r.ConvertAll<MissionAsset>(a => (object)a.SaveToCache() as MissionAsset);
        }
        protected virtual List<MissionAsset> DrawPanel()
        {
            List<MissionLevelUp> r = Singleton<LevelUpManager>.Instance2.GetAvailableMissions();
            return r.ConvertAll<MissionAsset>(a => (object)a.GetLinkedAsset() as MissionAsset);
        }
        protected virtual List<MissionAsset> OnPostOpen()
        {
            List<MissionLevelUp> r = Singleton<LevelUpManager>.Instance2.GetAvailableMissions();
            return r.ConvertAll<MissionAsset>(a => (object)a.SaveToCache() as MissionAsset);
        }
        #endregion

        #region No Overide
        /// <summary>
        /// Wake Up Functions
        /// </summary>
        private void Awake()
        {
            // Sends the action button through the same cancel sound and level-scene reload as the
            // close handler.
            ActionButton.onClick.AddListener(CloseButton);
        }
        /// <summary>
        /// Start Function
        /// </summary>
        public override void Start()
        {
            // The base setup runs first, then the windowsOpen objects from the second games asset
            // are deactivated.
            base.Start();
            Singleton<PlayerController>.Instance2.SetActiveGameObjects(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        /// <summary>
        /// Plays the cancel sound, then reloads the level scene through the non-async loader with
        /// its flag set to true.
        /// </summary>
        public override void CloseButton()
        {
            GuiMessenger.PlaySoundCancel();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, true);
        }
        #endregion

        #region Override Function
        public override void CommitAndNotify()
        {
            // These hooks call base.Start rather than their own base method, so base Start is
            // called again each time before the windowsOpen objects are shown or hidden.
            base.Start();
            Singleton<PlayerController>.Instance2.SetGameObjectsVisible(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        public override void ClearOnCloseBase()
        {
            base.Start();
            Singleton<PlayerController>.Instance2.SetGameObjectsVisible(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, false);
        }

        public override void ResumeOnShow()
        {
            base.Start();
            Singleton<PlayerController>.Instance2.SetGameObjectsVisible(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        protected virtual void ClearOnPauseHook()
        {
            base.Start();
            Singleton<PlayerController>.Instance2.SetGameObjectsVisible(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        public override void ResumeOverrideOnOpen()
        {
            base.Start();
            Singleton<PlayerController>.Instance2.SetGameObjectsVisible(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, true);
        }

        public override void ClearOnShowHook()
        {
            base.Start();
            // Uses SetActiveGameObjects instead of SetGameObjectsVisible, like Start but with
            // true.
            Singleton<PlayerController>.Instance2.SetActiveGameObjects(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        public override void ApplyAndNotify()
        {
            base.Start();
            Singleton<PlayerController>.Instance2.SetGameObjectsVisible(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        public override void DestroyViewOnShow()
        {
            base.Start();
            Singleton<PlayerController>.Instance2.SetActiveGameObjects(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, true);
        }

        public override void TerminateAndNotify()
        {
            base.Start();
            Singleton<PlayerController>.Instance2.SetActiveGameObjects(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().windowsOpen, false);
        }

        /// <summary>
        /// Each scene-leaving handler plays a sound, then loads the level scene through a Loader
        /// method; the handlers differ only in which method they call and the flag they pass.
        /// </summary>
        public override void UnregisterBackButtonDelete()
        {
            GuiMessenger.PlaySoundConfirm();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, false);
        }

        /// <summary>
        /// Only this handler and ClearOnCloseAlt use AttemptToLoadLevel, both with the flag true.
        /// </summary>
        public override void LockPanel()
        {
            GuiMessenger.PlaySoundConfirm();
            Singleton<Loader>.Instance2.AttemptToLoadLevel(SceneNames.LevelSceneName, true);
        }

        public override void ClearOnCloseAlt()
        {
            GuiMessenger.PlaySoundConfirm();
            Singleton<Loader>.Instance2.AttemptToLoadLevel(SceneNames.LevelSceneName, true);
        }

        protected virtual void ClearCloseHandler()
        {
            GuiMessenger.PlaySoundConfirm();
            Singleton<Loader>.Instance2.LoadSceneAsync(SceneNames.LevelSceneName, true);
        }

        /// <summary>
        /// The only handler that uses the plain LoadScene call, with the flag false, after a click
        /// sound.
        /// </summary>
        public virtual void ExitWithoutSave()
        {
            GuiMessenger.PlaySoundClick();
            Singleton<Loader>.Instance2.LoadScene(SceneNames.LevelSceneName, false);
        }

        public override void UnregisterBackButtonOnHide()
        {
            GuiMessenger.PlaySoundClick();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, true);
        }
        #endregion
    }
}
