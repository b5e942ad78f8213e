/*
 * Connects game progress events and menu actions to a platform social service. Start subscribes to
 * level-up, gift and mission events and turns them into achievement and leaderboard reports. Every
 * service-typed property lazily creates a single PlayGamesSocialService in the shared service
 * field, so the first property read creates it and all later reads return that same object. The
 * save and dialog methods show a wait and message, authenticate, and then either offer a choice or
 * open the cloud save flow directly. The static Show methods call UnityEngine.Social directly and
 * need no instance.
 */
using UnityEngine;
using System;
using Telravo;
using Defense;
using Defense.GUI;
using Defense.LevelUp;
using Defense.Core;
using Defense.Core.Assets;

namespace Defense._Social
{
    /// <summary>
    /// Awake marks its GameObject DontDestroyOnLoad, so the listeners added in Start stay attached
    /// across scene changes.
    /// </summary>
    public class SocialManager : Telravo.Singleton<SocialManager>
    {
        void Start()
        {
            // Subscribing in Start means every object's Awake in the scene has already run.
            LevelUpManager.OnPerkGained.AddListener(OnPerkGained);
            LevelUpManager.GiftReceived.AddListener(OnGiftReceived);
            LevelUpConfig.MissionChanged.AddListener(OnMissionChanged);
        }

        #region Unity Social
        internal static void ShowLeaderboardUI()
        {
            UnityEngine.Social.ShowLeaderboardUI();
        }
        internal static void ShowAchievementsUI()
        {
            UnityEngine.Social.ShowAchievementsUI();
        }
        /// <summary>
        /// ShowAchievementsUI, ShowAchievementsPanel and ShowAchievementList all open the same
        /// native achievements screen.
        /// </summary>
        internal static void ShowAchievementsPanel()
        {
            UnityEngine.Social.ShowAchievementsUI();
        }
        internal static void ShowAchievementList()
        {
            UnityEngine.Social.ShowAchievementsUI();
        }
        #endregion

        void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }
        /// <summary>
        /// Single backing field shared by SaveService, OfflineService, CloudService and Service, so
        /// all four return the same instance.
        /// </summary>
        SocialServiceBase service;
        SocialServiceBase SaveService
        {
            get
            {
                if(service==null)
                {
                    service = new PlayGamesSocialService();
                }
                return service;
            }
        }
        SocialServiceBase OfflineService
        {
            get
            {
                if (service == null)
                {
                    service = new PlayGamesSocialService();
                }
                return service;
            }
        }
        SocialServiceBase CloudService
        {
            get
            {
                if (service == null)
                {
                    service = new PlayGamesSocialService();
                }
                return service;
            }
        }
        SocialServiceBase Service
        {
            get
            {
                if (service == null)
                {
                    service = new PlayGamesSocialService();
                }
                return service;
            }
        }

        /// <summary>
        /// Calls the service's saved-game fetch. ResetCloudData and ClearData make the same call.
        /// </summary>
        internal void ClearLocalData()
        {
            Service.FetchSavedGamesWithLambdaLog();
        }
        internal bool IsSignedIn()
        {
            return Service.IsAuthenticatedE();
        }
        internal bool IsCloudSignedIn()
        {
            return CloudService.IsAuthenticatedE();
        }

        /// <summary>
        /// SyncProgress, ReloadProgress and SyncCloudData each only open the saved game through the
        /// service.
        /// </summary>
        internal void SyncProgress()
        {
            Service.OpenSavedGameWithLog();
        }
        internal void ReloadProgress()
        {
            Service.OpenSavedGameWithLog();
        }

        internal void ResetCloudData()
        {
            Service.FetchSavedGamesWithLambdaLog();
        }
        internal void SyncCloudData()
        {
            Service.OpenSavedGameWithLog();
        }

        void Authenticate(System.Action<bool> callback)
        {
            Service.AuthenticateIfNeeded(callback);
        }

        /// <summary>
        /// Exactly one branch invokes the callback: LoadCloudData's result on confirm, or the cloud
        /// save flow on cancel or when authentication reports false.
        /// </summary>
        internal void SaveCloudData(System.Action<bool> callback)
        {
            GuiMessenger.BeginWait();
            GuiMessenger.ShowStatus("loading@save", "");
            System.Action onConfirm = () =>
            {
                LoadCloudData(result => callback.Invoke(result));
            };
            System.Action onCancel = () =>
            {
                Service.OpenCloudSaveFlow(callback);
            };
            // The authentication result picks the path. True shows the choice dialog. False skips
            // the dialog and opens the save flow directly.
            Authenticate(signedIn =>
            {
                if (signedIn)
                {
                    GuiMessenger.ShowChoice(onConfirm, onCancel);
                }
                else
                {
                    Service.OpenCloudSaveFlow(callback);
                }
            });
        }

        /// <summary>
        /// Has the same confirm/cancel shape as SaveCloudData, but confirming loads chest data and
        /// the prompt uses ShowConfirm.
        /// </summary>
        internal void ShowItemDialog(System.Action<bool> callback)
        {
            GuiMessenger.BeginItemWait();
            GuiMessenger.ShowTitle("Item", "");
            System.Action onConfirm = () =>
            {
                LoadChestData(result => callback.Invoke(result));
            };
            System.Action onCancel = () =>
            {
                Service.OpenCloudSaveFlow(callback);
            };
            Authenticate(signedIn =>
            {
                if (signedIn)
                {
                    GuiMessenger.ShowConfirm(onConfirm, onCancel);
                }
                else
                {
                    SaveService.OpenCloudSaveFlow(callback);
                }
            });
        }

        /// <summary>
        /// Shows a fixed message before authenticating, then follows the ShowItemDialog flow, where
        /// confirm also leads to LoadChestData.
        /// </summary>
        internal void LoadExperienceTable(System.Action<bool> callback)
        {
            GuiMessenger.BeginTableWait();
            GuiMessenger.ShowMessage("Таблица опыта должна иметь хотябы 1 уровень", "");
            System.Action onConfirm = () =>
            {
                LoadChestData(result => callback.Invoke(result));
            };
            System.Action onCancel = () =>
            {
                Service.OpenCloudSaveFlow(callback);
            };
            Authenticate(signedIn =>
            {
                if (signedIn)
                {
                    GuiMessenger.ShowConfirm(onConfirm, onCancel);
                }
                else
                {
                    OfflineService.OpenCloudSaveFlow(callback);
                }
            });
        }

        #region ON EVENT HANDLER
        void OnPerkGained(MultiMissionLevelUp levelUp)
        {
            // The linked asset is cast with as. Its android_id serves as the achievement id and is
            // reported at full progress.
            SocialAchivAsset asset = levelUp.GetLinkedAsset() as SocialAchivAsset;
            string achievementId = "";
            achievementId = asset.android_id;
            SubmitAchievement(achievementId);
        }
        void OnGiftReceived(SingleMissionLevelUp levelUp)
        {
            SocialAchivAsset asset = levelUp.GetLinkedAsset() as SocialAchivAsset;
            // The score is the criterion's amount. For example, an amount of 50 is submitted as 50
            // to the leaderboard named by the asset's android_id.
            int score = levelUp.Criterion.GetAmount();
            string leaderboardId = asset.android_id;
            ReportScore(score, leaderboardId);
        }
        #endregion

        #region ON COMMONS EVENT HANDLER

        void OnMissionChanged()
        {
            // Each mission change reports the manager's total spent points to this fixed
            // leaderboard id string.
            ReportScore(Telravo.Singleton<LevelUpManager>.Instance2.GetTotalSpentPoints(), "YOUR_LEADERBOARD_ID");
        }
        #endregion

        #region API COMMONS 
        
        internal void LoadCloudData(System.Action<bool> callback)
        {
            GuiMessenger.BeginWait();
            GuiMessenger.ShowStatus("loading@cloud", "");
            // Hands the callback to conflict resolution without invoking it here, so completion
            // depends on the service.
            Service.ResolveSavedGameConflict(callback);
        }
        internal void VerifyCloudAccess(System.Action<bool> callback)
        {
            // Passes the authentication result straight through: true stays true, and false stays
            // false.
            System.Action<bool> onResult = result =>
            {
                if(result==true)
                {
                    callback.Invoke(true);
                }
                else
                {
                    callback.Invoke(false);
                }
            };
            Service.AuthenticateWithDebugLoggingC(onResult);
        }

        #endregion

        #region Mark Action Complete Method 1

        /// <summary>
        /// Both variants report the achievement at one hundred percent and reach the same shared
        /// service instance.
        /// </summary>
        internal void SubmitAchievementLocal(string achievementId)
        {
            CloudService.ReportProgressOneHundred(achievementId);
        }
        internal void SubmitAchievement(string achievementId)
        {
            Service.ReportProgressOneHundred(achievementId);
        }
        #endregion

        #region Mark Action Complete Method 2 EventParameter

        /// <summary>
        /// ReportScoreToSave, ReportScore and ReportScoreOffline all submit quietly through the one
        /// shared service.
        /// </summary>
        internal void ReportScoreToSave(int score, string leaderboardId)
        {
            SaveService.SubmitScoreQuiet(score, leaderboardId);
        }
        internal void ReportScore(int score, string leaderboardId)
        {
            Service.SubmitScoreQuiet(score, leaderboardId);
        }

        #endregion

        internal void ReportScoreOffline(int score, string leaderboardId)
        {
            OfflineService.SubmitScoreQuiet(score, leaderboardId);
        }

        #region REWARD DUMMY
        /// <summary>
        /// Mirrors LoadCloudData with a different message, resolving the saved-game conflict and
        /// passing the callback on.
        /// </summary>
        internal void LoadChestData(System.Action<bool> callback)
        {
            GuiMessenger.BeginWait();
            GuiMessenger.ShowMessage("chest", "");
            SaveService.ResolveSavedGameConflict(callback);
        }

        /// <summary>
        /// ShowRankingUI and ShowScoreboardUI open the same native leaderboard screen as
        /// ShowLeaderboardUI.
        /// </summary>
        internal static void ShowRankingUI()
        {
            UnityEngine.Social.ShowLeaderboardUI();
        }
        internal static void ShowScoreboardUI()
        {
            UnityEngine.Social.ShowLeaderboardUI();
        }
        /// <summary>
        /// Opens the service's default saved-game UI.
        /// </summary>
        internal void SignOut()
        {
            Service.ShowDefaultSavedGameUi();
        }
        internal void ClearData()
        {
            Service.FetchSavedGamesWithLambdaLog();
        }
        #endregion
    }
}
