// Stand-in for Google Play Games plugin 0.9.x's GooglePlayGames.BasicApi (Google Play not available here):
// the client configuration and its builder (nothing to configure) and the saved-game data sources (one local folder serves both).
namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }

    public enum DataSource
    {
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }
}
