// Stand-in for Google Play Games plugin 0.9.x's GooglePlayGames.PlayGamesPlatform (Google Play not available here):
// the platform of the one local player (UnityEngine.Social's), whose saved games are kept in a local folder.
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        private static PlayGamesPlatform instance;
        private readonly ISavedGameClient savedGame = new LocalSavedGameClient();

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
