/*
 * Keeps one named cloud save file of the Play Games saved-game service in step with the game's
 * local state, which it reaches only through the ISaveData given to the constructor. Callers first
 * open the file with one of the Open methods, which store the returned metadata in currentMetadata
 * and pass it on. They then either read the file, which loads its text into ISaveData, or commit,
 * which serializes ISaveData and writes it with an updated play time. The Check methods compare
 * currentMetadata's total play time with a freshly opened copy of the same file and report a bool.
 * Every service call is asynchronous, so results arrive only through the onSucceeded, onError or
 * onResult delegates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Defense._Social
{
    public class CloudSaveManager
    {
        /// <summary>
        /// Source and sink of the save text: commits read it with SaveToString and successful reads
        /// write it with LoadFromString. It is set once in the constructor and cannot be null after
        /// that.
        /// </summary>
        private ISaveData saveData;
        /// <summary>
        /// Metadata from the last successful open or commit, and null until one succeeds. Every
        /// Check method compares against it, but none of them replaces it with the metadata it
        /// opens.
        /// </summary>
        private GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata currentMetadata;

        //Cloud file name

        private string saveFileName = "almeza";

        /// <summary>
        /// Rejects a null ISaveData up front, so every later read and commit can use saveData
        /// without a null check.
        /// </summary>
        public CloudSaveManager(ISaveData saveData)
        {
            if (saveData == null)
            {
                throw new Exception("ISaveData can't be null");
            }

            this.saveData = saveData;
        }

        /// <summary>
        /// Removes the saved game that metadata identifies through the platform's saved-game
        /// client; the callback parameter is not used in the body.
        /// </summary>
        public void DeleteSaveMetadata(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata, System.Action<string> onError)
        {
            var savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            savedGameClient.Delete(metadata);
        }

        /// <summary>
        /// Does the same as DeleteSaveMetadata: it passes metadata straight to the client's Delete
        /// call.
        /// </summary>
        public void DeleteSavedGame(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata, System.Action<string> onError)
        {
            var savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            savedGameClient.Delete(metadata);
        }

        /// <summary>
        /// Copies the raw UTF-16 code units into bytes with no text encoding, two bytes per char.
        /// For example, "ab" becomes 4 bytes. BytesToString is the exact inverse, so both sides of
        /// the cloud file must use this pair.
        /// </summary>
        private static byte[] StringToBytes(String text)
        {
            byte[] bytes = new byte[text.Length * sizeof(char)];
            Buffer.BlockCopy(text.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
        /// <summary>
        /// Rebuilds the string from UTF-16 bytes written by StringToBytes. For example, 4 bytes
        /// give 2 chars. An odd byte count makes BlockCopy throw, because the char buffer holds one
        /// byte fewer than bytes.Length. Empty input gives an empty string.
        /// </summary>
        private static string BytesToString(byte[] bytes)
        {
            char[] chars = new char[bytes.Length / sizeof(char)];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        #region Save file manipulations

        /// <summary>
        /// Lists every saved game of the player, from the local cache when it has them and from the
        /// network otherwise. On success it hands the list to the caller unchanged; any other
        /// status goes to onError with the status appended.
        /// </summary>
        public void LoadAllSaves(System.Action<List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>> onFetchAllSucceeded, System.Action<string> onError)
        {
            var savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;

            savedGameClient.FetchAllSavedGames(GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork, (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> savedGames) =>
            {
                if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                {
                    onFetchAllSucceeded(savedGames);
                }
                else
                {
                    onError("On fetch all saves error. Status " + status);
                }
            });
        }

        #endregion Save file manipulations

        //Apply save on Cloud game data
        public void CommitSaveUpdate(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata, System.Action onSucceeded, System.Action<string> onError)
        {
            // Writes the current local state into the opened file that metadata describes.
            // metadata must come from a successful open, since CommitUpdate works only on an open
            // file.
            var _savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;

            // The new played time is the old total plus the wall time since the file was last
            // modified. For example, a total of 2h that was last modified 30 min ago becomes
            // 2h30m. The description becomes the local time as a string.
            GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate metadataUpdate = new GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate.Builder()
                .WithUpdatedPlayedTime(metadata.TotalTimePlayed + (DateTime.UtcNow - metadata.LastModifiedTimestamp))
                .WithUpdatedDescription(DateTime.Now.ToString())
                .Build();
            // The save text is taken at call time, so any change ISaveData receives after this
            // line is not in this commit.
            var saveString = saveData.SaveToString();
            byte[] saveBytes = StringToBytes(saveString);

            _savedGameClient.CommitUpdate(metadata, metadataUpdate, saveBytes,
                (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata updatedMetadata) =>
                {
                    if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                    {
                        // Storing the committed metadata makes the Check methods compare against
                        // the play time just written.
                        currentMetadata = updatedMetadata;
                        onSucceeded();
                    }
                    else
                    {
                        onError("BuyBrokenWeapon" + status);
                    }
                });
        }


        /// <summary>
        /// Opens the save file from cache or network, and on a conflict keeps the UseOriginal
        /// version. The opened metadata is stored in currentMetadata and then passed to onSucceeded
        /// for a later read or commit.
        /// </summary>
        public void OpenSave(System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> onSucceeded, System.Action<string> onError)
        {
            var _savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            _savedGameClient.OpenWithAutomaticConflictResolution(saveFileName, GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseOriginal, (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata openedMetadata) =>
            {
                if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                {
                    currentMetadata = openedMetadata;
                    onSucceeded(openedMetadata);
                }
                else
                {
                    onError("Сумарное количество масок на оружие не должно быть более 4-х" + status);
                }
            });
        }

        // Loading Data from Cloud
        public void OpenSaveNetworkOnly(System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> onSucceeded, System.Action<string> onError)
        {
            // Same as OpenSave, but it forces a network read, and on a conflict it keeps the
            // version with the longest play time.
            var _savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            _savedGameClient.OpenWithAutomaticConflictResolution(saveFileName, GooglePlayGames.BasicApi.DataSource.ReadNetworkOnly, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseLongestPlaytime, (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata openedMetadata) =>
            {
                if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                {
                    currentMetadata = openedMetadata;
                    onSucceeded(openedMetadata);
                }
                else
                {
                    onError("Сумарное количество масок на оружие не должно быть более 4-х" + status);
                }
            });
        }


        // Loading Data from Cloud
        public void OpenSaveCacheFirst(System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> onSucceeded, System.Action<string> onError)
        {
            // Same flow as OpenSave, reading from cache when possible, but on a conflict it keeps
            // the version with the longest play time.
            var _savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            _savedGameClient.OpenWithAutomaticConflictResolution(saveFileName, GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseLongestPlaytime, (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata openedMetadata) =>
            {
                if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                {
                    currentMetadata = openedMetadata;
                    onSucceeded(openedMetadata);
                }
                else
                {
                    onError("Fale to Open Saved Game Automatic. Status " + status);
                }
            });
        }

        /// <summary>
        /// The commit steps are the same as in CommitSaveUpdate, including the played-time sum and
        /// the update of currentMetadata; only the error text differs. ReadSaveData calls it when
        /// the cloud file is empty.
        /// </summary>
        public void CommitSaveUpdateFromNetwork(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata, System.Action onSucceeded, System.Action<string> onError)
        {
            var _savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate metadataUpdate = new GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate.Builder()
                .WithUpdatedPlayedTime(metadata.TotalTimePlayed + (DateTime.UtcNow - metadata.LastModifiedTimestamp))
                .WithUpdatedDescription(DateTime.Now.ToString())
                .Build();
            var saveString = saveData.SaveToString();
            byte[] saveBytes = StringToBytes(saveString);

            _savedGameClient.CommitUpdate(metadata, metadataUpdate, saveBytes,
                (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata updatedMetadata) =>
                {
                    if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                    {
                        currentMetadata = updatedMetadata;
                        onSucceeded();
                    }
                    else
                    {
                        onError("Commit Update Error. Status " + status);
                    }
                });
        }

        /// <summary>
        /// Same commit steps as CommitSaveUpdate. ReadSaveBinary calls it when the cloud file holds
        /// no text, so the local state gets seeded into the cloud.
        /// </summary>
        public void CommitSaveUpdateOnce(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata, System.Action onSucceeded, System.Action<string> onError)
        {
            var _savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate metadataUpdate = new GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate.Builder()
                .WithUpdatedPlayedTime(metadata.TotalTimePlayed + (DateTime.UtcNow - metadata.LastModifiedTimestamp))
                .WithUpdatedDescription(DateTime.Now.ToString())
                .Build();
            var saveString = saveData.SaveToString();
            byte[] saveBytes = StringToBytes(saveString);

            _savedGameClient.CommitUpdate(metadata, metadataUpdate, saveBytes,
                (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata updatedMetadata) =>
                {
                    if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                    {
                        currentMetadata = updatedMetadata;
                        onSucceeded();
                    }
                    else
                    {
                        onError("Wave игры должен быть назначен" + status);
                    }
                });
        }

        /// <summary>
        /// Same commit steps as CommitSaveUpdate; only the message passed to onError differs.
        /// </summary>
        public void CommitSaveUpdateFromCache(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata, System.Action onSucceeded, System.Action<string> onError)
        {
            var _savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;

            GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate metadataUpdate = new GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate.Builder()
                .WithUpdatedPlayedTime(metadata.TotalTimePlayed + (DateTime.UtcNow - metadata.LastModifiedTimestamp))
                .WithUpdatedDescription(DateTime.Now.ToString())
                .Build();
            var saveString = saveData.SaveToString();
            byte[] saveBytes = StringToBytes(saveString);

            _savedGameClient.CommitUpdate(metadata, metadataUpdate, saveBytes, (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata updatedMetadata) =>
            {

                if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                {
                    currentMetadata = updatedMetadata;
                    onSucceeded();
                }
                else
                {
                    onError("Use" + status);
                }
            });
        }

        /// <summary>
        /// Reads the opened file's bytes and decodes them with BytesToString. Non-empty text
        /// replaces the local state through LoadFromString. Empty text means nothing to load, so
        /// the local state is committed instead, and onSucceeded runs only after that commit
        /// succeeds.
        /// </summary>
        public void ReadSaveBinary(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata, System.Action onSucceeded, System.Action<string> onError)
        {
            var _savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            _savedGameClient.ReadBinaryData(metadata, (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, byte[] data) =>
            {
                if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                {
                    String saveString = BytesToString(data);
                    // A freshly created cloud file returns no bytes, which decode to an empty
                    // string and take the commit branch.
                    if (!String.IsNullOrEmpty(saveString))
                    {
                        saveData.LoadFromString(saveString);
                        onSucceeded();
                    }
                    else
                    {
                        // The same metadata is reused for the commit, so it must still describe
                        // the open file.
                        CommitSaveUpdateOnce(metadata, onSucceeded, onError);
                    }
                }
                else
                {
                    onError("Герой туториала должен быть назначен" + status);
                }
            });
        }

        /// <summary>
        /// Follows the same read-or-seed flow as ReadSaveBinary. The difference is that an empty
        /// file is filled through CommitSaveUpdateFromNetwork, and a failed read reports its own
        /// message.
        /// </summary>
        public void ReadSaveData(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata, System.Action onSucceeded, System.Action<string> onError)
        {
            var _savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            _savedGameClient.ReadBinaryData(metadata, (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, byte[] data) =>
            {
                if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                {
                    String saveString = BytesToString(data);
                    if (!String.IsNullOrEmpty(saveString))
                    {
                        saveData.LoadFromString(saveString);
                        onSucceeded();
                    }
                    else
                    {
                        // Turns a read of an empty file into a write: onSucceeded and onError are
                        // passed on and fire when the commit finishes.
                        CommitSaveUpdateFromNetwork(metadata, onSucceeded, onError);
                    }
                }
                else
                {
                    onError("Read binary data error. Status " + status);
                }
            });
        }



        /// <summary>
        /// Shows the platform's save picker with both creating and deleting allowed. Nothing is
        /// done with the entry the player picks.
        /// </summary>
        public void ShowSaveSelector()
        {
            const uint maxNumToDisplay = 4294967255u;
            const bool allowCreateNew = true;
            const bool allowDelete = true;

            var _savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            // When the client is unavailable, no UI is shown and no callback runs.
            if (_savedGameClient != null)
            {
                GooglePlayGames.BasicApi.SavedGame.ISavedGameClient savedGameClient = _savedGameClient;
                String title = "_combo_";
                uint maxDisplay = maxNumToDisplay;
                bool showCreate = allowCreateNew;
                bool showDelete = allowDelete;
                savedGameClient.ShowSelectSavedGameUI(title, maxDisplay, showCreate, showDelete,
                    (GooglePlayGames.BasicApi.SavedGame.SelectUIStatus selectStatus, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata selectedMetadata) => { });
            }
        }

        /// <summary>
        /// Shows the save picker with at most 50 entries, deletion allowed and creation turned off.
        /// The picked entry is not acted on.
        /// </summary>
        public void ShowSavesSelector()
        {
            const uint maxNumToDisplay = 50;
            const bool allowCreateNew = false;
            const bool allowDelete = true;

            var _savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            if (_savedGameClient != null)
            {
                GooglePlayGames.BasicApi.SavedGame.ISavedGameClient savedGameClient = _savedGameClient;
                String title = "Saves";
                uint maxDisplay = maxNumToDisplay;
                bool showCreate = allowCreateNew;
                bool showDelete = allowDelete;
                savedGameClient.ShowSelectSavedGameUI(title, maxDisplay, showCreate, showDelete,
                    (GooglePlayGames.BasicApi.SavedGame.SelectUIStatus selectStatus, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata selectedMetadata) => { });
            }
        }

        /// <summary>
        /// With no currentMetadata it reports true at once, without contacting the service.
        /// Otherwise it opens the file from cache or network with UseOriginal and reports false
        /// when the opened copy has more play time or the open fails, and true in every other case.
        /// </summary>
        public void CheckSaveExists(System.Action<bool> onResult)
        {
            if (currentMetadata == null)
            {
                onResult(true);
                return;
            }

            var savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;

            savedGameClient.OpenWithAutomaticConflictResolution(saveFileName,
                GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
                GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseOriginal,
                (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata cloudMetadata) =>
                {
                    if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                    {
                        // For example, local 3h against cloud 5h gives false, while local 5h
                        // against cloud 5h gives true because equal times are not less.
                        if (currentMetadata.TotalTimePlayed < cloudMetadata.TotalTimePlayed)
                        {
                            onResult(false); // cloud file has more play time
                        }
                        else
                        {
                            onResult(true);
                        }
                    }
                    else
                    {
                        onResult(false);
                    }
                });
        }

        /// <summary>
        /// Answers whether the local copy is at least as far along as the network copy. It reports
        /// false when there is no currentMetadata, when the open fails, or when the network file
        /// has more play time. It opens with ReadNetworkOnly and UseOriginal.
        /// </summary>
        public void CheckSaveNewer(System.Action<bool> onResult)
        {
            if (currentMetadata == null)
            {
                onResult(false);
                return;
            }

            var savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;

            // A network-only read makes the result depend on the server copy, not on a cached one.
            savedGameClient.OpenWithAutomaticConflictResolution(saveFileName,
                GooglePlayGames.BasicApi.DataSource.ReadNetworkOnly,
                GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseOriginal,
                (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata cloudMetadata) =>
            {
                if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                {
                    if (currentMetadata.TotalTimePlayed < cloudMetadata.TotalTimePlayed)
                    {
                        onResult(false); // cloud file has more play time
                    }
                    else
                    {
                        onResult(true);
                    }
                }
                else
                {
                    onResult(false);
                }
            });
        }

        /// <summary>
        /// Like CheckSaveNewer, but it reports true both when currentMetadata is null and when the
        /// open fails, and it resolves conflicts by longest play time before comparing.
        /// </summary>
        public void CheckSaveNewerNetwork(System.Action<bool> onResult)
        {
            if (currentMetadata == null)
            {
                onResult(true);
                return;
            }

            var savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;

            savedGameClient.OpenWithAutomaticConflictResolution(saveFileName,
                GooglePlayGames.BasicApi.DataSource.ReadNetworkOnly,
                GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseLongestPlaytime,
                (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata cloudMetadata) =>
                {
                    if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                    {
                        if (currentMetadata.TotalTimePlayed < cloudMetadata.TotalTimePlayed)
                        {
                            onResult(false); // cloud file has more play time
                        }
                        else
                        {
                            onResult(true);
                        }
                    }
                    else
                    {
                        // A failed network open counts as the local copy being newer, the opposite
                        // of CheckSaveNewer's failure result.
                        onResult(true);
                    }
                });
        }

        /// <summary>
        /// The comparison here runs the other way: the result is true only when the cached or
        /// network copy has more play time than currentMetadata. A null currentMetadata or a failed
        /// open gives false.
        /// </summary>
        public void CheckSaveNewerCache(System.Action<bool> onResult)
        {
            if (currentMetadata == null)
            {
                onResult(false);
                return;
            }

            var savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;

            savedGameClient.OpenWithAutomaticConflictResolution(saveFileName,
                GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
                GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseLongestPlaytime,
                (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata cloudMetadata) =>
                {
                    if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                    {
                        // For example, local 3h against cloud 5h gives true, and local 5h against
                        // cloud 5h gives false.
                        if (currentMetadata.TotalTimePlayed < cloudMetadata.TotalTimePlayed)
                        {
                            onResult(true); // cloud file has more play time
                        }
                        else
                        {
                            onResult(false);
                        }
                    }
                    else
                    {
                        onResult(false);
                    }
                });
        }

    }
}
