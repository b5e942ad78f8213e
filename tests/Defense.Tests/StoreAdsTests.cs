// The store and the ads: the Diamonds scene's purchases, the item-ads screen's rewarded video,
// the interstitials and the map's key after its video.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Defense.GUI;
using Defense.Host;
using Defense.LevelUp;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class StoreAdsTests : GameTest
    {
        /// <summary>Opens the Diamonds scene from the map's diamond counter and taps the product's buy button.</summary>
        private static void Buy(string productId)
        {
            // The map's diamond counter opens the Diamonds scene.
            Game.Input("click DiamondMonitorController.ActionButton");
            Frames(3);
            Assert.Equal("Diamonds", SceneManager.GetActiveScene().name);
            // Exactly one container must offer the product, since Single throws otherwise.
            Object.FindObjectsOfType<DiamondContainer>().Single(c => c.Selected.id == productId).BuyButton.onClick.Invoke();
            Frames(3);
        }

        /// <summary>The level's reward (from the content) that unlocks this kind of ad.</summary>
        private static void Unlock(string reward)
        {
            // Rewards are loaded by name from Content/Rewards and applied as a level would grant
            // them.
            Progress.ApplyReward(Resources.Load<Defense.Core.Assets.RewardAsset>("Content/Rewards/" + reward), true);
        }

        /// <summary>Item ads unlocked and their timer over, then the Item scene opened from the Hero scene.</summary>
        private static void OpenItemsWithItemAds()
        {
            Unlock("ItemAds");
            // A 0.1 s timer, then RunUntil, makes the rewarded ad available without waiting out a
            // full cooldown.
            Progress.RerollTimerProperty.StartTimer(TimeSpan.FromSeconds(0.1));
            RunUntil(Progress.CanShowRewardedAd);
            OpenHero().ItemsButton.onClick.Invoke();
            Frames(3);
            Assert.Equal("Item", SceneManager.GetActiveScene().name);
        }

        private static bool InterstitialShown(Action action)
        {
            // Whether an interstitial appeared is decided only by the ad log line in the printed
            // output.
            return Printed(action).Contains("[Appodeal] interstitial shown");
        }

        [Fact]
        public void AnUnpaidPurchaseGrantsNothingAndTheStoreClosesOnTheFailurePath()
        {
            int before = Progress.GetPointsAvailable();

            // No payment is arranged, so the purchase fails as PurchasingUnavailable, the store
            // closes back to the map and the points stay unchanged.
            string screen = Printed(() => Buy("product_diamonds_100"));

            Assert.Contains("purchase of com.telravo.defense.diamonds100 failed: PurchasingUnavailable", screen);
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
            Assert.Equal(before, Progress.GetPointsAvailable());
        }

        [Fact]
        public void APaidPurchaseGrantsItsDiamondsOnceAndNoAdsTurnsTheInterstitialsOff()
        {
            Unlock("Interstitials");
            int before = Progress.GetPointsAvailable();

            // Only the next purchase is paid. After the second Buy the balance is still before +
            // 50, not + 100, so the diamonds are granted once.
            StandInPayments.PayNextPurchase();
            Buy("product_no_ads");
            Assert.Equal(before + 50, Progress.GetPointsAvailable());
            Buy("product_no_ads");
            Assert.Equal(before + 50, Progress.GetPointsAvailable());

            // Interstitials were unlocked above, so none showing here is due to the no-ads
            // purchase. The restart then checks that the diamonds and the off state both persist.
            Assert.False(InterstitialShown(GuiMessenger.RequestInterstitialAd));
            Restart();
            Assert.Equal(before + 50, Progress.GetPointsAvailable());
            Assert.False(Progress.Catalog.IsInterstitialOn());
        }

        [Fact]
        public void ARewardedAdOnTheItemScreenGrantsItsItemOnce()
        {
            PlayerStateChecks.FireTrigger(Data.GetGamesAsset().level0Trigger);
            OpenItemsWithItemAds();
            ItemLevelUp potion = Progress.FindItemProgress(Data.AllItems.Single(i => i.id == "item_health_potion"));
            int before = potion.GetCountOrZero1();

            // The click grants the potion at once, before the reward window is taken.
            Object.FindObjectOfType<ItemAdsGUIController>().WatchAdButton.OnPointerClick(null);
            Assert.Equal(before + 1, potion.GetCountOrZero1());
            Object.FindObjectOfType<RewardGUIController>().TakeButton.onClick.Invoke();
            Frames(3);

            Assert.Equal("Item", SceneManager.GetActiveScene().name);
            Assert.Null(Object.FindObjectOfType<ItemAdsGUIController>());
            // With the item-ads screen gone, a further rewarded-ad request must not grant a second
            // potion.
            GuiMessenger.RequestRewardAd();
            Assert.Equal(before + 1, potion.GetCountOrZero1());
        }

        [Fact]
        public void AnInterstitialShowsOnlyWhileTheRulesAllowIt()
        {
            OpenItemsWithItemAds();
            var ads = Object.FindObjectOfType<ItemADSContainerGUIController>();

            // No interstitial shows before the Interstitials reward. After it one shows without
            // opening a reward window, and DisableInterlisteners stops them again.
            Assert.False(InterstitialShown(ads.ShowInterstitialAd));
            Unlock("Interstitials");
            Assert.True(InterstitialShown(ads.ShowInterstitialAd));
            Assert.Null(Object.FindObjectOfType<RewardGUIController>());
            Progress.Catalog.DisableInterlisteners();
            Assert.False(InterstitialShown(ads.ShowInterstitialAd));
        }

        [Fact]
        public void TheMapsKeyAppearsOnceItsTimerIsOverAndGivesItsDiamondsAfterItsVideo()
        {
            Unlock("MapKeys");
            // The key gets its asset id and a 0.1 s timer, and RunUntil waits for the timer to
            // complete.
            Progress.Gems.AssignAssetIdFifth("key_video");
            Progress.Gems.StartTimer(TimeSpan.FromSeconds(0.1));
            RunUntil(() => Progress.Gems.IsCompletedOrSnapshot(false));
            OpenHero().BackButton.onClick.Invoke();
            Frames(3);
            int before = Progress.GetPointsAvailable();

            // Tapping the key only opens its window. The 15 diamonds come only from the ad button.
            Object.FindObjectOfType<KeyNode>().OnPointerClick(null);
            Frames(1);
            Assert.Equal(before, Progress.GetPointsAvailable());
            Object.FindObjectOfType<KeyGUIController>().AdButton.OnPointerClick(null);

            Assert.Equal(before + 15, Progress.GetPointsAvailable());
            Frames(2);
            Assert.Null(Object.FindObjectOfType<KeyGUIController>());
        }
    }
}
