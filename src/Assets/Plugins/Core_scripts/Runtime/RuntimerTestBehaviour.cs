/*
 * Plays the game automatically, with no player input. Start doubles the time scale and subscribes
 * handlers to level, GUI and scene events. Popups are dismissed or accepted as soon as they
 * appear. After a cleared wave, it takes over hero movement and starts equipping random weapons. A
 * win or fail loads the main menu, where it waits for level-up and token work to finish before
 * reloading the level scene, which repeats the cycle.
 */
namespace Defense.RuntimeTests
{
    using System.Collections;
    using System.Collections.Generic;

    using UnityEngine;
    using UnityEngine.SceneManagement;

    using Defense.LevelGame;
    using Defense.GUI;
    using Defense.Core.Assets;

    using Telravo;
    using Telravo.LevelUp;
    using Defense;
    public class RuntimerTestBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Set after a wave is cleared and never reset here; it gates the simulated input in
        /// Update.
        /// </summary>
        bool isTelraVo = false;

        HeroController hero;

        List<WeaponAsset> assets;

        /// <summary>
        /// Bottom-right corner of the screen in pixels (x is the camera pixel width, y is 0), sent
        /// every frame as the touch position.
        /// </summary>
        Vector2 buttonPosition;

        void Awake()
        {
            // Keeps this object and its event subscriptions alive across the menu and level scene
            // loads it triggers itself.
            DontDestroyOnLoad(gameObject);
            buttonPosition = new Vector2(Camera.main.pixelWidth, 0f);
        }

        void Start()
        {
            Singleton<TimeManager>.Instance2.TimeScale = 2f;
            SceneManager.activeSceneChanged += OnActiveSceneChanged;
            NotificationGUIController.WindowBroadcaster.AddListener(OnNotificationShown);
            LevelController.OnWaveCleared.AddListener(OnLevelStarted);
            LevelController.OnWaveStarted.AddListener(OnNextWave);
            WinGUIController.LevelLoadedEvent.AddListener(OnWin);
            FaleGUIController.OnDismissed.AddListener(OnFail);
            AchiveCompleteGUI.ShownEvent.AddListener(OnAchiveComplete);
            MissionRewardGUIController.RewardViewSignal.AddListener(OnMissionReward);
            RewardGUIController.OnShown.AddListener(OnReward);
        }

        void Update()
        {
            // Sends a move-left touch at buttonPosition every frame once a hero reference exists.
            if (isTelraVo && hero != null)
                hero.OnTouchMoveLeft(buttonPosition);
        }

        void OnActiveSceneChanged(Scene previous, Scene next)
        {
            // Reacts only when the main menu becomes active; other scene changes are ignored.
            if (next.name == GameConfig.MainMenuSceneName)
                StartCoroutine(nameof(ContinueAfterLevelUp));
        }

        void OnLevelStarted()
        {
            // Bound to OnWaveCleared, so this runs after each cleared wave and refreshes the hero
            // reference each time.
            hero = Singleton<LevelController>.Instance2.HeroTransform.GetComponent<HeroController>();

            WorldLoadingGUIController loading = FindObjectOfType<WorldLoadingGUIController>();
            if (loading != null)
                loading.CloseButton();

            isTelraVo = true;
            // Turns off the level's touch controller so real input does not compete with the
            // simulated input.
            FindObjectOfType<LevelTouchController>().enabled = false;

            // OnGod on the Chits object is called only when the level-0 trigger is not pending.
            if (!PlayerStateChecks.IsTriggerPending(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
                FindObjectOfType<Chits>().OnGod(null);

            // Rebuilt on every call by pooling four lists; an item that appears in more than one
            // list is more likely to be picked.
            assets = new List<WeaponAsset>();
            assets.AddRange(Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree().startedWeapon);
            assets.AddRange(Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree().startedShields);
            assets.AddRange(Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree().weapons);
            assets.AddRange(Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree().shields);

            StartCoroutine(nameof(EquipRandomWeapons));
        }

        void OnNextWave()
        {
            FindObjectOfType<LevelGameGUIController>().NextWaveBtn();
        }

        void OnWin()
        {
            GuiMessenger.HideLevelHud();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
        }

        void OnFail()
        {
            GuiMessenger.HideLevelHud();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
        }

        void OnNotificationShown(NotificationGUIController notification)
        {
            notification.CloseButton();
        }

        void OnAchiveComplete(AchiveCompleteGUI window)
        {
            window.CloseButton();
        }

        void OnMissionReward(MissionRewardGUIController window)
        {
            window.CloseButton();
        }

        void OnReward(RewardGUIController window)
        {
            window.TakeButtonHandler();
        }

        IEnumerator EquipRandomWeapons()
        {
            // Equips one random item, then waits 30 seconds, and repeats until
            // Singleton<LevelController> reports that no instance exists.
            while (Singleton<LevelController>.HasInstance)
            {
                Singleton<LevelController>.Instance2.EquipWeapon(ListExtensions.RandomItem<WeaponAsset>(assets, new System.Random()), true);
                yield return new WaitForSeconds(30f);
            }
        }

        IEnumerator ContinueAfterLevelUp()
        {
            // Polls once per frame until both queues are empty, so the reload does not interrupt
            // level-up or token handling.
            while (
                Singleton<LevelUpEventManager>.Instance2.HasQueuedEvents
                || Singleton<TokenManager>.Instance2.HasPendingTokens)
                yield return null;

            Singleton<PlayerController>.Instance2.ReloadLevelScene(false);
        }
    }
}
