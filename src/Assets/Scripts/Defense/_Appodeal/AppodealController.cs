using Telravo;

namespace Defense._Appodeal
{
    // The game's wrapper of the ads service. No ads SDK is part of the project, so no ad is ever available.
    public class AppodealController : Singleton<AppodealController>
    {
        public static NoArgEvent RewardedVideoFinished = new NoArgEvent();
        public static NoArgEvent VideoCompleted = RewardedVideoFinished;
        public static NoArgEvent PBOKHGAOJKH = RewardedVideoFinished;
        public static NoArgEvent RewardVideoClosed = new NoArgEvent();

        // shows an interstitial if one is loaded
        public bool TryShowInterstitial(bool force)
        {
            return false;
        }

        public bool IsRewardedVideoLoaded() { return LMAEBFILIKC(); }
        public bool IsRewardedVideoAvailable() { return LMAEBFILIKC(); }
        public bool IsShown() { return LMAEBFILIKC(); }

        public bool LMAEBFILIKC()
        {
            return false;
        }
    }
}
