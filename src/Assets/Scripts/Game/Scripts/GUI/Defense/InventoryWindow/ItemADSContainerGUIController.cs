/*
 * Button handlers for the inventory window's ad slots. Each handler first broadcasts a null item
 * on ItemContainerGUIController.ItemSelected so item slots drop their selection. It then asks
 * GuiMessenger for a reward ad, an interstitial ad or a banner reload. The handlers share no state
 * and can be called in any order, and several have identical bodies.
 */
using UnityEngine;
using UnityEngine.UI;
using Telravo;
using Defense.Core.Assets;

namespace Defense.GUI
{
    public class ItemADSContainerGUIController : MonoBehaviour
    {
        public void ShowRewardAd() {
            // The null comes before the ad request. Slots using the default handler hide their
            // frame and then compare null with their bound item, so a slot with an item set stays
            // unhighlighted.
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            // Reward-ad handlers: ShowRewardAd, ShowRewardAdRetry and ShowRewardAdSecond all send
            // this same request.
            GuiMessenger.RequestRewardAd();
        }
        public void ShowRewardAdRetry() {
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            GuiMessenger.RequestRewardAd();
        }
        public void SelectButton() {
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            // Despite its name, SelectButton requests an interstitial ad, like the five
            // ShowInterstitialAd variants.
            GuiMessenger.RequestInterstitialAd();
        }
        public void ShowInterstitialAd() {
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            GuiMessenger.RequestInterstitialAd();
        }
        public void ShowInterstitialAdRetry() {
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            GuiMessenger.RequestInterstitialAd();
        }
        public void ReloadBannerAd() {
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            // Only the two ReloadBanner handlers ask for a banner reload instead of a full-screen
            // ad.
            GuiMessenger.RequestBannerReload();
        }
        public void ReloadBannerAdRetry() {
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            GuiMessenger.RequestBannerReload();
        }
        public void ShowInterstitialAdSecond() {
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            GuiMessenger.RequestInterstitialAd();
        }
        public void ShowInterstitialAdThird() {
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            GuiMessenger.RequestInterstitialAd();
        }
        public void ShowInterstitialAdFourth() {
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            GuiMessenger.RequestInterstitialAd();
        }
        public void ShowInterstitialAdFifth() {
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            GuiMessenger.RequestInterstitialAd();
        }
        public void ShowRewardAdSecond() {
            ItemContainerGUIController.ItemSelected.Invoke((ItemAsset)null);
            GuiMessenger.RequestRewardAd();
        }
    }
}
