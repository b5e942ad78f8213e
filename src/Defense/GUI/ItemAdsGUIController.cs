/*
 * Shows a dialog that offers a rewarded video ad for item rewards and plays a reward sound when it
 * starts. Both buttons only close the dialog. The reward arrives separately through the ad
 * controller's rewarded-video event, which the dialog listens to between Start and OnDestroy. When
 * it fires, each item-ad generator of the last available world builds and applies a reward and
 * opens a reward window.
 */
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    public class ItemAdsGUIController : DefenseDialogWindowsController
    {
        public AdsButton WatchAdButton;
        public Button ConfirmButton;

        private void Awake()
        {
            // Closing the ad only shuts this dialog; any reward comes through OnAdsRewarded
            // instead.
            WatchAdButton.SetAsset(OnAdsClosed);
            ConfirmButton.onClick.AddListener(OnConfirmClick);
        }

        public override void Start()
        {
            base.Start();
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, false);
            // Removed again in OnDestroy, so a destroyed dialog no longer receives reward events.
            Defense._Appodeal.AppodealController.RewardedVideoWatched.AddListener(OnAdsRewarded);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Defense._Appodeal.AppodealController.RewardedVideoWatched.RemoveListener(OnAdsRewarded);
        }

        #region utils
        private void OnConfirmClick()
        {
            CloseButton();
        }

        private void OnAdsClosed()
        {
            CloseButton();
        }

        private void OnAdsRewarded()
        {
            WorldAsset lastAvalibleWorld = Singleton<LevelUpManager>.Instance2.GetLastAvalibleWorld().GetLinkedAsset() as WorldAsset;
            // Each generator yields its own reward and opens its own reward window, so two
            // generators mean two windows.
            lastAvalibleWorld.itemAdsGenerator.ForEach(GrantReward);
            CloseButton();
        }

        private void GrantReward(RewardGeneratorAsset generator)
        {
            RewardAsset asset = RewardAsset.CreateRewardFromGenerateFour(generator.rewardsGenerate);
            asset.nativeSizeIcon = true;
            Singleton<LevelUpManager>.Instance2.ApplyReward(asset, true);
            RewardGUIController rewardGUIController = GuiMessenger.OpenRewardGUI();
            // Once this window is dismissed, level state is committed before the item scene loads.
            rewardGUIController.SetAsset(asset, LoadItemScene);
        }

        private void LoadItemScene()
        {
            Singleton<LevelUpManager>.Instance2.CommitLevelState();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.ItemSceneName, true);
        }
        #endregion
    }
}
