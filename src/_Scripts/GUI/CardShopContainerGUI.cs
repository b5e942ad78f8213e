/*
 * Fills one card-shop entry from a card offer and its upgrade record, and grants the offer's cards
 * after a diamond purchase or a finished rewarded ad. SetAsset must run first, since it stores the
 * offer and upgrade that the purchase handler later reads. Both purchase paths end in
 * OnCardsBought, which adds the cards, saves the upgrade and reloads the card shop scene.
 */
using UnityEngine;
using Telravo;
using Defense.Core.Assets;
using Defense;
using Defense.LevelUp;
using UnityEngine.UI;
using Defense._Appodeal;
using UnityEngine.Events;

namespace Defense.GUI
{
    public class CardShopContainerGUI : MonoBehaviour
    {
        public Image IconImage;
        public Text NameText;
        public Text DescriptionText;
        public DiamondButton BuyWithDiamondsButton;
        public GameObject TypeOneMarker;
        public GameObject TypeTwoMarker;
        public GameObject TypeThreeMarker;
        public AdsButton WatchAdButton;
        private CardAsset asset;
        private CardUpgrade data;

        public void SetAsset(CardAsset FAJLMCBFANJ, CardUpgrade cardUpgrade)
        {
            asset = FAJLMCBFANJ;
            data = cardUpgrade;

            DescriptionText.text = "x" + FAJLMCBFANJ.cardCount;
            AssetBase itemAsset = cardUpgrade.GetCardAssetOrNull();

            IconImage.sprite = itemAsset.GetIcon().Value;
            NameText.text = LocalizationManager.GetTextByTag(itemAsset.GetDescriptionId(), false);
            // A price of zero or less hides the diamond button, so such an offer is reachable only
            // through the ad button when ads is set.
            if (FAJLMCBFANJ.diamondPrice > 0)
            {
                BuyWithDiamondsButton.SetAsset(FAJLMCBFANJ.diamondPrice, OnCardsBought);
            }
            else
            {
                BuyWithDiamondsButton.gameObject.SetActive(false);
            }
            WatchAdButton.gameObject.SetActive(FAJLMCBFANJ.ads);
            WatchAdButton.SetAsset(OnAdsButtonClicked);
            TypeOneMarker.SetActive(itemAsset.GetChooseType() == CardChooseType.Free);
            TypeTwoMarker.SetActive(itemAsset.GetChooseType() == CardChooseType.Coin);
            TypeThreeMarker.SetActive(itemAsset.GetChooseType() == CardChooseType.NoDetails);
            if (FAJLMCBFANJ.ads)
            {
                // Removing before adding keeps a single registration on the static event if
                // SetAsset runs again on this entry.
                AppodealController.RewardedVideoFinished.RemoveListener(OnAdsRewarded);
                AppodealController.RewardedVideoFinished.AddListener(OnAdsRewarded);
            }
        }

        private void OnAdsButtonClicked()
        {
        }

        private void OnAdsRewarded()
        {
            // The ad path passes a price of 0, and OnCardsBought never reads the price.
            OnCardsBought(0);
        }

        private void OnCardsBought(int price)
        {
            // An offer with cardCount 5 adds 5 cards to this upgrade.
            data.AddCardsAndRefresh(asset.cardCount);
            LevelUpManager.Instance2.Rank.SaveUpgrade(data);
            Loader.Instance2.LoadSceneNotAsync(SceneNames.CardShopSceneName, true);
        }

        public void OnDestroy()
        {
            // Without this, the static event would keep a reference to this destroyed component
            // and still call OnAdsRewarded.
            AppodealController.RewardedVideoFinished.RemoveListener(OnAdsRewarded);
        }
    }
}
