/*
 * Drives one entry of a scrolling weapon-tree list. SetSelected looks up the asset's level-up
 * record and shows a new badge, or, when the record is not new, badges for any new or affordable
 * level among its filtered weapons, then wires the action button. The button stores the selected
 * id in PlayerPrefs before loading another scene, and OnDestroy calls ClearNewIfSet on the record
 * looked up last.
 */
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    public class WeaponTreesContainerController : BaseScrollContainer<WeaponTreeAsset>
    {
        public GameObject NewBadge;
        public GameObject UpgradeAvailableBadge;
        public GameObject UnlockableBadge;
        public GameObject NodeObject;
        [Header("Node")]
        public Image      IconImage;
        public Text       NameLabel;
        public Image      SelectionHighlight;
        public Button     ActionButton;
        [Header("Info")]
        public Text       DescriptionLabel;

        WeaponTreeLevelUp Unitlevel;

        internal override void SetSelected(WeaponTreeAsset asset)
        {
            base.SetSelected(asset);

            UpgradeAvailableBadge.SetActive(false);
            UnlockableBadge.SetActive(false);

            Unitlevel = LevelUpManager.Instance2.FindWeaponTree(asset);

            // With no record the method returns before the node names and button listener are set,
            // so both upgrade badges stay off and NewBadge keeps its earlier state.
            if (Unitlevel == null)
            {
                return;
            }

            NewBadge.SetActive(Unitlevel.AsNew);

            if (!Unitlevel.AsNew)
            {
                // Both filter results, false then true, go into one list so each badge check scans
                // every level once.
                var allLevels = LevelUpManager.Instance2.FilterWeapons(asset, false);

                allLevels.AddRange(LevelUpManager.Instance2.FilterWeapons(asset, true));

                // Each loop stops at the first match, because one qualifying level is enough to
                // show its badge.
                foreach (var item in allLevels)
                {
                    if (item.AsNew)
                    {
                        UpgradeAvailableBadge.SetActive(true);
                        break;
                    }
                }

                foreach (var item in allLevels)
                {
                    if (item.IsCurrentUpgradeAffordable())
                    {
                        UnlockableBadge.SetActive(true);
                        break;
                    }
                }
            }

            NodeObject.name   = asset.id;
            ActionButton.name = asset.id + "_Update";
            ActionButton.onClick.AddListener(RequestUpdateUrl);
        }

        private void RequestUpdateUrl()
        {
            // Save writes the preference immediately, so the id is already stored when the scene
            // load starts.
            PlayerPrefs.SetString("UpdateWeaponTree", Selected.id);
            PlayerPrefs.Save();
            Loader.Instance2.LoadSceneNotAsync(GameConfig.Weapon2SceneName, true);
        }

        #region overrides
        protected override void OnSelectionUpdated()
        {
            IconImage.sprite = Selected.icon250.Value;
            IconImage.SetNativeSize();

            NameLabel.text = LocalizationManager.GetTextByTag(Selected.name_tag, false);

            var text = LocalizationManager.GetTextByTag(Selected.description_tag, false);

            DescriptionLabel.text = PathTemplate.FormatTemplate(text, Selected, 0);

            // The highlight shows only when this entry's asset is the one the database returns as
            // the current weapon tree.
            SelectionHighlight.enabled = Selected == AssetDataBaseManager.Instance2.GetWeaponTree();
        }

        public override void SelectButton()
        {
            base.SelectButton();
            AssetDataBaseManager.Instance2.SelectWeaponTree(Selected);
        }

        private void OnDestroy()
        {
            if (Unitlevel != null)
                Unitlevel.ClearNewIfSet();
        }
        #endregion
    }
}
