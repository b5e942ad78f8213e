// Stand-in for the Appodeal ads SDK for Unity (AppodealAds.Unity.Api.Appodeal and the callback interfaces of
// AppodealAds.Unity.Common): there is no ad network here, so no real ad. Every ad type is loaded at once; an interstitial
// or a banner asked for is reported shown (and an interstitial closed), and a rewarded video loaded, shown, finished and
// closed, each on the callbacks the game set. Each ad shown is printed as one line, as the screen would show it.
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int NONE = 0;
        public const int INTERSTITIAL = 3;
        public const int BANNER = 4;
        public const int BANNER_BOTTOM = 8;
        public const int BANNER_TOP = 16;
        public const int REWARDED_VIDEO = 128;

        private static IInterstitialAdListener interstitialListener;
        private static IBannerAdListener bannerListener;
        private static IRewardedVideoAdListener rewardedVideoListener;
        private static int initializedTypes;

        /// <summary>Starts the SDK for these ad types: each is loaded at once, and its listener hears so.</summary>
        public static void initialize(string appKey, int adTypes)
        {
            initializedTypes = adTypes;
            if ((adTypes & INTERSTITIAL) == INTERSTITIAL && interstitialListener != null)
                interstitialListener.onInterstitialLoaded(false);
            if ((adTypes & REWARDED_VIDEO) != 0 && rewardedVideoListener != null)
                rewardedVideoListener.onRewardedVideoLoaded(false);
            if ((adTypes & BANNER) != 0 && bannerListener != null)
                bannerListener.onBannerLoaded(50, false);
        }

        public static void setInterstitialCallbacks(IInterstitialAdListener listener) { interstitialListener = listener; }
        public static void setBannerCallbacks(IBannerAdListener listener) { bannerListener = listener; }
        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener) { rewardedVideoListener = listener; }

        /// <summary>An ad type the SDK was started for is always loaded.</summary>
        public static bool isLoaded(int adTypes)
        {
            return adTypes != NONE && (initializedTypes & adTypes) == adTypes;
        }

        /// <summary>Shows the ad at once, if loaded: reports it on its callbacks and prints it.</summary>
        public static bool show(int adTypes)
        {
            if ((adTypes & (BANNER_BOTTOM | BANNER_TOP)) != 0)
                adTypes = BANNER;
            if (!isLoaded(adTypes))
                return false;
            if (adTypes == REWARDED_VIDEO)
            {
                System.Console.WriteLine("[Appodeal] rewarded video shown");
                if (rewardedVideoListener != null)
                {
                    rewardedVideoListener.onRewardedVideoShown();
                    rewardedVideoListener.onRewardedVideoFinished(1, "reward");
                    rewardedVideoListener.onRewardedVideoClosed(true);
                    rewardedVideoListener.onRewardedVideoLoaded(false);
                }
            }
            else if (adTypes == INTERSTITIAL)
            {
                System.Console.WriteLine("[Appodeal] interstitial shown");
                if (interstitialListener != null)
                {
                    interstitialListener.onInterstitialShown();
                    interstitialListener.onInterstitialClosed();
                    interstitialListener.onInterstitialLoaded(false);
                }
            }
            else
            {
                System.Console.WriteLine("[Appodeal] banner shown");
                if (bannerListener != null)
                    bannerListener.onBannerShown();
            }
            return true;
        }

        public static void hide(int adTypes) { }
    }
}

namespace AppodealAds.Unity.Common
{
    public interface IInterstitialAdListener
    {
        void onInterstitialLoaded(bool isPrecache);
        void onInterstitialFailedToLoad();
        void onInterstitialShown();
        void onInterstitialClosed();
        void onInterstitialClicked();
        void onInterstitialExpired();
    }

    public interface IBannerAdListener
    {
        void onBannerLoaded(int height, bool isPrecache);
        void onBannerFailedToLoad();
        void onBannerShown();
        void onBannerClicked();
        void onBannerExpired();
    }

    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded(bool precache);
        void onRewardedVideoFailedToLoad();
        void onRewardedVideoShown();
        void onRewardedVideoFinished(double amount, string name);
        void onRewardedVideoClosed(bool finished);
        void onRewardedVideoExpired();
        void onRewardedVideoClicked();
    }
}
