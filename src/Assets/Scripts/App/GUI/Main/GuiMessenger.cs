using System;
using Defense.Core.Assets;
using Telravo;
using UnityEngine;

namespace Defense.GUI
{
    /// <summary>
    /// Static entry points that open the game's windows; many are aliases of one another.
    /// </summary>
    public static class GuiMessenger
    {
        public static void SetLoadingText(string message, string detail)
        {
            MainLoadingController loading = UnityEngine.Object.FindObjectOfType<MainLoadingController>();
            // With no loading controller in the scene, the text is dropped.
            if (loading != null)
                loading.UpdateLoadText(message, detail);
        }

        /// <summary>
        /// Sell, Upgrade, Equip, Unequip and Refresh all show the same content popup; the name
        /// changes nothing.
        /// </summary>
        public static void Sell(ContentAsset content, Action onClose) { ShowContent(content, onClose); }
        public static void Upgrade(ContentAsset content, Action onClose) { ShowContent(content, onClose); }
        public static void Equip(ContentAsset content, Action onClose) { ShowContent(content, onClose); }
        public static void Unequip(ContentAsset content, Action onClose) { ShowContent(content, onClose); }

        public static void Refresh(ContentAsset content, Action onClose) { ShowContent(content, onClose); }

        // the map's popups: the game's own controllers, made from their prefabs
        public static GateInfoGUI ShowGateInfo() { return Creat<GateInfoGUI>("GateInfoGUI", null); }
        public static GateInfoGUI GetGateInfo() { return ShowGateInfo(); }
        public static KeyGUIController OpenKeyGUIController() { return Creat<KeyGUIController>("KeyGUIController", null); }

        // the main menu's popups
        public static TalenUpdateNotification ShowTalentUpdateNotification() { return Creat<TalenUpdateNotification>("TalenUpdateNotification", null); }
        public static RewardGUIController ShowRewardGUI() { return Creat<RewardGUIController>("RewardGUIController", null); }
        public static RewardGUIController OpenRewardGUI() { return ShowRewardGUI(); }
        public static AchiveCompleteGUI ShowAchiveCompleteGUI() { return Creat<AchiveCompleteGUI>("AchiveCompleteGUI", null); }
        public static MissionRewardGUIController ShowMissionRewardGUI() { return Creat<MissionRewardGUIController>("MissionRewardGUIController", null); }
        public static GateComplectionGUI ShowGateComplectionGUI() { return Creat<GateComplectionGUI>("GateComplectionGUI", null); }
        public static MissionAvalible ShowMissionAvalible() { return Creat<MissionAvalible>("MissionAvalible", null); }
        public static ExitNotificationController ShowExitDialog() { return Creat<ExitNotificationController>("ExitNotificationController", null); }

        // the player's new leader level: the game's card reward window draws that many cards
        public static void ShowDefenseUpgradeGUI(int level)
        {
            Creat<CardRewardGUI>("CardRewardGUI", null).SetAsset(level);
        }

        // the raid event's window: the game's EventGUIController, which starts the event's level
        public static void ShowEventGUI()
        {
            Creat<EventGUIController>("EventGUIController", null);
        }

        // the currency counters: each monitor puts its counter under itself
        public static void ShowSoulMonitor(Transform parent, bool enabled) { Creat<SoulMonitorController>("SoulMonitorController", parent).SetAsset(enabled); }
        public static void ShowStarsMonitor(Transform parent) { Creat<StarsMonitorController>("StarsMonitorController", parent); }
        public static void ShowLeaderMonitor(Transform parent) { Creat<LeaderMonitorController>("LeaderMonitorController", parent); }
        public static void ShowDiamondMonitor(Transform parent, bool enabled) { Creat<DiamondMonitorController>("DiamondMonitorController", parent).SetAsset(enabled); }

        // a window of the game: its prefab under Resources/Prefabs/GUI when there is one, else a new object with the controller
        private static T Creat<T>(string name, Transform parent) where T : Component
        {
            // Every call makes a new window and never reuses an open one, so two calls show two
            // windows. The path is "Prefabs/GUI/" + name, e.g. "Prefabs/GUI/GateInfoGUI".
            GameObject prefab = Resources.Load<GameObject>("Prefabs/GUI/" + name);
            // Without a prefab, the object is bare: it gets the controller and none of the
            // prefab's child UI.
            GameObject window = prefab != null ? UnityEngine.Object.Instantiate(prefab) : new GameObject(name);
            if (parent != null)
                window.transform.SetParent(parent, false);
            T controller = window.GetComponent<T>();
            // The prefab's own controller is used when it has one, so its serialized references
            // stay set.
            return controller != null ? controller : window.AddComponent<T>();
        }

        // the buttons' sounds
        public static void PlayClickSound() { Singleton<PlayerController>.Instance2.PlayClickSound(); }
        public static void PlaySoundClick() { PlayClickSound(); }
        public static void PlaySoundConfirm() { PlayClickSound(); }
        public static void PlaySoundCancel() { PlayClickSound(); }

        // the ads (AppodealController): the rewarded video; an interstitial while they are on (not bought off); the map's banner while unlocked
        public static void RequestRewardAd() { Singleton<Defense._Appodeal.AppodealController>.Instance2.ShowRewardedVideo(); }
        /// <summary>
        /// The interstitial is shown only while the catalog has it on, and the banner only while
        /// the map banner is unlocked.
        /// </summary>
        public static void RequestInterstitialAd() { if (Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Catalog.IsInterstitialOn()) Singleton<Defense._Appodeal.AppodealController>.Instance2.TryShowInterstitial(false); }
        public static void RequestBannerReload() { if (Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Catalog.IsMapBannerUnlocked()) Singleton<Defense._Appodeal.AppodealController>.Instance2.ShowBanner(); }

        // the progress is written out before the scene changes
        public static void SaveChange() { PlayerPrefs.Save(); }

        // the card upgrade window of a weapon or amulet (CompleteUpdateAssetComtroller); the tutorial's hint on a mask: the game's hint window (HintGUI)
        public static void ShowCardUpgradeWindow(Defense.Core.Assets.AssetBase asset) { Creat<CompleteUpdateAssetComtroller>("CompleteUpdateAssetComtroller", null).SetAsset(asset); }
        public static void ShowMaskHint(MaskAsset mask) { Creat<HintGUI>("HintGUI", null); }

        // back in the level from the shop: its HUD comes with the scene, nothing to show again
        public static void Restore() { }

        // the offer popup: the game's OfferGUIController, which leads to the Diamonds scene
        public static void ShowOfferGUI()
        {
            Creat<OfferGUIController>("OfferGUIController", null);
        }

        // a card's upgrade is available: the game's AssetUpdateController, which leads to the upgrade screen
        public static void ShowAssetUpdateWindow(Telravo.LevelUp.LevelUpObject card)
        {
            AssetUpdateController window = Creat<AssetUpdateController>("AssetUpdateController", null);
            window.SetAsset(card as Defense.LevelUp.CardUpgrade);
            // A card that is not a CardUpgrade reaches SetAsset as null. Closing the window calls
            // ForseEvent.
            window.SetCloseHandler(Singleton<Telravo.LevelUp.LevelUpEventManager>.Instance2.ForseEvent);
        }

        // the level's HUD goes with its scene; nothing stays to hide
        public static void HideHUD()
        {
        }

        public static void HideLevelHud() { HideHUD(); }
        public static void GHHNLGBKIEG() { HideHUD(); }
        public static void CODJDOKBJLK() { HideHUD(); }
        public static void HideHudElements() { HideHUD(); }
        public static void ClearMessages() { HideHUD(); }
        public static void Clear() { HideHUD(); }

        // the cloud-save prompts (SocialManager): the game's CloudSaveNotification shows the wait and its text (no buttons),
        // and a choice shows its buttons and waits for the player's tap
        private static CloudSaveNotification cloudSavePrompt;
        public static void BeginWait()
        {
            if (cloudSavePrompt == null)
                cloudSavePrompt = Creat<CloudSaveNotification>("CloudSaveNotification", null);
            // Waiting hides both buttons; ShowChoice shows them again after setting the actions.
            cloudSavePrompt.ConfirmButton.gameObject.SetActive(false);
            cloudSavePrompt.CancelButton.gameObject.SetActive(false);
        }
        public static void BeginItemWait() { BeginWait(); }
        public static void BeginTableWait() { BeginWait(); }
        /// <summary>
        /// Only message is shown, looked up by its tag; detail is ignored. The text goes into the
        /// first active Text under the prompt.
        /// </summary>
        public static void ShowStatus(string message, string detail) { BeginWait(); cloudSavePrompt.GetComponentInChildren<UnityEngine.UI.Text>().text = LocalizationManager.GetTextByTag(message); }
        public static void ShowTitle(string message, string detail) { ShowStatus(message, detail); }
        public static void ShowMessage(string message, string detail) { ShowStatus(message, detail); }
        public static void ShowChoice(Action onConfirm, Action onCancel)
        {
            BeginWait();
            // The new actions are set before the buttons are shown.
            cloudSavePrompt.SetDialogActions(onConfirm, onCancel);
            cloudSavePrompt.ConfirmButton.gameObject.SetActive(true);
            cloudSavePrompt.CancelButton.gameObject.SetActive(true);
        }
        public static void ShowConfirm(Action onConfirm, Action onCancel) { ShowChoice(onConfirm, onCancel); }

        // the level scene starts building: the loading text says so
        public static void NotifySceneBuilding()
        {
            SetLoadingText(string.Empty, string.Empty);
        }

        // a content popup: the game's content window shows its text, and calls back when the player taps its button
        private static void ShowContent(ContentAsset content, Action onClose)
        {
            // onClose goes to SetArgs with a null third argument.
            Creat<AutomaticTutorialLauout>("AutomaticTutorialLauout", null).SetArgs(content, onClose, null);
        }
    }
}
