/*
 * Fills a mission dialog from a MissionAsset and wires its confirm button and reward sound. Four
 * setters (SetAsset, ApplyRewardAsset, ApplyAssetKeepWorld, ApplyLevelAsset) each pick one of
 * three avatar prefabs by asset.avatar, clone it under AvatarParent, and write the icon, localized
 * title, templated description and condition text. They differ only in the sprite getter,
 * localization call, template index, parenting flag and condition prefix. Each lifecycle override
 * or virtual method calls one base-class step, adds a ConfirmButton listener and plays a games
 * asset's rewardAudio. The remaining one-line methods forward to inherited panel operations.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Telravo;
using Defense.Core;
using Defense.GUI;
using Defense.Core.Assets;

namespace Defense.GUI
{
    public class MissionAvalible : DefenseDialogWindowsController
    {
        public Image MissionIcon;
        public Text TitleText;
        public Text DescriptionText;
        public Text ConditionText;
        public Button ConfirmButton;
        public Transform AvatarParent;
        /// <summary>
        /// The three avatar objects are used as templates: every setter clones one, and no method
        /// here destroys earlier clones under AvatarParent.
        /// </summary>
        public GameObject SecondAvatarObject;
        public GameObject FirstAvatarObject;
        public GameObject ThirdAvatarObject;

        public void ResetPanel()
        {
            BlockBackButtonAndDestroy();
        }
        public override void BindCloseHandler()
        {
            base.HidePanel();
            // AddListener appends, so each call of this method adds one more ClearOnShowAlt
            // subscription and a later click runs DrawPanel once per subscription.
            ConfirmButton.onClick.AddListener(ClearOnShowAlt);
            Singleton<PlayerController>.Instance2.PlaySound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().rewardAudio, false);
        }

        public virtual void OpenMissionDefault()
        {
            base.PauseOverrideOnOpen();
            ConfirmButton.onClick.AddListener(ClearOnShowAlt);
            Singleton<PlayerController>.Instance2.PlaySound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().rewardAudio, false);
        }

        public override void ClearOnPauseHook()
        {
            base.ReinitializePanel();
            ConfirmButton.onClick.AddListener(ClearOnShowAlt);
            // Unlike BindCloseHandler, this takes rewardAudio from GetGamesAsset2 and plays it
            // through PlaySoundAlt with the flag set to true.
            Singleton<PlayerController>.Instance2.PlaySoundAlt(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, true);
        }

        public void SetAsset(MissionAsset asset)
        {
            MissionIcon.sprite = asset.icon205.Value;
            GameObject missionAvatarPrefab = null;
            // If asset.avatar matches none of the three cases, missionAvatarPrefab stays null and
            // Object.Instantiate throws, after the icon is set but before any text is written.
            switch (asset.avatar)
            {
                case AvatarType.First: missionAvatarPrefab = FirstAvatarObject; break;
                case AvatarType.Second: missionAvatarPrefab = SecondAvatarObject; break;
                case AvatarType.Third: missionAvatarPrefab = ThirdAvatarObject; break;
            }
            GameObject gameObject = Object.Instantiate(missionAvatarPrefab);
            // Passing false makes the clone take its position from AvatarParent's local layout
            // instead of keeping its world placement.
            gameObject.transform.SetParent(AvatarParent, false);
            TitleText.text = LocalizationManager.GetTextByTag(asset.name_tag, false);
            string text = LocalizationManager.GetTextByTag(asset.description_tag, false);

            // Template index 0 is passed here; ApplyRewardAsset passes 1 for the same asset.
            DescriptionText.text = PathTemplate.FormatTemplate<MissionAsset>(text, asset, 0);
            // Shows progress starting from zero, so a condition.value of 5 yields "0/5".
            ConditionText.text = "0" + "/" + asset.condition.value.ToString();
        }

        public void ApplyRewardAsset(MissionAsset asset)
        {
            MissionIcon.sprite = asset.icon205.GetValueAlt();
            GameObject missionAvatarPrefab = null;
            switch (asset.avatar)
            {
                case AvatarType.First: missionAvatarPrefab = FirstAvatarObject; break;
                case AvatarType.Second: missionAvatarPrefab = SecondAvatarObject; break;
                case AvatarType.Third: missionAvatarPrefab = ThirdAvatarObject; break;
            }
            GameObject gameObject = Object.Instantiate(missionAvatarPrefab);
            gameObject.transform.SetParent(AvatarParent, false);
            TitleText.text = LocalizationManager.BuildComboKey(asset.name_tag, false);
            string text = LocalizationManager.BuildSkillIconKey(asset.description_tag, false);

            DescriptionText.text = PathTemplate.FormatTemplate<MissionAsset>(text, asset, 1);
            // The fixed prefix is joined to the value with no separator, so a value of 5 ends the
            // text with "5" right after the prefix.
            ConditionText.text = "Награда за миссию должна быть назначена" + asset.condition.value.ToString();
        }

        public void ApplyAssetKeepWorld(MissionAsset asset)
        {
            MissionIcon.sprite =  asset.icon205.GetValueSecondary();
            GameObject missionAvatarPrefab = null;
            switch (asset.avatar)
            {
                case AvatarType.First: missionAvatarPrefab = FirstAvatarObject; break;
                case AvatarType.Second: missionAvatarPrefab = SecondAvatarObject; break;
                case AvatarType.Third: missionAvatarPrefab = ThirdAvatarObject; break;
            }
            GameObject gameObject = Object.Instantiate(missionAvatarPrefab);
            // Unlike the other setters, true keeps the clone's world position when it is
            // reparented under AvatarParent.
            gameObject.transform.SetParent(AvatarParent, true);
            TitleText.text = LocalizationManager.BuildAssetKey(asset.name_tag, false);
            string text = LocalizationManager.BuildDelayInfoKey(asset.description_tag, false);

            DescriptionText.text = PathTemplate.FormatTemplate<MissionAsset>(text, asset, 0);
            // The value is appended directly to the fixed prefix, so a value of 3 gives the prefix
            // followed by "3".
            ConditionText.text =  "Bow_combo_1" + asset.condition.value.ToString();
        }

        public void playButton_OnClick()
        {
            CloseButton();
        }

        public void CommitAndNotify()
        {
            StartOpening();
        }

        public void DestroyOwnerNow()
        {
            ClearOnOpenHook();
        }

        public void ApplyLevelAsset(MissionAsset asset)
        {
            MissionIcon.sprite = asset.icon205.Value;
            GameObject missionAvatarPrefab = null;
            switch (asset.avatar)
            {
                case AvatarType.First: missionAvatarPrefab = FirstAvatarObject; break;
                case AvatarType.Second: missionAvatarPrefab = SecondAvatarObject; break;
                case AvatarType.Third: missionAvatarPrefab = ThirdAvatarObject; break;
            }
            GameObject gameObject = Object.Instantiate(missionAvatarPrefab);
            gameObject.transform.SetParent(AvatarParent, false);
            TitleText.text = LocalizationManager.GetTextByTag(asset.name_tag, false);
            // The title uses GetTextByTag, but the description is built with BuildTrinketAlertKey
            // and its flag set to true.
            string text = LocalizationManager.BuildTrinketAlertKey(asset.description_tag, true);

            DescriptionText.text = PathTemplate.FormatTemplate<MissionAsset>(text, asset, 0);
            // No space is inserted, so a condition.value of 3 gives "Level3".
            ConditionText.text = "Level" + asset.condition.value.ToString();
        }

        public override void BlockBackButtonOnShow()
        {
            base.ForwardConfirm();
            ConfirmButton.onClick.AddListener(ClearOnShowAlt);
            Singleton<PlayerController>.Instance2.PlaySound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().rewardAudio, false);
        }

        public virtual void PauseMission()
        {
            base.ReinitializePanel();
            ConfirmButton.onClick.AddListener(ClearOnShowAlt);
            // Same base step as ClearOnPauseHook, but the sound goes through PlaySoundSecondary
            // with the flag false.
            Singleton<PlayerController>.Instance2.PlaySoundSecondary(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, false);
        }


        public void ApplyAndNotify()
        {
            ResumeOnShow();
        }
        public void ClearOnDisableHook()
        {
            CollapsePanel();
        }

        public void ClearOnShowAlt()
        {
            DrawPanel();
        }

        public override void Start()
        {
            base.Start();

            // Start routes clicks to playButton_OnClick, which calls CloseButton; listeners added
            // later by other hooks run alongside it on the same click.
            ConfirmButton.onClick.AddListener(playButton_OnClick);
            Singleton<PlayerController>.Instance2.PlaySound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, false);
        }

        public override void LockPanel()
        {
            base.RegisterBackButtonOnShow();
            // Here a click goes to DestroyOwnerNow, which calls ClearOnOpenHook, rather than to
            // ClearOnShowAlt as in the other hooks.
            ConfirmButton.onClick.AddListener(DestroyOwnerNow);
            Singleton<PlayerController>.Instance2.PlaySoundAlt(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, true);
        }
    }
}
