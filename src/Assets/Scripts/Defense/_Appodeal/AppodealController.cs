using Telravo;

namespace Defense._Appodeal
{
    // The game's wrapper of the ads service. No ads SDK is part of the project, so no ad is ever available.
    public class AppodealController : Singleton<AppodealController>
    {
        public static NoArgEvent RewardedVideoFinished = new NoArgEvent();
        public static NoArgEvent VideoCompleted = RewardedVideoFinished;

        // shows an interstitial if one is loaded
        public bool TryShowInterstitial(bool force)
        {
            return false;
        }

        public bool LMAEBFILIKC()
        {
            return false;
        }
    }
}
