/*
 * Shows an event popup whose contents depend on the wave progress profile held by the level-up
 * manager. If the wave is won, it offers a gem-paid speed-up with a disabled icon. Otherwise it
 * builds one icon per wave and offers a button that loads the hero scene. The timer and the gem
 * button both read the remaining time from that same profile, and spending gems applies world
 * progress, shows the event GUI, applies a speed-up and then closes this popup.
 */
using System;
using Telravo;
using Defense.LevelUp;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    public class EventGUIController : NotificationGUIController
    {
        public WaveIconRade WaveIconPrefab;
        public Text CountText;
        public TimerController Timer;
        public DiamondButton GemButton;
        public Button OkButton;
        public Button CancelButton;
        public Transform IconContainer;
        public GameObject Panel;
        public Image IconImage;
        public Sprite DisabledSprite;

        /// <summary>
        /// This is read again on every access instead of being cached, so each use sees the profile
        /// the manager currently holds.
        /// </summary>
        private WaveProgressTimerObject Progress
        {
            get
            {
                return Telravo.Singleton<LevelUpManager>.Instance2.Profile;
            }
        }

        public override void Start()
        {
            base.Start();
            if (Progress.IsWaveWon())
            {
                OkButton.gameObject.SetActive(false);
                GemButton.gameObject.SetActive(true);
                Panel.SetActive(true);
                IconImage.sprite = DisabledSprite;
            }
            else
            {
                OkButton.gameObject.SetActive(true);
                GemButton.gameObject.SetActive(false);
                Panel.SetActive(false);
                // Wave icons are built only on this branch, so a won wave shows no icons.
                for (int i = 0; i < Progress.WaveCount; i++)
                {
                    WaveIconRade icon = Instantiate(WaveIconPrefab);
                    icon.transform.SetParent(IconContainer, false);
                    // Icons with an index below WavesProgress get true. For example, with
                    // WaveCount 5 and WavesProgress 2, icons 0 and 1 get true and icons 2 to 4 get
                    // false.
                    icon.SetIconSprite02(i < Progress.WavesProgress);
                }
            }
            // The timer and the gem button share GetTimeLeft, so both count down the same
            // remaining time.
            Timer.SetAsset(new TimerController.RemainingTimeProvider(Progress.GetTimeLeft));
            GemButton.SetAsset(new DiamondButton.ElapsedTimeProvider(Progress.GetTimeLeft), new Action<int>(OnGemsSpent), Telravo.Singleton<LevelUpManager>.Instance2.Catalog.SpeedUpFactor);
            OkButton.onClick.AddListener(StartEventLevel);
            CancelButton.onClick.AddListener(CloseButton);
            CountText.text = Telravo.Singleton<LevelUpManager>.Instance2.Profile.GetEnergyAmount().ToString();
            Telravo.Singleton<PlayerController>.Instance2.PlayAudioAsset(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().radeOpen, false);
        }

        private void StartEventLevel()
        {
            Telravo.Singleton<AssetDataBaseManager>.Instance2.IsLoaded = true;
            Telravo.Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.HeroSceneName, true);
        }

        private void OnGemsSpent(int amount)
        {
            Telravo.Singleton<LevelUpManager>.Instance2.ApplyWorldProgress();
            GuiMessenger.ShowEventGUI();
            Telravo.Singleton<LevelUpManager>.Instance2.Catalog.ApplySmallSpeedUp();
            CloseButton();
        }
    }
}
