/*
 * Drives the in-level HUD by reading state from the LevelController, LevelUpManager and
 * AssetDataBaseManager singletons and writing it into texts, fill images, animators and panels.
 * Start subscribes the private handlers to static events on LevelController and on the hero
 * character types, then calls many of them once so the HUD shows current values before any event
 * fires; OnDestroy removes the same subscriptions. Most handlers ignore event payloads and pull
 * fresh values from the singletons; only the item index, weapon, time-scale and ammo-ratio
 * handlers use their arguments. The public methods hand off to LevelGUIController or
 * LevelController, and the clicked flag ties NextWaveBtn to OnWaveStarted.
 */
using Defense.Core;
using Defense.Core.Assets;
using Defense.LevelGame;
using Defense.LevelUp;
using Telravo;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Defense.GUI {

    public class LevelGameGUIController : MonoBehaviour {
        public Text LevelNameText;
        public GameObject SkillShopPanel;
        public GameObject LeftWeaponPanel;
        public GameObject RightWeaponPanel;
        public GameObject NextWaveObject;
        public Animator WaveCountAnimator;
        public CanvasGroup FadeGroup;
        public Text WaveCountText;
        public Text ScoreText;
        public Text LevelText;
        public Text GoldText;
        public GUISkillButton PrimarySkillButton;
        public GUISkillButton SecondarySkillButton;
        public GUISkillButton UltraSkillButton;
        public GUIItemButton PrimaryItemButton;
        public GUIItemButton SecondaryItemButton;
        public Image HealthBarImage;
        public Image ProgressBarImage;
        public RectTransform ProgressMarker;
        /// <summary>
        /// Indexed in step with StarAnimators, so both lists need at least as many entries as the
        /// highest star index used by Start and UpdateStars.
        /// </summary>
        public List<Image> StarImages;
        public List<Animator> StarAnimators;
        public GameObject RewardPanel;
        public Sprite EmptyStarSprite;
        public Sprite FilledStarSprite;
        public Button ShieldButton;
        public Button ContinueButton;
        public Button SkipButton;
        public Animator LevelAnimator;
        public Animator ComboAnimator;
        public Animator ItemAnimator;
        public Animator ProgressAnimator;
        public Animator NextWaveAnimator;
        public GameObject TutorialPanel;
        public DurabilituController DurabilityBar;
        public Text WeaponDamageText;
        public Text WeaponRangeText;

        /// <summary>
        /// Static, so it is shared by every instance; UpdateWeaponShopButtons invokes it once per
        /// weapon panel it shows, which can be twice in one call.
        /// </summary>
        public static NoArgEvent ShopOpenedEvent = new NoArgEvent();

        #region GUI State
        /// <summary>
        /// Set by NextWaveBtn and cleared only by OnWaveStarted when another wave exists, so each
        /// shown next-wave button schedules at most one wave.
        /// </summary>
        private bool clicked;
        #endregion

        public void Start() {
            // The tutorial panel stays as authored in the scene until the level0 trigger has
            // fired.
            if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().level0Trigger)) {
                TutorialPanel.SetActive(false);
            }
            LevelController.LevelReady.AddListener(new UnityAction(DisableInteraction));
            LevelController.OnLevelEnded.AddListener(new UnityAction(DisableInteraction));
            LevelController.OnScoreChanged.AddListener(new UnityAction(UpdateScore));
            LevelController.OnBossSpawned.AddListener(new UnityAction(UpdateHealthBar));
            LevelController.OnStarsChanged.AddListener(new UnityAction(UpdateLevel));
            LevelController.OnUpgradeLevelChanged.AddListener(new UnityAction<int>(OnItemUpgraded));
            LevelController.OnHeroDied.AddListener(new UnityAction(OnHeroDied));
            LevelController.OnRunaUsed.AddListener(new UnityAction(UpdateProgress));
            LevelController.KillCountChanged.AddListener(new UnityAction(UpdateGold));
            LevelController.OnBattleStarted.AddListener(new UnityAction(OnBattleStarted));
            LevelController.OnWeaponSelected.AddListener(new UnityAction<WeaponAsset>(OnWeaponSelected));
            LevelController.OnWaveStarted.AddListener(new UnityAction(OnWaveStarted));
            LevelController.OnHeroLeveled.AddListener(new UnityAction(OnHeroLeveled));
            LevelController.OnComboHit.AddListener(new UnityAction(OnComboHit));
            LevelController.OnTimeScaleChanged.AddListener(new UnityAction<float>(OnTimeScaleChanged));
            LevelController.OnComboBroken.AddListener(new UnityAction(OnComboBroken));
            LevelController.OnComboCompleted.AddListener(new UnityAction(OnComboCompleted));
            DCharacterController<HeroesAsset, HeroMechanic>.AmmoRatioChanged.AddListener(new UnityAction<float>(OnAmmoRatioChanged));
            CharacterMechanic<HeroesAsset>.OnMaskWeaponAdded.AddListener(new UnityAction(OnMaskWeaponAdded));
            CharacterMechanic<HeroesAsset>.OnMaskWeaponRemoved.AddListener(new UnityAction(OnMaskWeaponRemoved));
            // The initial calls below fill the HUD once; OnTimeScaleChanged(0f) gives alpha 1, and
            // OnComboHit followed by OnComboBroken sets the combo text and then leaves its object
            // hidden.
            UpdateSkillButtons();
            UpdateItemButton(0);
            UpdateItemButton(1);
            UpdateHealthBar();
            UpdateLevel();
            UpdateProgress();
            UpdateGold();
            OnTimeScaleChanged(0f);
            OnComboHit();
            OnComboBroken();
            bool shield = Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree().shield;
            // Continue and Skip are shown only while the level0 trigger has not fired; the shield
            // button also needs the weapon tree's shield flag.
            ContinueButton.gameObject.SetActive(!PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()));
            ShieldButton.gameObject.SetActive(shield && !PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()));
            SkipButton.gameObject.SetActive(!PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()));
            NextWaveObject.SetActive(false);
            SkillShopPanel.SetActive(false);
            RightWeaponPanel.SetActive(false);
            LeftWeaponPanel.SetActive(false);
            // The coroutine resumes on the next frame, so the first UpdateScore and weapon-panel
            // check run after this Start has finished.
            StartCoroutine(DelayedScoreUpdate());
            // When the manager is not loaded, the first GetNextStarCount(false) star images are
            // filled, so that count must not exceed StarImages.Count; otherwise the raid
            // difficulty label is shown and the reward panel is hidden.
            if (!Singleton<AssetDataBaseManager>.Instance2.IsLoaded) {
                LevelAsset level = Singleton<AssetDataBaseManager>.Instance2.GetCurrentLevel();
                StarLevelUp progress = Singleton<LevelUpManager>.Instance2.FindLevelProgress(level);
                for (int count = progress.GetNextStarCount(false), i = 0; i < count; i++) {
                    StarImages[i].sprite = FilledStarSprite;
                }
                LevelNameText.text = LocalizationManager.GetTextByTag(level.name_tag, false);
            } else {
                LevelNameText.text = Singleton<LevelUpManager>.Instance2.Profile.GetRaidDiffLabel(false);
                RewardPanel.SetActive(false);
            }
        }

        /// <summary>
        /// The events are static and outlive this component, so each removal here must mirror a
        /// subscription in Start one for one.
        /// </summary>
        private void OnDestroy() {
            LevelController.LevelReady.RemoveListener(new UnityAction(DisableInteraction));
            LevelController.OnLevelEnded.RemoveListener(new UnityAction(DisableInteraction));
            LevelController.OnScoreChanged.RemoveListener(new UnityAction(UpdateScore));
            LevelController.OnBossSpawned.RemoveListener(new UnityAction(UpdateHealthBar));
            LevelController.OnStarsChanged.RemoveListener(new UnityAction(UpdateLevel));
            LevelController.OnUpgradeLevelChanged.RemoveListener(new UnityAction<int>(OnItemUpgraded));
            LevelController.OnHeroDied.RemoveListener(new UnityAction(OnHeroDied));
            LevelController.OnRunaUsed.RemoveListener(new UnityAction(UpdateProgress));
            LevelController.KillCountChanged.RemoveListener(new UnityAction(UpdateGold));
            LevelController.OnBattleStarted.RemoveListener(new UnityAction(OnBattleStarted));
            LevelController.OnWeaponSelected.RemoveListener(new UnityAction<WeaponAsset>(OnWeaponSelected));
            LevelController.OnWaveStarted.RemoveListener(new UnityAction(OnWaveStarted));
            LevelController.OnHeroLeveled.RemoveListener(new UnityAction(OnHeroLeveled));
            LevelController.OnComboHit.RemoveListener(new UnityAction(OnComboHit));
            LevelController.OnTimeScaleChanged.RemoveListener(new UnityAction<float>(OnTimeScaleChanged));
            LevelController.OnComboBroken.RemoveListener(new UnityAction(OnComboBroken));
            LevelController.OnComboCompleted.RemoveListener(new UnityAction(OnComboCompleted));
            DCharacterController<HeroesAsset, HeroMechanic>.AmmoRatioChanged.RemoveListener(new UnityAction<float>(OnAmmoRatioChanged));
            CharacterMechanic<HeroesAsset>.OnMaskWeaponAdded.RemoveListener(new UnityAction(OnMaskWeaponAdded));
            CharacterMechanic<HeroesAsset>.OnMaskWeaponRemoved.RemoveListener(new UnityAction(OnMaskWeaponRemoved));
        }

        /// <summary>
        /// Closes the skill shop panel after opening the skill update GUI; UpdateGold can reopen it
        /// on a later kill-count change.
        /// </summary>
        public void SkillShopButton() {
            Singleton<LevelGUIController>.Instance2.SkillUpdateGUI();
            SkillShopPanel.SetActive(false);
        }

        public void ExitButton() {
            Singleton<LevelGUIController>.Instance2.CreatPauseLevelGameGUI();
        }

        /// <summary>
        /// Repeated taps before the next OnWaveStarted return early, so ScheduleNextWave and the
        /// trumpet sound run once per shown button.
        /// </summary>
        public void NextWaveBtn() {
            if (clicked) {
                return;
            }
            Singleton<LevelController>.Instance2.ScheduleNextWave();
            NextWaveAnimator.SetTrigger("Touch");
            clicked = true;
            Singleton<PlayerController>.Instance2.PlaySound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameTrumpet, false);
        }

        /// <summary>
        /// Hides only the panel that was tapped before opening the shop for that side; the next
        /// score or level update recomputes both panels.
        /// </summary>
        public void WeaponShopButton(bool isRight) {
            if (isRight) {
                RightWeaponPanel.SetActive(false);
            } else {
                LeftWeaponPanel.SetActive(false);
            }
            Singleton<LevelGUIController>.Instance2.CreatWeaponShopGUI(isRight);
        }

        /// <summary>
        /// Only acts when the level is not running, and resets star images to empty for indices
        /// below Energy, skipping indices past StarImages.Count and stars that are already empty so
        /// their animation does not replay.
        /// </summary>
        public void UpdateStars() {
            if (!Singleton<LevelController>.Instance2.IsLevelRunning) {
                for (int i = 0; i < Singleton<LevelController>.Instance2.Energy; i++) {
                    if (i < StarImages.Count && StarImages[i].sprite != EmptyStarSprite) {
                        StarImages[i].sprite = EmptyStarSprite;
                        StarAnimators[i].SetTrigger("Update");
                    }
                }
            }
        }

        /// <summary>
        /// Needs a CanvasGroup on this same GameObject; nothing here turns interaction back on.
        /// </summary>
        private void DisableInteraction() {
            GetComponent<CanvasGroup>().interactable = false;
        }

        /// <summary>
        /// Shows LevelController.Health, then rechecks the weapon panels because their condition
        /// compares Health with weapon prices.
        /// </summary>
        private void UpdateScore() {
            ScoreText.text = Singleton<LevelController>.Instance2.Health.ToString();
            ComboAnimator.SetTrigger("Update");
            UpdateWeaponShopButtons();
        }

        private void UpdateHealthBar() {
            // The percent is scaled to 0..1 for the image fill, e.g. 40 gives 0.4.
            HealthBarImage.fillAmount = Singleton<LevelController>.Instance2.GetLevelProgressPercent() / 100f;
        }

        /// <summary>
        /// Shows CurrentState and rechecks the weapon panels, whose condition also compares
        /// CurrentState with each weapon's level.
        /// </summary>
        private void UpdateLevel() {
            LevelText.text = Singleton<LevelController>.Instance2.CurrentState.ToString();
            LevelAnimator.SetTrigger("Update");
            UpdateWeaponShopButtons();
        }

        private void OnItemUpgraded(int index) {
            UpdateItemButton(index);
        }

        /// <summary>
        /// Index 0 gets SelectedItem2 and index 1 gets SelectedItem; any other index is ignored.
        /// </summary>
        private void UpdateItemButton(int index) {
            if (index == 0) {
                PrimaryItemButton.AssignItemAndRefresh(Singleton<LevelController>.Instance2.SelectedItem2);
            } else if (index == 1) {
                SecondaryItemButton.AssignItemAndRefresh(Singleton<LevelController>.Instance2.SelectedItem);
            }
        }

        private void OnHeroDied() {
            UpdateStars();
        }

        /// <summary>
        /// Image clamps fillAmount to 0..1, so the marker stays between 0 and 580 on x; a clear
        /// percent of 50 gives fill 0.5 and x 290, and 150 gives fill 1 and x 580.
        /// </summary>
        private void UpdateProgress() {
            ProgressBarImage.fillAmount = Singleton<LevelController>.Instance2.GetClearPercent() / 100f;
            ProgressMarker.anchoredPosition = new Vector2(580f * ProgressBarImage.fillAmount, 0f);
            ProgressAnimator.SetTrigger("Update");
        }

        /// <summary>
        /// The label shows PendingLevel, which also serves as the currency compared with skill
        /// prices below.
        /// </summary>
        private void UpdateGold() {
            GoldText.text = Singleton<LevelController>.Instance2.PendingLevel.ToString();
            // Once the panel is open this returns early, so the open animation is not retriggered
            // on every kill.
            if (SkillShopPanel.activeSelf) {
                return;
            }
            // Primary is offered whenever a next skill exists; secondary and ultra also need their
            // slot unlocked in the catalog.
            List<SkillAsset> skills = new List<SkillAsset>();
            SkillAsset primary = Singleton<LevelController>.Instance2.GetNextSkill(SkillSlot.Primary);
            if (primary != null) {
                skills.Add(primary);
            }
            SkillAsset secondary = Singleton<LevelController>.Instance2.GetNextSkill(SkillSlot.Secondary);
            if (secondary != null && Singleton<LevelUpManager>.Instance2.Catalog.IsSlotUnlocked(SkillSlot.Secondary)) {
                skills.Add(secondary);
            }
            SkillAsset ultra = Singleton<LevelController>.Instance2.GetNextSkill(SkillSlot.Ultra);
            if (ultra != null && Singleton<LevelUpManager>.Instance2.Catalog.IsSlotUnlocked(SkillSlot.Ultra)) {
                skills.Add(ultra);
            }
            // The panel opens if any listed skill is affordable, e.g. with PendingLevel 30 and
            // prices 50 and 25 the second skill opens it.
            foreach (SkillAsset skill in skills) {
                if (Singleton<LevelController>.Instance2.PendingLevel >= skill.price) {
                    SkillShopPanel.SetActive(true);
                    ItemAnimator.SetTrigger("Update");
                    break;
                }
            }
        }

        private void OnBattleStarted() {
            UpdateSkillButtons();
        }

        private void UpdateSkillButtons() {
            PrimarySkillButton.RefreshSkillNextGrade();
            SecondarySkillButton.RefreshSkillNextGrade();
            UltraSkillButton.RefreshSkillNextGrade();
        }

        /// <summary>
        /// A weapon with no level-up record clears both stat texts.
        /// </summary>
        private void OnWeaponSelected(WeaponAsset weapon) {
            WeaponLevelUp progress = Singleton<LevelUpManager>.Instance2.FindWeapon(weapon);
            if (progress == null) {
                WeaponRangeText.text = string.Empty;
                WeaponDamageText.text = string.Empty;
                return;
            }
            Debug.Log("OnCahnge Weapon " + progress.CurrentGrade);
            // Shields write to the range text and other weapons to the damage text, leaving the
            // other text unchanged; the grade is shown one-based, so CurrentGrade 0 displays 1.
            if (weapon.type == WeaponType.Shield) {
                int grade = progress.CurrentGrade + 1;
                WeaponRangeText.text = grade.ToString();
            } else {
                int grade = progress.CurrentGrade + 1;
                WeaponDamageText.text = grade.ToString();
            }
        }

        /// <summary>
        /// The button is offered only when the level is not running and another wave exists; this
        /// also re-arms NextWaveBtn.
        /// </summary>
        private void OnWaveStarted() {
            if (Singleton<LevelController>.Instance2.IsLevelRunning) {
                return;
            }
            if (Singleton<LevelController>.Instance2.HasNextWave()) {
                NextWaveObject.SetActive(true);
                clicked = false;
                NextWaveObject.GetComponent<Button>().interactable = true;
            }
        }

        /// <summary>
        /// Hiding is delayed so the Delete animation can play.
        /// </summary>
        private void OnHeroLeveled() {
            StartCoroutine(HideNextWaveButton());
        }

        private void OnComboHit() {
            if (!WaveCountAnimator.gameObject.activeSelf) {
                WaveCountAnimator.gameObject.SetActive(true);
            }
            // The shown multiplier is one above ComboCount, e.g. ComboCount 2 shows x3.
            WaveCountText.text = "x" + (Singleton<LevelController>.Instance2.ComboCount + 1).ToString();
        }

        private void OnTimeScaleChanged(float t) {
            // Mathf.Lerp clamps t to 0..1, so t 0 gives alpha 1, t 0.25 gives 0.75, and t 1 or
            // more gives 0.
            FadeGroup.alpha = Mathf.Lerp(1f, 0f, t);
        }

        private void OnComboBroken() {
            WaveCountAnimator.gameObject.SetActive(false);
        }

        private void OnComboCompleted() {
            WaveCountAnimator.SetTrigger("Update");
        }

        private void OnAmmoRatioChanged(float ratio) {
            DurabilityBar.UpdateImage(ratio);
        }

        /// <summary>
        /// Continue and shield buttons are hidden while a mask weapon is held.
        /// </summary>
        private void OnMaskWeaponAdded() {
            ContinueButton.gameObject.SetActive(false);
            ShieldButton.gameObject.SetActive(false);
        }

        /// <summary>
        /// Continue is restored without checking the level0 trigger used in Start; shield returns
        /// only if the weapon tree has a shield.
        /// </summary>
        private void OnMaskWeaponRemoved() {
            ContinueButton.gameObject.SetActive(true);
            if (Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree().shield) {
                ShieldButton.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// A panel is shown when at least one weapon in its list has price at most Health and level
        /// at most CurrentState; the left panel uses WeaponsInLevel and the right uses
        /// SelectedWeapons.
        /// </summary>
        private void UpdateWeaponShopButtons() {
            bool available = false;
            foreach (WeaponAsset weapon in Singleton<LevelController>.Instance2.WeaponsInLevel) {
                if (Singleton<LevelController>.Instance2.Health >= weapon.price && Singleton<LevelController>.Instance2.CurrentState >= weapon.level) {
                    available = true;
                    break;
                }
            }
            LeftWeaponPanel.SetActive(available);
            if (available) {
                ShopOpenedEvent.Invoke();
            }
            // Reset so the right panel's result does not inherit the left panel's.
            available = false;
            foreach (WeaponAsset weapon in Singleton<LevelController>.Instance2.SelectedWeapons) {
                if (Singleton<LevelController>.Instance2.Health >= weapon.price && Singleton<LevelController>.Instance2.CurrentState >= weapon.level) {
                    available = true;
                    break;
                }
            }
            RightWeaponPanel.SetActive(available);
            if (available) {
                ShopOpenedEvent.Invoke();
            }
        }

        /// <summary>
        /// The button stops taking input at once, but stays visible for 1.5 seconds of scaled time,
        /// so it lingers while Time.timeScale is 0.
        /// </summary>
        private IEnumerator HideNextWaveButton() {
            NextWaveObject.GetComponent<Button>().interactable = false;
            if (NextWaveObject.activeSelf) {
                NextWaveAnimator.SetTrigger("Delete");
            }
            yield return new WaitForSeconds(1.5f);
            NextWaveObject.SetActive(false);
        }

        /// <summary>
        /// Yielding null defers UpdateScore by one frame.
        /// </summary>
        private IEnumerator DelayedScoreUpdate() {
            yield return null;
            UpdateScore();
        }
    }
}
