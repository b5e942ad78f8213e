using Telravo;

namespace Defense._Appodeal
{
    // The game's wrapper of the ads service. No ads SDK is part of the project, so no ad is ever available.
    public class AppodealController : Singleton<AppodealController>
    {
        public bool LMAEBFILIKC()
        {
            return false;
        }
    }
}
