// Stand-in for Google Play Games plugin 0.9.x's GooglePlayGames.BasicApi.SavedGame (Google Play not available here):
// the saved games of the signed-in player are kept in a folder beside the saved prefs (the stand-in's cloud,
// Application.persistentDataPath/savedgames): one data file and one metadata file a saved game, with its description,
// played time and times. A commit made over a metadata that is no longer the latest (another device saved in between)
// is kept beside it as a conflict, which the next open resolves by its strategy. Each request of a player who is not
// signed in fails with AuthenticationError. Each save, read, conflict and delete is printed ("[cloud] ...").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus
    {
        Success = 1,
        TimeoutError = -1,
        InternalError = -2,
        AuthenticationError = -3,
        BadInputError = -4
    }

    public enum SelectUIStatus
    {
        SavedGameSelected = 1,
        UserClosedUI = 2,
        InternalError = -1,
        TimeoutError = -2,
        AuthenticationError = -3,
        BadInputError = -4
    }

    public enum ConflictResolutionStrategy
    {
        UseLongestPlaytime,
        UseOriginal
    }

    public interface ISavedGameMetadata
    {
        string Filename { get; }
        TimeSpan TotalTimePlayed { get; }
        DateTime LastModifiedTimestamp { get; }
    }

    public struct SavedGameMetadataUpdate
    {
        internal string UpdatedDescription;
        internal TimeSpan? UpdatedPlayedTime;

        public struct Builder
        {
            private string description;
            private TimeSpan? playedTime;

            public Builder WithUpdatedDescription(string description)
            {
                this.description = description;
                return this;
            }

            public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime)
            {
                playedTime = newPlayedTime;
                return this;
            }

            public SavedGameMetadataUpdate Build()
            {
                return new SavedGameMetadataUpdate { UpdatedDescription = description, UpdatedPlayedTime = playedTime };
            }
        }
    }

    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void FetchAllSavedGames(DataSource source, Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);
        void Delete(ISavedGameMetadata metadata);
    }

    /// <summary>A saved game's metadata as the folder keeps it; Version tells a commit over the latest from a stale one.</summary>
    public class LocalSavedGameMetadata : ISavedGameMetadata
    {
        public string Filename { get; set; }
        public string Description { get; set; }
        public TimeSpan TotalTimePlayed { get; set; }
        public DateTime LastModifiedTimestamp { get; set; }
        public int Version { get; set; }
    }

    /// <summary>The saved games of the signed-in player, in the folder "savedgames" beside the saved prefs.</summary>
    internal class LocalSavedGameClient : ISavedGameClient
    {
        private const string ConflictSuffix = ".conflict";

        private static string Folder { get { return Path.Combine(Application.persistentDataPath, "savedgames"); } }

        private static bool SignedIn { get { return Social.localUser.authenticated; } }

        private static string MetadataPath(string filename) { return Path.Combine(Folder, filename + ".meta.json"); }

        private static string DataPath(string filename) { return Path.Combine(Folder, filename + ".bin"); }

        private static LocalSavedGameMetadata ReadMetadata(string filename)
        {
            string path = MetadataPath(filename);
            return File.Exists(path) ? JsonSerializer.Deserialize<LocalSavedGameMetadata>(File.ReadAllText(path)) : null;
        }

        private static void Write(string filename, LocalSavedGameMetadata metadata, byte[] data)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(MetadataPath(filename), JsonSerializer.Serialize(metadata));
            File.WriteAllBytes(DataPath(filename), data ?? new byte[0]);
        }

        private static void Remove(string filename)
        {
            File.Delete(MetadataPath(filename));
            File.Delete(DataPath(filename));
        }

        /// <summary>
        /// The DataSource argument is ignored, and the callback runs before this method returns,
        /// whereas the plugin reads cache or network as asked and answers later.
        /// </summary>
        public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            if (!SignedIn)
            {
                callback(SavedGameRequestStatus.AuthenticationError, null);
                return;
            }
            if (string.IsNullOrEmpty(filename))
            {
                callback(SavedGameRequestStatus.BadInputError, null);
                return;
            }
            LocalSavedGameMetadata original = ReadMetadata(filename);
            if (original == null)
            {
                original = new LocalSavedGameMetadata { Filename = filename, Description = string.Empty, LastModifiedTimestamp = DateTime.UtcNow };
                Write(filename, original, new byte[0]);
            }
            LocalSavedGameMetadata conflict = ReadMetadata(filename + ConflictSuffix);
            if (conflict != null)
            {
                if (resolutionStrategy == ConflictResolutionStrategy.UseLongestPlaytime && conflict.TotalTimePlayed > original.TotalTimePlayed)
                {
                    byte[] data = File.ReadAllBytes(DataPath(filename + ConflictSuffix));
                    conflict.Filename = filename;
                    conflict.Version = original.Version + 1;
                    Write(filename, conflict, data);
                    original = conflict;
                }
                Remove(filename + ConflictSuffix);
                Console.WriteLine("[cloud] " + filename + ": conflict resolved, kept the save played " + Played(original));
            }
            callback(SavedGameRequestStatus.Success, original);
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            if (!SignedIn)
            {
                completedCallback(SavedGameRequestStatus.AuthenticationError, null);
                return;
            }
            // Whether the metadata was opened is not checked here; any metadata whose data file
            // exists is read, unlike the plugin, which answers BadInputError for metadata that is
            // not open.
            if (metadata == null || !File.Exists(DataPath(metadata.Filename)))
            {
                completedCallback(SavedGameRequestStatus.BadInputError, null);
                return;
            }
            byte[] data = File.ReadAllBytes(DataPath(metadata.Filename));
            Console.WriteLine("[cloud] read " + metadata.Filename + " (" + data.Length + " bytes)");
            completedCallback(SavedGameRequestStatus.Success, data);
        }

        /// <summary>The list the player would pick from: each saved game on a line; the player closes it.</summary>
        public void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback)
        {
            if (!SignedIn)
            {
                callback(SelectUIStatus.AuthenticationError, null);
                return;
            }
            // The create and delete flags are ignored and no save can be picked: past the sign-in
            // check the callback gets UserClosedUI with null, whereas the plugin's screen can
            // answer SavedGameSelected with the chosen save.
            Console.WriteLine("[saved games] " + uiTitle);
            foreach (LocalSavedGameMetadata saved in All().Take((int)Math.Min(maxDisplayedSavedGames, int.MaxValue)))
                Console.WriteLine("[saved games] " + saved.Filename + " - " + saved.Description + " - played " + Played(saved));
            callback(SelectUIStatus.UserClosedUI, null);
        }

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            if (!SignedIn)
            {
                callback(SavedGameRequestStatus.AuthenticationError, null);
                return;
            }
            if (metadata == null || updatedBinaryData == null)
            {
                callback(SavedGameRequestStatus.BadInputError, null);
                return;
            }
            LocalSavedGameMetadata latest = ReadMetadata(metadata.Filename);
            var opened = metadata as LocalSavedGameMetadata;
            var updated = new LocalSavedGameMetadata
            {
                Filename = metadata.Filename,
                Description = updateForMetadata.UpdatedDescription ?? (opened != null ? opened.Description : string.Empty),
                TotalTimePlayed = updateForMetadata.UpdatedPlayedTime ?? metadata.TotalTimePlayed,
                LastModifiedTimestamp = DateTime.UtcNow,
            };
            if (latest != null && (opened == null || opened.Version != latest.Version))
            {
                Write(metadata.Filename + ConflictSuffix, updated, updatedBinaryData);
                Console.WriteLine("[cloud] " + metadata.Filename + ": saved over an older copy, kept beside the latest as a conflict");
                callback(SavedGameRequestStatus.Success, updated);
                return;
            }
            updated.Version = latest != null ? latest.Version + 1 : 0;
            Write(metadata.Filename, updated, updatedBinaryData);
            Console.WriteLine("[cloud] saved " + metadata.Filename + " (" + updatedBinaryData.Length + " bytes), played " + Played(updated));
            callback(SavedGameRequestStatus.Success, updated);
        }

        public void FetchAllSavedGames(DataSource source, Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback)
        {
            if (!SignedIn)
            {
                callback(SavedGameRequestStatus.AuthenticationError, new List<ISavedGameMetadata>());
                return;
            }
            // The DataSource argument is ignored here too: the local folder is the only source.
            callback(SavedGameRequestStatus.Success, All().Cast<ISavedGameMetadata>().ToList());
        }

        public void Delete(ISavedGameMetadata metadata)
        {
            if (SignedIn && metadata != null)
            {
                Remove(metadata.Filename);
                Console.WriteLine("[cloud] deleted " + metadata.Filename);
            }
        }

        private static string Played(ISavedGameMetadata metadata)
        {
            return metadata.TotalTimePlayed.ToString(@"hh\:mm\:ss");
        }

        private static IEnumerable<LocalSavedGameMetadata> All()
        {
            if (!Directory.Exists(Folder))
                return Enumerable.Empty<LocalSavedGameMetadata>();
            return Directory.GetFiles(Folder, "*.meta.json")
                .Select(path => Path.GetFileName(path))
                .Select(name => name.Substring(0, name.Length - ".meta.json".Length))
                .Where(name => !name.EndsWith(ConflictSuffix))
                .OrderBy(name => name, StringComparer.Ordinal)
                .Select(ReadMetadata);
        }
    }
}
