// Stand-in for Unity's UnityEngine.Social and UnityEngine.SocialPlatforms as Google Play Games serves them (engine and
// Google Play not available here): the device's one local player is signed in (Play Games signs the player in silently);
// the scores and achievement progress reported are kept in social.json beside the saved prefs (the stand-in's server):
// a leaderboard keeps the player's best score, an achievement its highest progress (unlocked at 100). The leaderboard
// and achievement screens print what they hold.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static ILocalUser localUser { get; } = new SocialPlatforms.Impl.LocalUser();

        private sealed class Kept
        {
            public Dictionary<string, long> Scores { get; set; } = new Dictionary<string, long>();
            public Dictionary<string, double> Achievements { get; set; } = new Dictionary<string, double>();
        }

        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "social.json"); } }

        private static Kept Read()
        {
            return File.Exists(FilePath) ? JsonSerializer.Deserialize<Kept>(File.ReadAllText(FilePath)) : new Kept();
        }

        private static void Write(Kept kept)
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(kept));
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            bool done = localUser.authenticated && !string.IsNullOrEmpty(board);
            if (done)
            {
                Kept kept = Read();
                if (!kept.Scores.TryGetValue(board, out long best) || score > best)
                    kept.Scores[board] = score;
                Write(kept);
            }
            if (callback != null) callback(done);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool done = localUser.authenticated && !string.IsNullOrEmpty(achievementID);
            if (done)
            {
                Kept kept = Read();
                if (!kept.Achievements.TryGetValue(achievementID, out double highest) || progress > highest)
                    kept.Achievements[achievementID] = progress;
                Write(kept);
            }
            if (callback != null) callback(done);
        }

        public static void ShowAchievementsUI()
        {
            if (!localUser.authenticated)
                return;
            Console.WriteLine("[achievements] " + localUser.userName);
            foreach (KeyValuePair<string, double> achievement in Read().Achievements.OrderBy(a => a.Key, StringComparer.Ordinal))
                Console.WriteLine("[achievements] " + achievement.Key + " " + (achievement.Value >= 100d ? "unlocked" : achievement.Value.ToString(CultureInfo.InvariantCulture) + "%"));
        }

        public static void ShowLeaderboardUI()
        {
            if (!localUser.authenticated)
                return;
            Console.WriteLine("[leaderboards] " + localUser.userName);
            foreach (KeyValuePair<string, long> score in Read().Scores.OrderBy(s => s.Key, StringComparer.Ordinal))
                Console.WriteLine("[leaderboards] " + score.Key + " " + score.Value.ToString(CultureInfo.InvariantCulture));
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    /// <summary>The device's player: signed in silently, as Play Games does for an account that signed in before.</summary>
    public class LocalUser : ILocalUser
    {
        public bool authenticated { get { return true; } }

        public string userName { get { return "Player"; } }

        public void Authenticate(Action<bool> callback)
        {
            if (callback != null) callback(authenticated);
        }
    }
}
