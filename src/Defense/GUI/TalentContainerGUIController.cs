/*
 * Shows one talent in a scroll entry: its level graphic, level number, name, descriptions, icon
 * and one of three upgrade states (maxed, cooling down, buyable). OnSelectionUpdated rebuilds all
 * of this from the LevelUpManager entry for Selected. It reruns after a mission change, when a
 * cooldown runs out, after a diamond skip, and on the frame after an upgrade starts. The entry and
 * its current and next level data are cached in fields that the button handlers act on, so a click
 * works with the state from the last refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Defense.Core.Assets;
using System;
using Defense.LevelUp;
using Defense.Analytic;

namespace Defense.GUI
{
    public class TalentContainerGUIController : BaseScrollContainer<TalentAsset>
    {
        public GameObject NewBadge;
        public GameObject LockOverlay;
        public GameObject HiddenPanel;
        public Button UpgradeButton;        
        public Text PriceText;
        public TimerController CooldownTimer;
        public Transform VisualParent;
        public DiamondButton DiamondUnlockButton;

        public GameObject ZeroLevelVisual;
        public GameObject LowLevelVisual;
        public GameObject HighLevelVisual;
        public GameObject MaxLevelVisual;

        [Header("Info")]
        public Image IconImage;
        public Text NameText;
        public Text MiniDescriptionText;
        public Text LevelText;

        [Header("Node")]
        public Text DescriptionText;

        /// <summary>
        /// The level graphic now under VisualParent; LoadLevelGraph destroys it before making a new
        /// one, so only one is kept.
        /// </summary>
        GameObject content;
        TalentEntry tl;
        TalentLevelUpTimer level;
        TalentLevelUpTimer nextLevel;

        public void Awake()
        {
            LockOverlay.SetActive(false);
        }


        public override void Start()
        {
            base.Start();
            // Rebuild on mission change; OnDestroy removes this listener.
            LevelUpConfig.MissionChanged.AddListener(OnSelectionUpdated);
        }

        void OnDestroy()
        {
            LevelUpConfig.MissionChanged.RemoveListener(OnSelectionUpdated);
            // On teardown the cached entry gets ClearNewIfSet, so the badge state is settled when
            // the entry leaves the screen.
            if (tl != null)
                tl.ClearNewIfSet();
        }


        protected override void OnSelectionUpdated()
        {
            base.OnSelectionUpdated();

            tl = Telravo.Singleton<LevelUpManager>.Instance2.FindTalentEntry(Selected);



            // With no entry the method returns early, so the fields and widgets keep whatever the
            // previous refresh left.
            if (tl == null)
            {
                Debug.LogWarning("talent is null " + Selected.assetName);
                return;
            }

            NewBadge.SetActive(tl.AsNew);


            level = tl.GetCurrentLevelData();

            if (level != null)
            {
                LoadLevelGraph(level.Level);
                LevelText.gameObject.SetActive(true);
                // Levels are stored from zero, so stored level 4 shows as "5".
                LevelText.text = (level.Level + 1).ToString();   
            }
            else
            {
                LoadLevelGraph(0);
                LevelText.gameObject.SetActive(false);
            }

            
            nextLevel = tl.GetNextLevelData();
            
            // Level 9 and above counts as maxed: the lock overlay shows and every upgrade control
            // is hidden.
            if (level != null && level.Level >= 9)
            {
                LockOverlay.SetActive(true);
                UpgradeButton.gameObject.SetActive(false);
                DiamondUnlockButton.gameObject.SetActive(false);
                CooldownTimer.gameObject.SetActive(false);
            }
            else if (nextLevel.ResetRemainingTimeSpan().TotalSeconds > 0)
            {
				// A positive remaining time on the next level means a cooldown: show the diamond
				// skip and timer, and hide the normal upgrade.
				DiamondUnlockButton.gameObject.SetActive(true);
				CooldownTimer.gameObject.SetActive(true);
				
				// The method group is passed, not a value, so the button reads the live remaining
				// time.
				DiamondUnlockButton.SetAsset(nextLevel.ResetRemainingTimeSpan, (sl) => {
					SelectButton_Diamond(sl);
                }, 1);

                CooldownTimer.SetAsset(nextLevel.ResetRemainingTimeSpan);
                
                UpgradeButton.gameObject.SetActive(false);
                    
                    
                // A refresh is queued for when the cooldown should end, and only while active. The
                // cast truncates, so 12.7 s waits 12 s. If time is still left then, this branch
                // runs again and queues another refresh.
                if(isActiveAndEnabled)
                    StartCoroutine(UpdateViewAfter((int)nextLevel.ResetRemainingTimeSpan().TotalSeconds));
            }
            else
            {
                DiamondUnlockButton.gameObject.SetActive(false);
                CooldownTimer.gameObject.SetActive(false);
                UpgradeButton.gameObject.SetActive(true);

                // The price comes from Selected.data at the next level's index. Upgrade is
                // clickable only when available points are at least that price.
                int price = Selected.data[nextLevel.Level].price;
                PriceText.text = price.ToString();

                if (Telravo.Singleton<LevelUpManager>.Instance2.GetAvailablePoints() >= price)
                    UpgradeButton.interactable = true;
                else
                    UpgradeButton.interactable = false;
                    
            }

             





            NameText.text = Telravo.LocalizationManager.GetTextByTag(Selected.name_tag, false);
            string mini_desc = Telravo.LocalizationManager.GetTextByTag(Selected.mini_description_tag, false);
            MiniDescriptionText.text = Telravo.PathTemplate.FormatTemplate<TalentAsset>(mini_desc, Selected, 0);


            string desc = Telravo.LocalizationManager.GetTextByTag(Selected.description_tag, false);
            DescriptionText.text = Telravo.PathTemplate.FormatTemplate<TalentAsset>(desc, Selected, 0);


            IconImage.sprite = Selected.icone360.Value;
        }

        void LoadLevelGraph(int level)
        {
            if (content != null)
                Destroy(content);

            content = Instantiate<GameObject>(GetPrefab(level));
            content.transform.SetParent(VisualParent, false);
        }

        GameObject GetPrefab(int level)
        {
            // Mapping: 0 gives zero, 1–4 low, exactly 9 max, anything else high; for example 7
            // gives high.
            if (level == 0)
                return ZeroLevelVisual;
            else if (level < 5)
                return LowLevelVisual;
            else if (level == 9)
                return MaxLevelVisual;
            else
                return HighLevelVisual;
        }

        public void HideLockOverlay()
        {
            LockOverlay.SetActive(false);
        }

        public void ShowLockOverlay()
        {
            LockOverlay.SetActive(true);
        }

        private void SelectButton_Diamond(int cash)
        {
            // Diamond skip: deduct the cooldown, grant a talent token for the linked asset's first
            // category at the next level, refresh 0.1 s later, then report the cash value to
            // analytics.
            nextLevel.DeductTime();
            TalentAsset _asset = nextLevel.GetLinkedAsset() as TalentAsset;
            Telravo.Singleton<TokenManager>.Instance2.AddToken(TokenKind.Talent, new TalentToken(_asset, _asset.category[0], nextLevel.Level), false);
            StartCoroutine(UpdateViewAfter(0.1f));
            Telravo.Singleton<Telravo.AnaliticManager>.Instance2.SendEvent(new GateEvent(Selected.id, cash));
        }

        IEnumerator UpdateViewAfter(float Second)
        {
            yield return new Telravo.RealtimeWait(Second);
            OnSelectionUpdated();
        }

        public override void SelectButton()
        {
            // Upgrades need a synchronized network clock; without one a no-internet message is
            // shown and nothing changes.
            if (!Telravo.Singleton<Telravo.SNTPController>.Instance2.IsSynchronized)
            {
                GuiMessenger.Sell(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetNotInternetContent(), null);
                return;
            }

            if (tl == null)
                return;

            // After the level-up starts, the view refreshes one frame later through pp, rather
            // than in this call.
            tl.StartLevelUp();
            StartCoroutine(InvokeNextFrame(new Action(pp)));
            Telravo.Singleton<Telravo.AnaliticManager>.Instance2.SendEvent(new LevelUpAnalyticEvent(tl));
        }

        void pp()
        {
            OnSelectionUpdated();
        }

        /// <summary>
        /// Waits exactly one frame, then runs the given action.
        /// </summary>
        IEnumerator InvokeNextFrame(Action url)
        {
            yield return null;
            url();
        }
    }
}
