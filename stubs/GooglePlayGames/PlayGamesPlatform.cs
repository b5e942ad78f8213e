// Stand-in for Google Play Games plugin 0.9.x's GooglePlayGames.PlayGamesPlatform (Google Play not available here):
// the player is never signed in, so the saved-game client answers every request with an authentication error.
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        private static PlayGamesPlatform instance;
        private readonly ISavedGameClient savedGame = new SignedOutSavedGameClient();

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PlayGamesPlatform();
                }
                return instance;
            }
        }

        public ISavedGameClient SavedGame
        {
            get { return savedGame; }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            if (instance == null)
            {
                instance = new PlayGamesPlatform();
            }
        }

        public static PlayGamesPlatform Activate()
        {
            return Instance;
        }
    }
}
