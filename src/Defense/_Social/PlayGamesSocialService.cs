/*
 * Wraps the platform social API and the Google Play Games saved-game client for leaderboards,
 * achievements, sign-in and cloud saves. Score and progress methods forward to UnityEngine.Social
 * and ignore the result. Save methods first check the local user's sign-in flag, then call one
 * shared CloudSaveManager that is created on first use. Callback methods report a bool once the
 * load, open, read, commit or check finishes. The value sent when the user is signed out differs
 * from method to method, so callers must check each method's rule. Sign-in methods initialize and
 * activate the Play Games platform before authenticating.
 */
namespace Defense._Social
{

	public class PlayGamesSocialService : SocialServiceBase
	{

		/// <summary>
		/// The single CloudSaveManager used by every save method. GetSaveManager,
		/// GetCloudSaveManager, GetStorageSaveManager and the SaveManager property all fill this
		/// same field, so they all return one shared instance.
		/// </summary>
		CloudSaveManager saveManager;

		public void SubmitScoreSilently(int score, string leaderboardId)
		{
			// Widening int to long is lossless, so every score reaches the leaderboard exactly as
			// given.
			long scoreValue = score;
			string boardId = leaderboardId;

			// OnScoreReported has an empty body, so a failed submission goes unnoticed here.
			UnityEngine.Social.ReportScore(scoreValue, boardId, OnScoreReported);
		}

		/// <summary>
		/// Calls back true when the user is not signed in. Otherwise it loads all saves and calls
		/// back true only if there are two or more.
		/// </summary>
		public void VerifyMultipleSavedGames(System.Action<bool> callback)
		{
			if (!IsAuthenticatedD())
			{
				callback(true);
			}
			else
			{
				GetCloudSaveManager().LoadAllSaves(new System.Action<System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>>((System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> savedGames) =>
				{
					// The threshold is strictly more than one. One save gives false and two saves
					// give true. An empty list also gives false.
					if (savedGames.Count > 1)
					{
						callback(true);
						return;
					}

					callback(false);
				}), new System.Action<string>((string message) =>
				{
					// A load failure is logged and reported as false, the same result as finding a
					// single save.
					UnityEngine.Debug.Log(message);

					callback(false);
				}));
			}
		}

		/// <summary>
		/// Calls back false when signed out. Otherwise the user picks a save, that save's data is
		/// read, and the callback gets true only when the read succeeds.
		/// </summary>
		public void RequestSavedGameSelection(System.Action<bool> callback)
		{
			if (!IsAuthenticatedE())
			{
				callback(false);
			}
			else
			{
				GetStorageSaveManager().OpenSave(new System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>((GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata) =>
				{
					// The read is started from inside the open callback, so it only runs once a
					// save has been chosen.
					GetStorageSaveManager().ReadSaveData(metadata, new System.Action(() =>
					{
						callback(true);
					}), new System.Action<string>((string message) =>
					{
						UnityEngine.Debug.Log(message);

						callback(false);
					}));
				}), new System.Action<string>((string message) => { LogSelectionError(message); callback(false); }));
			}
		}

		public void FetchAndLogSavedGames()
		{
			if (!IsAuthenticatedE())
			{
				return;
			}

			// Each save is logged on its own line, with the fixed string in
			// LogSavedGamesWithPrefabSeparator placed between its fields.
			SaveManager.LoadAllSaves(new System.Action<System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>>(LogSavedGamesWithPrefabSeparator), new System.Action<string>(LogFetchError));
		}

		public void ShowSavedGameSelectUi()
		{
			if (!IsAuthenticatedG())
			{
				return;
			}

			GetCloudSaveManager().ShowSaveSelector();
		}

		/// <summary>
		/// This accessor and the three others all create the manager on first call and return the
		/// cached one after that.
		/// </summary>
		CloudSaveManager GetSaveManager()
		{
			if (saveManager == null)
			{
				// The Telravo singleton's LevelUpManager must already be available the first time
				// any save accessor runs, because its StorageManager is passed in here.
				saveManager = new CloudSaveManager(Telravo.Singleton<Defense.LevelUp.LevelUpManager>.Instance2.StorageManager);
			}

			return saveManager;
		}

		public void ReportProgressNearComplete(string achievementId)
		{
			string id = achievementId;
			// The value is passed to ReportProgress unchanged. This class applies no scaling or
			// clamping.
			double progress = 1049d;

			UnityEngine.Social.ReportProgress(id, progress, OnProgressReported);
		}

		public void ShowDefaultSavedGameUi()
		{
			if (!IsAuthenticatedE())
			{
				return;
			}

			SaveManager.ShowSavesSelector();
		}

		/// <summary>
		/// Writes one log line per save in the form "filename - timestamp - playtime". An empty
		/// list writes nothing.
		/// </summary>
		static void LogSavedGames(System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> savedGames)
		{
			for (int index = 0; index < savedGames.Count; index++)
			{
				GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata savedGame = savedGames[index];
				UnityEngine.Debug.Log(string.Join(" - ", new[]
				{
					savedGame.Filename,
					savedGame.LastModifiedTimestamp.ToString(),
					savedGame.TotalTimePlayed.ToString()
				}));
			}
		}

		public void SubmitScoreVerbose(int score, string leaderboardId)
		{
			long scoreValue = score;
			string boardId = leaderboardId;

			UnityEngine.Social.ReportScore(scoreValue, boardId, OnScoreReportedVerbose);
		}

		public void OpenSavedGameWithLog()
		{
			if (!IsAuthenticatedE())
			{
				return;
			}

			// Opens a save using the cache-first variant, then DeleteOpenedSave deletes the opened
			// save. Open failures are only logged.
			SaveManager.OpenSaveCacheFirst(new System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>(DeleteOpenedSave), new System.Action<string>((string message) =>
			{
				UnityEngine.Debug.Log(message);
			}));
		}

		static void LogResolveError(string message)
		{
			UnityEngine.Debug.Log(message);
		}

		static void LogSavedGamesWithPrefabSeparator(System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> savedGames)
		{
			for (int index = 0; index < savedGames.Count; index++)
			{
				GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata savedGame = savedGames[index];
				// string.Join puts this fixed string between the filename, timestamp and playtime.
				// It is a separator, not a prefix.
				UnityEngine.Debug.Log(string.Join("Префаб бэкграунда уровня должен быть назначен", new[]
				{
					savedGame.Filename,
					savedGame.LastModifiedTimestamp.ToString(),
					savedGame.TotalTimePlayed.ToString()
				}));
			}
		}

		/// <summary>
		/// Opens the manager's save selector, but only when the user is already signed in.
		/// </summary>
		public void ShowAuthenticatedSavedGameUi()
		{
			if (!IsLocalUserAuthenticated())
			{
				return;
			}

			GetSaveManager().ShowSavesSelector();
		}

		public void ReportProgressNearEnd(string achievementId)
		{
			string id = achievementId;
			double progress = 1947d;

			UnityEngine.Social.ReportProgress(id, progress, OnProgressReported);
		}

		public void AuthenticateWithDebugLogging(System.Action<bool> callback)
		{
			// The platform is set up with a default configuration before Activate. Activate is
			// what routes UnityEngine.Social calls to Play Games.
			GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration
				.Builder()
				.Build();

			GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);

			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;

			GooglePlayGames.PlayGamesPlatform.Activate();

			// When the user is already signed in, Authenticate is skipped and the callback is
			// never invoked. Callers must not wait on it in that case.
			if (!UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.localUser.Authenticate(callback);
			}
		}

		public void FetchSavedGamesWithChoiceLog()
		{
			if (!IsAuthenticatedForSaves())
			{
				return;
			}

			// Lists the saves using the separator string in LogSavedGameChoices. Errors go to
			// LogChoiceFetchError.
			SaveManager.LoadAllSaves(new System.Action<System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>>(LogSavedGameChoices), new System.Action<string>(LogChoiceFetchError));
		}

		public void AuthenticateWithoutDebugLogging(System.Action<bool> callback)
		{
			GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration
				.Builder()
				.Build();

			GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);

			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = false;

			GooglePlayGames.PlayGamesPlatform.Activate();

			if (!UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.localUser.Authenticate(callback);
			}
		}

		static void LogChoiceFetchError(string message)
		{
			UnityEngine.Debug.Log(message);
		}

		CloudSaveManager GetCloudSaveManager()
		{
			if (saveManager == null)
			{
				saveManager = new CloudSaveManager(Telravo.Singleton<Defense.LevelUp.LevelUpManager>.Instance2.StorageManager);
			}

			return saveManager;
		}

		static void LogCloudSaveError(string message)
		{
			UnityEngine.Debug.Log(message);
		}

		public void ShowSavedGameUiFromAuth()
		{
			if (!IsAuthenticatedC())
			{
				return;
			}

			GetCloudSaveManager().ShowSavesSelector();
		}

		/// <summary>
		/// Calls back true when signed out. When signed in, the result comes entirely from
		/// CheckSaveNewerNetwork.
		/// </summary>
		public void CheckSaveServiceAuthentication(System.Action<bool> callback)
		{
			if (!IsLocalUserAuthenticated())
			{
				callback(true);
			}
			else
			{
				SaveManager.CheckSaveNewerNetwork(callback);
			}
		}

		public void FetchSavedGamesForCallback(System.Action<bool> callback)
		{
			if (!IsAuthenticatedF())
			{
				callback(true);
			}
			else
			{
				// Unlike VerifyMultipleSavedGames, a single save is enough here. With one save the
				// callback gets true, with none it gets false.
				GetSaveManager().LoadAllSaves(new System.Action<System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>>((System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> savedGames) =>
				{
					if (savedGames.Count > 0)
					{
						callback(true);
						return;
					}

					callback(false);
				}), new System.Action<string>((string message) =>
				{
					UnityEngine.Debug.Log(message);

					callback(false);
				}));
			}
		}

		public bool IsLocalUserAuthenticated()
		{
			return UnityEngine.Social.localUser.authenticated;
		}

		/// <summary>
		/// The same open-then-read flow as RequestSavedGameSelection, but it opens through the
		/// cache-first variant. Either failure calls back false.
		/// </summary>
		public void ResolveSavedGameConflict(System.Action<bool> callback)
		{
			if (!IsAuthenticatedE())
			{
				callback(false);
			}
			else
			{
				SaveManager.OpenSaveCacheFirst(new System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>((GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata) =>
				{
					SaveManager.ReadSaveData(metadata, new System.Action(() =>
					{
						callback(true);
					}), new System.Action<string>((string message) =>
					{
						UnityEngine.Debug.Log(message);

						callback(false);
					}));
				}), new System.Action<string>((string message) =>
				{
					UnityEngine.Debug.Log(message);
					callback(false);
				}));
			}
		}

		public void SubmitScoreQuiet(int score, string leaderboardId)
		{
			long scoreValue = score;
			string boardId = leaderboardId;

			UnityEngine.Social.ReportScore(scoreValue, boardId, OnScoreReported);
		}

		public void ReportProgressRounded(string achievementId)
		{
			string id = achievementId;
			double progress = 1080d;

			UnityEngine.Social.ReportProgress(id, progress, OnProgressReportedRounded);
		}

		public bool IsAuthenticatedForSaves()
		{
			return UnityEngine.Social.localUser.authenticated;
		}

		/// <summary>
		/// The property form of the lazy accessor. It fills the same field as the Get methods.
		/// </summary>
		CloudSaveManager SaveManager
		{
			get
			{
				if (saveManager == null)
				{
					saveManager = new CloudSaveManager(Telravo.Singleton<Defense.LevelUp.LevelUpManager>.Instance2.StorageManager);
				}

				return saveManager;
			}
		}

		static void OnScoreReportedChecked(bool success)
		{
		}

		public void ReportProgressPartial(string achievementId)
		{
			string id = achievementId;
			double progress = 773d;

			UnityEngine.Social.ReportProgress(id, progress, OnProgressReportedPartial);
		}

		public void SubmitScoreChecked(int score, string leaderboardId)
		{
			long scoreValue = score;
			string boardId = leaderboardId;

			UnityEngine.Social.ReportScore(scoreValue, boardId, OnScoreReportedChecked);
		}

		static void LogSavedGamesChecked(System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> savedGames)
		{
			for (int index = 0; index < savedGames.Count; index++)
			{
				GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata savedGame = savedGames[index];
				// The array has five slots but only three are filled, with the timestamp first and
				// the filename second. string.Join treats the two null slots as empty, so every
				// line ends with two trailing separators.
				string[] parts = new string[5];
				parts[1] = savedGame.Filename;
				parts[0] = savedGame.LastModifiedTimestamp.ToString();
				parts[2] = savedGame.TotalTimePlayed.ToString();
				UnityEngine.Debug.Log(string.Join("{0:00}:", parts));
			}
		}

		public void SubmitScoreTracked(int score, string leaderboardId)
		{
			long scoreValue = score;
			string boardId = leaderboardId;

			UnityEngine.Social.ReportScore(scoreValue, boardId, OnScoreReportedTracked);
		}

		static void LogOpenError(string message)
		{
			UnityEngine.Debug.Log(message);
		}

		/// <summary>
		/// Calls back false when signed out, unlike FetchSavedGamesForCallback. When signed in, it
		/// calls back true if at least one save exists.
		/// </summary>
		public void FetchSavedGamesWithFallback(System.Action<bool> callback)
		{
			if (!IsAuthenticatedE())
			{
				callback(false);
			}
			else
			{
				SaveManager.LoadAllSaves(new System.Action<System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>>((System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> savedGames) =>
				{
					if (savedGames.Count > 0)
					{
						callback(true);
						return;
					}

					callback(false);
				}), new System.Action<string>((string message) =>
				{
					UnityEngine.Debug.Log(message);

					callback(false);
				}));
			}
		}

		static void LogDeleteError(string message)
		{
			UnityEngine.Debug.Log(message);
		}

		static void OnScoreReported(bool success)
		{
		}

		public void OpenSavedGameUi()
		{
			if (!IsAuthenticatedG())
			{
				return;
			}

			// Opens a save through the network-only variant and then deletes it, with
			// LogDeleteError as the delete error handler.
			GetSaveManager().OpenSaveNetworkOnly(new System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>(DeleteOpenedCloudSave), new System.Action<string>(LogOpenError));
		}

		public void SubmitScoreRetry(int score, string leaderboardId)
		{
			long scoreValue = score;
			string boardId = leaderboardId;

			UnityEngine.Social.ReportScore(scoreValue, boardId, OnScoreReported);
		}

		public void FetchSavedGameDetails()
		{
			if (!IsAuthenticatedF())
			{
				return;
			}

			// Despite its name, this opens a save network-only and then deletes it through
			// DeleteOpenedStorageSave.
			GetCloudSaveManager().OpenSaveNetworkOnly(new System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>(DeleteOpenedStorageSave), new System.Action<string>(LogOpenError));
		}

		static void OnProgressReportedRounded(bool success)
		{
		}

		/// <summary>
		/// Calls back false when signed out. Otherwise the result comes from CheckSaveNewerCache.
		/// </summary>
		public void AuthenticateIfNeeded(System.Action<bool> callback)
		{
			if (!IsAuthenticatedE())
			{
				callback(false);
			}
			else
			{
				SaveManager.CheckSaveNewerCache(callback);
			}
		}

		public void AuthenticateWithoutDebugLoggingB(System.Action<bool> callback)
		{
			GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration
				.Builder()
				.Build();

			GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);

			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = false;

			GooglePlayGames.PlayGamesPlatform.Activate();

			if (!UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.localUser.Authenticate(callback);
			}
		}

		/// <summary>
		/// The constructor does nothing beyond the base constructor. The save manager is created
		/// later, on first access.
		/// </summary>
		public PlayGamesSocialService() : base()
		{
		}

		static void LogFetchError(string message)
		{
			UnityEngine.Debug.Log(message);
		}

		/// <summary>
		/// The chosen save is committed using the network update variant. The callback gets true
		/// only when that commit succeeds.
		/// </summary>
		public void OpenCloudSaveFlow(System.Action<bool> callback)
		{
			if (!IsAuthenticatedE())
			{
				callback(false);
			}
			else
			{
				SaveManager.OpenSaveCacheFirst(new System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>((GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata) =>
				{
					// The commit runs inside the open callback, so it never starts without
					// metadata from a successful open.
					SaveManager.CommitSaveUpdateFromNetwork(metadata, new System.Action(() =>
					{
						callback(true);
					}), new System.Action<string>((string message) =>
					{
						UnityEngine.Debug.Log(message);

						callback(false);
					}));
				}), new System.Action<string>((string message) => { LogCloudSaveError(message); callback(false); }));
			}
		}

		public void ReportProgressNearStart(string achievementId)
		{
			string id = achievementId;
			double progress = 52d;

			UnityEngine.Social.ReportProgress(id, progress, OnProgressReportedRounded);
		}

		CloudSaveManager GetStorageSaveManager()
		{
			if (saveManager == null)
			{
				saveManager = new CloudSaveManager(Telravo.Singleton<Defense.LevelUp.LevelUpManager>.Instance2.StorageManager);
			}

			return saveManager;
		}

		public void SubmitScoreCounted(int score, string leaderboardId)
		{
			long scoreValue = score;
			string boardId = leaderboardId;

			UnityEngine.Social.ReportScore(scoreValue, boardId, OnScoreReportedCounted);
		}

		/// <summary>
		/// Calls back true when signed out. When signed in, it forwards the callback to
		/// CheckSaveNewer.
		/// </summary>
		public void ValidateSaveServiceAccess(System.Action<bool> callback)
		{
			if (!IsAuthenticatedF())
			{
				callback(true);
			}
			else
			{
				GetCloudSaveManager().CheckSaveNewer(callback);
			}
		}

		public void AuthenticateWithDebugLoggingB(System.Action<bool> callback)
		{
			GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration
				.Builder()
				.Build();

			GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);

			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;

			GooglePlayGames.PlayGamesPlatform.Activate();

			if (!UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.localUser.Authenticate(callback);
			}
		}

		public void FetchSavedGamesChecked()
		{
			if (!IsAuthenticatedForSaves())
			{
				return;
			}

			GetStorageSaveManager().LoadAllSaves(new System.Action<System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>>(LogSavedGamesChecked), new System.Action<string>(LogCheckedFetchError));
		}

		/// <summary>
		/// Deletes the given save and logs any delete error. Nothing tells the caller whether the
		/// delete succeeded.
		/// </summary>
		void DeleteOpenedStorageSave(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata)
		{
			GetStorageSaveManager().DeleteSavedGame(metadata, new System.Action<string>(LogDeleteError));
		}

		static void OnScoreReportedVerbose(bool success)
		{
		}

		static void LogSelectionError(string message)
		{
			UnityEngine.Debug.Log(message);
		}

		public void ShowSavedGameUiAfterCheck()
		{
			if (!IsAuthenticatedC())
			{
				return;
			}

			GetCloudSaveManager().ShowSaveSelector();
		}

		/// <summary>
		/// Like RequestSavedGameSelection, except that the sign-in check is IsAuthenticatedC and
		/// the open goes through the SaveManager property.
		/// </summary>
		public void ResolveSavedGameWithCallback(System.Action<bool> callback)
		{
			if (!IsAuthenticatedC())
			{
				callback(false);
			}
			else
			{
				SaveManager.OpenSave(new System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>((GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata) =>
				{
					GetCloudSaveManager().ReadSaveData(metadata, new System.Action(() =>
					{
						callback(true);
					}), new System.Action<string>((string message) =>
					{
						UnityEngine.Debug.Log(message);

						callback(false);
					}));
				}), new System.Action<string>((string message) => { LogSelectionError(message); callback(false); }));
			}
		}

		public void AuthenticateWithDebugLoggingC(System.Action<bool> callback)
		{
			GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration
				.Builder()
				.Build();

			GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);

			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;

			GooglePlayGames.PlayGamesPlatform.Activate();

			if (!UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.localUser.Authenticate(callback);
			}
		}

		/// <summary>
		/// IsAuthenticatedC through IsAuthenticatedG, IsLocalUserAuthenticated and
		/// IsAuthenticatedForSaves all return the same local-user flag, so any of them can stand in
		/// for another.
		/// </summary>
		public bool IsAuthenticatedC()
		{
			return UnityEngine.Social.localUser.authenticated;
		}

		public bool IsAuthenticatedD()
		{
			return UnityEngine.Social.localUser.authenticated;
		}

		static void OnProgressReported(bool success)
		{
		}

		public void FetchSavedGamesWithLogAgl()
		{
			if (!IsAuthenticatedForSaves())
			{
				return;
			}

			// Uses the " - " separator format from LogSavedGames and the same error logger as
			// FetchSavedGamesChecked.
			GetStorageSaveManager().LoadAllSaves(new System.Action<System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>>(LogSavedGames), new System.Action<string>(LogCheckedFetchError));
		}

		static void LogUnauthenticatedFetchError(string message)
		{
			UnityEngine.Debug.Log(message);
		}

		public bool IsAuthenticatedE()
		{
			return UnityEngine.Social.localUser.authenticated;
		}

		/// <summary>
		/// The bool is reversed compared with most methods here. It calls back true when signed out
		/// or when the open or commit fails, and false only when the cache commit succeeds.
		/// </summary>
		public void FetchSavedGameUnauthenticated(System.Action<bool> callback)
		{
			if (!IsAuthenticatedE())
			{
				callback(true);
			}
			else
			{
				SaveManager.OpenSaveNetworkOnly(new System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>((GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata) =>
				{
					// The commit starts only after a network-only open supplies metadata.
					GetCloudSaveManager().CommitSaveUpdateFromCache(metadata, new System.Action(() =>
					{
						callback(false);
					}), new System.Action<string>((string message) =>
					{
						UnityEngine.Debug.Log(message);

						callback(true);
					}));
				}), new System.Action<string>((string message) => { LogUnauthenticatedFetchError(message); callback(true); }));
			}
		}

		public void ReportProgressOneHundred(string achievementId)
		{
			string id = achievementId;
			double progress = 100d;

			// This uses OnProgressReportedPartial as its callback, which ignores the outcome just
			// as the other progress callbacks do.
			UnityEngine.Social.ReportProgress(id, progress, OnProgressReportedPartial);
		}

		public bool IsAuthenticatedF()
		{
			return UnityEngine.Social.localUser.authenticated;
		}

		public void SubmitScoreBatched(int score, string leaderboardId)
		{
			long scoreValue = score;
			string boardId = leaderboardId;

			UnityEngine.Social.ReportScore(scoreValue, boardId, OnScoreReportedTracked);
		}

		public bool IsAuthenticatedG()
		{
			return UnityEngine.Social.localUser.authenticated;
		}

		void DeleteOpenedCloudSave(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata)
		{
			GetCloudSaveManager().DeleteSavedGame(metadata, new System.Action<string>(LogDeleteError));
		}

		static void OnScoreReportedTracked(bool success)
		{
		}

		/// <summary>
		/// Calls back false when signed out. Otherwise it opens and reads a save, and the callback
		/// gets true only when the read succeeds.
		/// </summary>
		public void ResolveSavedGameIfAuthenticated(System.Action<bool> callback)
		{
			if (!IsAuthenticatedForSaves())
			{
				callback(false);
			}
			else
			{
				SaveManager.OpenSave(new System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>((GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata) =>
				{
					GetCloudSaveManager().ReadSaveData(metadata, new System.Action(() =>
					{
						callback(true);
					}), new System.Action<string>((string message) =>
					{
						UnityEngine.Debug.Log(message);

						callback(false);
					}));
				}), new System.Action<string>((string message) => { LogResolveError(message); callback(false); }));
			}
		}

		static void LogSavedGameChoices(System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> savedGames)
		{
			for (int index = 0; index < savedGames.Count; index++)
			{
				GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata savedGame = savedGames[index];
				// The fixed bracketed string is used as the separator between the three fields.
				UnityEngine.Debug.Log(string.Join("[choose:drop or soul]", new[]
				{
					savedGame.Filename,
					savedGame.LastModifiedTimestamp.ToString(),
					savedGame.TotalTimePlayed.ToString()
				}));
			}
		}

		public void FetchSavedGamesWithLambdaLog()
		{
			if (!IsAuthenticatedE())
			{
				return;
			}

			// Failures are logged through an inline lambda rather than one of the named log
			// helpers.
			SaveManager.LoadAllSaves(new System.Action<System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>>(LogSavedGames), new System.Action<string>((string message) =>
			{
				UnityEngine.Debug.Log(message);
			}));
		}

		static void LogCheckedFetchError(string message)
		{
			UnityEngine.Debug.Log(message);
		}

		static void OnProgressReportedPartial(bool success)
		{
		}

		/// <summary>
		/// The bool is reversed here too. A successful cache commit calls back false, while an open
		/// or commit error calls back true after logging.
		/// </summary>
		public void ResolveSavedGameAlt(System.Action<bool> callback)
		{
			if (!IsAuthenticatedF())
			{
				callback(false);
			}
			else
			{
				GetSaveManager().OpenSave(new System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>((GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata) =>
				{
					GetStorageSaveManager().CommitSaveUpdateFromCache(metadata, new System.Action(() =>
					{
						callback(false);
					}), new System.Action<string>((string message) =>
					{
						UnityEngine.Debug.Log(message);

						callback(true);
					}));
				}), new System.Action<string>((string message) => { LogCloudSaveError(message); callback(true); }));
			}
		}

		public void SubmitScoreDeferred(int score, string leaderboardId)
		{
			long scoreValue = score;
			string boardId = leaderboardId;

			UnityEngine.Social.ReportScore(scoreValue, boardId, OnScoreReportedTracked);
		}

		public void OpenSavedGameUiAlt()
		{
			if (!IsAuthenticatedD())
			{
				return;
			}

			// Opens a save network-only and then deletes it through DeleteOpenedSave.
			GetCloudSaveManager().OpenSaveNetworkOnly(new System.Action<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>(DeleteOpenedSave), new System.Action<string>(LogOpenError));
		}

		static void OnScoreReportedCounted(bool success)
		{
		}

		public void AuthenticateWithDebugLoggingD(System.Action<bool> callback)
		{
			GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration
				.Builder()
				.Build();

			GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);

			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;

			GooglePlayGames.PlayGamesPlatform.Activate();

			if (!UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.localUser.Authenticate(callback);
			}
		}

		/// <summary>
		/// Deletes through the shared manager. Only errors are reported, and they are logged by
		/// LogDeleteError.
		/// </summary>
		void DeleteOpenedSave(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata metadata)
		{
			SaveManager.DeleteSavedGame(metadata, new System.Action<string>(LogDeleteError));
		}
	}
}
