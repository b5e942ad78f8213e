/*
 * Runs the main menu screen. Start subscribes to level-change and LevelUpManager events, wires the
 * buttons to scene loads and level selection, and sets the indicator panels from LevelUpManager
 * queries. After a one-second wait it starts LevelUpEventManager's event invocations and token
 * processing. Each event handler either shows a popup whose close handler calls ForseEvent, or
 * calls ForseEvent directly, so the event sequence moves on to the next event. Update locks the
 * menu while events are queued or tokens are busy. OnDestroy removes the same listeners, stops
 * event invocations and unregisters the back button.
 */
namespace Defense.GUI {
    using Core.Assets;
    using Telravo;
    using Telravo.LevelUp;
    using LevelUp;
    using System;
    using System.Collections;
    using UnityEngine;
    using UnityEngine.UI;

    public class MainMenuGUI : GUIController<MainMenuGUI> {
        public GameObject MissionPanel;
        public GameObject LevelUpPanel;
        public GameObject RewardPanel;
        public GameObject AchievePanel;
        public GameObject LockedPanel;
        public PauseGUIController PauseController;
        /// <summary>
        /// Static, so it outlives each menu instance and scene reload. It is set true only at the
        /// end of Start, so the interstitial roll can never fire on the first menu shown in a run.
        /// </summary>
        private static bool hasStartedBefore;
        public Text WorldNameText;
        public Text LevelNameText;
        public Button StartButton;
        public Button ContinueButton;
        public Button NewGameButton;
        public Button ShopButton;
        public Button LevelSelectButton;
        public Button NextLevelButton;
        public Button RandomLevelButton;
        public Button InviteButton;
        public Button GiftButton;
        public Button DailyRewardButton;
        public Button ProfileButton;
        public Button BonusButton;
        public GameObject Overlay;
        public Button FacebookButton;
        public Button ShareButton;
        public CanvasGroup MenuGroup;
        public GameObject BlockerObject;

        /// <summary>
        /// Order matters here: listeners are attached before OnLevelChanged is called directly, so
        /// the labels show the current level at once and later changes update them too.
        /// </summary>
        public void Start() {
            Singleton<AssetDataBaseManager>.Instance2.IsLoaded = false;
            Overlay.SetActive(false);
            // Hidden here until Update sees Catalog.FirstChestOpened become true.
            StartButton.gameObject.SetActive(false);
            Singleton<AssetDataBaseManager>.Instance2.LevelChanged.AddListener(OnLevelChanged);
            LevelUpManager.OnSkillChanged.AddListener(OnTalentUpgraded);
            LevelUpManager.OnRewardClaimed.AddListener(HandleRewardClaimed);
            LevelUpManager.MissionCompleted.AddListener(HandleMissionCompleted);
            LevelUpManager.OnCardEarned.AddListener(HandleMissionUpdated);
            LevelUpManager.OnBuffRefreshed.AddListener(HandleGateCompleted);
            LevelUpManager.BundleOffered.AddListener(HandleChestTimer);
            LevelUpManager.OnChestOpened.AddListener(HandleDefenseUpgrade);
            StartButton.onClick.AddListener(OpenChestScene);
            ContinueButton.onClick.AddListener(OpenAchievementsScene);
            NewGameButton.onClick.AddListener(OpenTalentScene);
            ShopButton.onClick.AddListener(OpenMissionScene);
            LevelSelectButton.onClick.AddListener(OpenHeroScene);
            NextLevelButton.onClick.AddListener(SelectNextLevel);
            RandomLevelButton.onClick.AddListener(SelectCurrentLevel);
            // ShopButton opens the mission scene. It is hidden when no missions are available, and
            // only HandleMissionUpdated shows it again.
            int count = Singleton<LevelUpManager>.Instance2.GetAvailableMissions().Count;
            if (count == 0) {
                ShopButton.gameObject.SetActive(false);
            }
            // Called directly so the level and world labels are filled without waiting for a
            // LevelChanged event.
            OnLevelChanged(Singleton<AssetDataBaseManager>.Instance2.GetCurrentLevel());
            MissionPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasAvailableMission());
            AchievePanel.SetActive(Singleton<LevelUpManager>.Instance2.HasNewAchievement());
            RewardPanel.SetActive(Singleton<LevelUpManager>.Instance2.CanAffordAnyTalent());
            LevelUpPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasUnopenedChest());
            LockedPanel.SetActive(!Singleton<LevelUpManager>.Instance2.Rank.IsDisplayed);
            ProfileButton.onClick.AddListener(OpenEveryplayScene);
            BonusButton.onClick.AddListener(OpenCardShopScene);
            BonusButton.gameObject.SetActive(Singleton<LevelUpManager>.Instance2.Catalog.CardShopEnabled);
            // The integer overload of Random.Range excludes its upper bound, so num is 0..99. num
            // < 6 matches 6 of those 100 values, a roughly 6% chance. The ad also needs the
            // interstitial flag on and a previous Start in this run.
            int num = UnityEngine.Random.Range(0, 100);
            if (num < 6 && Singleton<LevelUpManager>.Instance2.Catalog.IsInterstitialOn() && hasStartedBefore) {
                Singleton<Defense._Appodeal.AppodealController>.Instance2.TryShowInterstitial(false);
            }
            GuiMessenger.RequestBannerReload();

            // Events and tokens start after a delay in a coroutine rather than inside Start
            // itself.
            StartCoroutine(EventStartRoutine());
            // Registers OnBackButton keyed by this gameObject. OnDestroy removes it with
            // DeleteButton on the same object.
            Singleton<BackButtonController>.Instance2.DeterminateButton(OnBackButton,
                                          base.gameObject, true);
            // These three buttons are hidden unconditionally, and nothing in this class turns them
            // back on.
            DailyRewardButton.gameObject.SetActive(false);
            InviteButton.gameObject.SetActive(false);
            GiftButton.gameObject.SetActive(false);
            // When the configured popup trigger fires, the Overlay is shown five seconds later.
            if (TriggerChecker.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().everyplayPopupTrigger)) {
                StartCoroutine(DelayedToggleRoutine());
            }
            // Sign-in state is read once here. If the player signs in while the menu stays open,
            // these buttons do not appear until the menu starts again.
            FacebookButton.gameObject.SetActive(Singleton<Defense._Social.SocialManager>.Instance2.IsSignedIn());
            ShareButton.gameObject.SetActive(Singleton<Defense._Social.SocialManager>.Instance2.IsSignedIn());
            FacebookButton.onClick.AddListener(Defense._Social.SocialManager.ShowScoreboardUI);
            ShareButton.onClick.AddListener(Defense._Social.SocialManager.ShowAchievementList);
            hasStartedBefore = true;
        }

        /// <summary>
        /// Mirrors every subscription made in Start. LevelUpManager's events are accessed
        /// statically and hold references to these handlers, so skipping removal would leave them
        /// calling into a destroyed menu.
        /// </summary>
        private void OnDestroy() {
            Singleton<AssetDataBaseManager>.Instance2.LevelChanged.RemoveListener(OnLevelChanged);
            LevelUpManager.OnSkillChanged.RemoveListener(OnTalentUpgraded);
            LevelUpManager.OnRewardClaimed.RemoveListener(HandleRewardClaimed);
            LevelUpManager.MissionCompleted.RemoveListener(HandleMissionCompleted);
            LevelUpManager.OnCardEarned.RemoveListener(HandleMissionUpdated);
            LevelUpManager.OnBuffRefreshed.RemoveListener(HandleGateCompleted);
            LevelUpManager.BundleOffered.RemoveListener(HandleChestTimer);
            LevelUpManager.OnChestOpened.RemoveListener(HandleDefenseUpgrade);
            Singleton<LevelUpEventManager>.Instance2.StopEventInvoks();
            Singleton<BackButtonController>.Instance2.DeleteButton(base.gameObject);
        }

        /// <summary>
        /// Polled every frame. StartButton only ever goes from hidden to shown here, never back.
        /// </summary>
        private void Update() {
            if (!StartButton.gameObject.activeSelf && Singleton<LevelUpManager>.Instance2.Catalog.FirstChestOpened) {
                StartButton.gameObject.SetActive(true);
            }
            // While popups are pending or TokenManager is busy, the CanvasGroup blocks input and
            // the blocker object is shown. The activeSelf checks avoid calling SetActive again
            // each frame when nothing changes.
            if (Singleton<LevelUpEventManager>.Instance2.HasQueuedEvents || Singleton<TokenManager>.Instance2.IsBusy) {
                MenuGroup.interactable = false;
                if (!BlockerObject.activeSelf) {
                    BlockerObject.SetActive(true);
                }
            } else {
                MenuGroup.interactable = true;
                if (BlockerObject.activeSelf) {
                    BlockerObject.SetActive(false);
                }
            }
        }

        public void MenuButton() {
            CreatPauseMapGUI();
        }

        public void CreatPauseMapGUI() {
            InstantiateAsChild<PauseGUIController>(PauseController);
        }

        /// <summary>
        /// Static and independent of menu state; it only switches the player controller on.
        /// </summary>
        public static void PlayButton() {
            Singleton<PlayerController>.Instance2.SetPlayerActive(true);
        }

        /// <summary>
        /// The notification's close handler calls ForseEvent, so the next queued event waits until
        /// the player dismisses this one.
        /// </summary>
        public void ShowTalentUpdateNotification(TalentAsset FAJLMCBFANJ) {
            TalenUpdateNotification talenUpdateNotification = GuiMessenger.ShowTalentUpdateNotification();
            talenUpdateNotification.SetAsset(FAJLMCBFANJ);
            talenUpdateNotification.SetCloseHandler(Singleton<LevelUpEventManager>.Instance2.ForseEvent);
        }

        /// <summary>
        /// The world name is not stored on the level. It is reached through the level's progress
        /// entry, then its assigned context, then that context's linked asset cast to WorldAsset.
        /// </summary>
        private void OnLevelChanged(LevelAsset level) {
            LevelNameText.text = LocalizationManager.GetTextByTag(level.name_tag, false);
            StarLevelUp starLevelUp = Singleton<LevelUpManager>.Instance2.FindLevelProgress(level);
            WorldAsset worldAsset = starLevelUp.GetAssignedContext().GetLinkedAsset() as WorldAsset;
            WorldNameText.text = LocalizationManager.GetTextByTag(worldAsset.name_tag, false);
        }

        /// <summary>
        /// The TalentUpgraded token is pushed before the branch, so it is queued whether or not a
        /// notification follows. A sped-up upgrade skips the popup and advances the event sequence
        /// immediately.
        /// </summary>
        private void OnTalentUpgraded(TalentLevelUpTimer timer) {
            TalentAsset talentAsset = timer.GetLinkedAsset() as TalentAsset;
            Singleton<TokenManager>.Instance2.PushToken(TokenKind.TalentUpgraded, new TalentToken(talentAsset, talentAsset.category[0], timer.Level), false);
            if (timer.WasSpeedUp) {
                Singleton<LevelUpEventManager>.Instance2.ForseEvent();
                return;
            }
            if (talentAsset != null) {
                ShowTalentUpdateNotification(talentAsset);
            }
        }

        /// <summary>
        /// Hidden rewards advance the event sequence at once and return before the panel refresh.
        /// Shown rewards refresh the talent-affordability and chest panels right after the popup
        /// opens.
        /// </summary>
        private void HandleRewardClaimed(RewardLevelUpObject reward) {
            RewardAsset rewardAsset = reward.GetLinkedAsset() as RewardAsset;
            if (rewardAsset.hideNotification) {
                Singleton<LevelUpEventManager>.Instance2.ForseEvent();
                return;
            }
            RewardGUIController rewardGUIController = GuiMessenger.ShowRewardGUI();
            rewardGUIController.SetAsset(rewardAsset, null);
            rewardGUIController.SetCloseHandler(Singleton<LevelUpEventManager>.Instance2.ForseEvent);
            RewardPanel.SetActive(Singleton<LevelUpManager>.Instance2.CanAffordAnyTalent());
            LevelUpPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasUnopenedChest());
        }

        /// <summary>
        /// Social missions show nothing and only advance the event sequence. Achievement missions
        /// grant one token plus a diamond amount looked up by the mission's index within its
        /// achievement. For example, if that index is 2 and GetAchiveDiamonds(2) returns 30,
        /// AddGold(30) is called and the popup shows 30 diamonds and 1 token. Ordinary missions
        /// show the mission reward popup.
        /// </summary>
        private void HandleMissionCompleted(MissionLevelUp mission) {
            MissionAsset missionAsset = mission.GetLinkedAsset() as MissionAsset;
            if (missionAsset.socialMission) {
                Singleton<LevelUpEventManager>.Instance2.ForseEvent();
                return;
            }
            if (missionAsset.achiveMssion) {
                AchievementLevelUp achievement = Singleton<LevelUpManager>.Instance2.FindCardEntry(mission);
                AchiveCompleteGUI achiveCompleteGUI = GuiMessenger.ShowAchiveCompleteGUI();
                int index = achievement.IndexOfMission(mission);
                int diamonds = Singleton<AssetDataBaseManager>.Instance2.GetAchiveDiamonds(index);
                Singleton<LevelUpManager>.Instance2.AddTokens(1);
                Singleton<LevelUpManager>.Instance2.AddGold(diamonds);
                achiveCompleteGUI.SetAsset(achievement.GetLinkedAsset() as AchivAsset, diamonds, 1, index);
                achiveCompleteGUI.SetCloseHandler(Singleton<LevelUpEventManager>.Instance2.ForseEvent);
                AchievePanel.SetActive(Singleton<LevelUpManager>.Instance2.HasNewAchievement());
            } else {
                MissionRewardGUIController missionRewardGUIController = GuiMessenger.ShowMissionRewardGUI();
                missionRewardGUIController.SetAsset(missionAsset);
                missionRewardGUIController.SetCloseHandler(Singleton<LevelUpEventManager>.Instance2.ForseEvent);
            }
        }

        /// <summary>
        /// Bound to OnCardEarned. It shows no popup and never calls ForseEvent; it only refreshes
        /// indicators. Ordinary missions also re-show ShopButton, which Start hides when the
        /// mission list is empty.
        /// </summary>
        private void HandleMissionUpdated(MissionLevelUp mission) {
            MissionAsset missionAsset = mission.GetLinkedAsset() as MissionAsset;
            if (missionAsset.socialMission) {
                return;
            }
            if (!missionAsset.achiveMssion) {
                MissionPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasAvailableMission());
                ShopButton.gameObject.SetActive(true);
            } else {
                AchievePanel.SetActive(Singleton<LevelUpManager>.Instance2.HasNewAchievement());
            }
        }

        /// <summary>
        /// Bound to OnBuffRefreshed. It shows the gate popup, then pushes a GateCompleted token for
        /// the same gate asset.
        /// </summary>
        private void HandleGateCompleted(GateTimerObject gate) {
            GateComplectionGUI gateComplectionGUI = GuiMessenger.ShowGateComplectionGUI();
            gateComplectionGUI.SetAsset(gate.GetLinkedAsset() as GateAsset);
            gateComplectionGUI.SetCloseHandler(Singleton<LevelUpEventManager>.Instance2.ForseEvent);
            Singleton<TokenManager>.Instance2.PushToken(TokenKind.GateCompleted, new GateToken(gate.GetLinkedAsset() as GateAsset), false);
        }

        /// <summary>
        /// Only the chest indicator is refreshed; the chest object itself is not read.
        /// </summary>
        private void HandleChestTimer(ChestTimerObject chest) {
            LevelUpPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasUnopenedChest());
        }

        /// <summary>
        /// No close handler is set here, unlike the other popups, so this popup does not call
        /// ForseEvent through this code.
        /// </summary>
        private void HandleDefenseUpgrade(DefenseUpgrade upgrade) {
            GuiMessenger.ShowDefenseUpgradeGUI(upgrade.Level);
        }

        /// <summary>
        /// Chest, achievements, mission and hero scenes load with LoadSceneAsync. Talent, Everyplay
        /// and card shop scenes use LoadSceneNotAsync. Every call passes true as the second
        /// argument.
        /// </summary>
        private void OpenChestScene() {
            Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.ChestSceneName, true);
        }

        private void OpenAchievementsScene() {
            Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.AchievementsSceneName, true);
        }

        private void OpenTalentScene() {
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.TalentSceneName, true);
        }

        private void OpenMissionScene() {
            Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.MissionSceneName, true);
        }

        private void OpenHeroScene() {
            Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.HeroSceneName, true);
        }

        private void OpenEveryplayScene() {
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.EveryplaySceneName, true);
        }

        private void OpenCardShopScene() {
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.CardShopSceneName, true);
        }

        /// <summary>
        /// Makes the next level current through SetCurrentLevel2. The labels follow only through
        /// the LevelChanged listener added in Start.
        /// </summary>
        private void SelectNextLevel() {
            LevelAsset level = Singleton<AssetDataBaseManager>.Instance2.GetNextLevel();
            Singleton<AssetDataBaseManager>.Instance2.SetCurrentLevel2(level);
        }

        /// <summary>
        /// Passes the current level asset back to SetCurrentLevel2 unchanged, so the same level is
        /// set again.
        /// </summary>
        private void SelectCurrentLevel() {
            LevelAsset level = Singleton<AssetDataBaseManager>.Instance2.GetCurrentLevelAsset();
            Singleton<AssetDataBaseManager>.Instance2.SetCurrentLevel2(level);
        }

        /// <summary>
        /// Registered with BackButtonController in Start; pressing back on the menu asks to exit.
        /// </summary>
        private void OnBackButton() {
            GuiMessenger.ShowExitDialog();
        }

        /// <summary>
        /// Waits one second, then starts the queued event invocations and only after that processes
        /// pending tokens.
        /// </summary>
        private IEnumerator EventStartRoutine() {
            yield return new RealtimeWait(1f);
            Singleton<LevelUpEventManager>.Instance2.StartEventsInvoks();
            Singleton<TokenManager>.Instance2.ProcessTokens();
        }

        /// <summary>
        /// WaitForSeconds runs on scaled time, so a zero timeScale stalls it. Unity's overloaded
        /// null check also catches an Overlay destroyed during the wait.
        /// </summary>
        private IEnumerator DelayedToggleRoutine() {
            yield return new WaitForSeconds(5f);
            if (Overlay != null) {
                Overlay.SetActive(true);
            }
        }
    }
}
