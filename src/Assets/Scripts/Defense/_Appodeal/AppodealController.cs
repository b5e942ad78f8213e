using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using Telravo;

namespace Defense._Appodeal
{
    // The game's wrapper of the ads service (the Appodeal SDK): it starts the SDK, shows its ads when asked, and raises
    // the game's events from the SDK's callbacks.
    public class AppodealController : Singleton<AppodealController>, IInterstitialAdListener, IBannerAdListener, IRewardedVideoAdListener
    {
        public static NoArgEvent RewardedVideoFinished = new NoArgEvent();
        /// <summary>
        /// This is the same event object as RewardedVideoFinished, not a copy, so listeners added
        /// or removed through either name affect both.
        /// </summary>
        public static NoArgEvent RewardedVideoWatched = RewardedVideoFinished;
        public static NoArgEvent RewardVideoClosed = new NoArgEvent();
        // an interstitial is over (the level's start waits for it after TryShowInterstitial); it grants nothing
        public static NoArgEvent VideoCompleted = new NoArgEvent();

        private void Awake()
        {
            // Kept across scene loads so that the SDK callbacks bound to this instance below stay
            // alive.
            DontDestroyOnLoad(gameObject);
            // The callbacks are set before initialize so that events from the SDK's first loads
            // already reach this object.
            Appodeal.setInterstitialCallbacks(this);
            Appodeal.setBannerCallbacks(this);
            Appodeal.setRewardedVideoCallbacks(this);
            Appodeal.initialize(string.Empty, Appodeal.INTERSTITIAL | Appodeal.BANNER | Appodeal.REWARDED_VIDEO);
        }

        // shows an interstitial if one is loaded (forced: shows it even while it is still loading)
        public bool TryShowInterstitial(bool force)
        {
            // Without force, show is called only when an interstitial is loaded; otherwise this
            // returns false and VideoCompleted is not raised.
            return (force || Appodeal.isLoaded(Appodeal.INTERSTITIAL)) && Appodeal.show(Appodeal.INTERSTITIAL);
        }

        // shows the rewarded video if one is loaded: RewardedVideoFinished when it was watched, then RewardVideoClosed
        public void ShowRewardedVideo()
        {
            if (IsRewardedVideoLoaded())
                Appodeal.show(Appodeal.REWARDED_VIDEO);
        }

        public void ShowBanner()
        {
            Appodeal.show(Appodeal.BANNER_BOTTOM);
        }

        /// <summary>
        /// These three members and IsRewardedVideoReady all answer with the same loaded check.
        /// </summary>
        public bool IsRewardedVideoLoaded() { return IsRewardedVideoReady(); }
        public bool IsRewardedVideoAvailable() { return IsRewardedVideoReady(); }
        public bool IsShown() { return IsRewardedVideoReady(); }

        public bool IsRewardedVideoReady()
        {
            return Appodeal.isLoaded(Appodeal.REWARDED_VIDEO);
        }

        #region the SDK's callbacks
        public void onRewardedVideoFinished(double amount, string name) { RewardedVideoFinished.Invoke(); }
        /// <summary>
        /// Raised whether or not the video was finished; listeners that grant a reward need
        /// RewardedVideoFinished instead.
        /// </summary>
        public void onRewardedVideoClosed(bool finished) { RewardVideoClosed.Invoke(); }
        public void onRewardedVideoLoaded(bool precache) { }
        public void onRewardedVideoFailedToLoad() { }
        public void onRewardedVideoShown() { }
        public void onRewardedVideoExpired() { }
        public void onRewardedVideoClicked() { }
        public void onInterstitialLoaded(bool isPrecache) { }
        public void onInterstitialFailedToLoad() { }
        public void onInterstitialShown() { }
        public void onInterstitialClosed() { VideoCompleted.Invoke(); }
        public void onInterstitialClicked() { }
        public void onInterstitialExpired() { }
        public void onBannerLoaded(int height, bool isPrecache) { }
        public void onBannerFailedToLoad() { }
        public void onBannerShown() { }
        public void onBannerClicked() { }
        public void onBannerExpired() { }
        #endregion
    }
}
