/*
 * Declares the sign-in, cloud-save and score calls of a social service. Methods that take an
 * Action<bool> hand back their outcome through it rather than returning it.
 */
using System;

namespace Defense._Social
{
    /// <summary>The sign-in, cloud-save and score service that SocialManager calls (PlayGamesSocialService).</summary>
    public interface SocialServiceBase
    {
        bool IsAuthenticatedE();
        void AuthenticateIfNeeded(Action<bool> callback);
        void AuthenticateWithDebugLoggingC(Action<bool> callback);
        void FetchSavedGamesWithLambdaLog();
        void OpenSavedGameWithLog();
        void OpenCloudSaveFlow(Action<bool> callback);
        void ResolveSavedGameConflict(Action<bool> callback);
        void ShowDefaultSavedGameUi();
        void ReportProgressOneHundred(string achievementId);
        /// <summary>
        /// Takes the score first, then the leaderboard id.
        /// </summary>
        void SubmitScoreQuiet(int score, string leaderboardId);
    }
}
