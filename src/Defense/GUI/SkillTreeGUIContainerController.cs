/*
 * Runs a scrolling picker of skill trees for one skill slot. Selecting a tree looks up its
 * level-up controller and shows the upgrade panel when that controller is flagged new. Each
 * selection update fills the name, icon and description. Confirming stores the selected tree's id
 * for the slot last given to SetAssetSlot. On destroy, the last controller found has its new flag
 * cleared.
 */
using Defense.Core.Assets;
using UnityEngine;

namespace Defense.GUI
{

    public class SkillTreeGUIContainerController : BaseScrollContainer<SkillTreesAsset>
    {

        public GameObject UpgradePanel;

        [Header("Node")]
        public UnityEngine.UI.Text NodeNameText;
        public UnityEngine.UI.Image NodeIcon;

        [Header("Info")]
        public UnityEngine.UI.Text InfoText;

        private SkillSlot skillSlot;
        private Defense.LevelUp.SkillTreesLevelUpObject skillController;

        internal override void SetSelected(SkillTreesAsset asset)
        {
            base.SetSelected(asset);

            skillController = Telravo.Singleton<Defense.LevelUp.LevelUpManager>.Instance2.FindSkillTree(asset);

            // When no controller is found, the upgrade panel keeps its earlier active state.
            if (skillController == null)
                return;

            UpgradePanel.SetActive(skillController.AsNew);

        }

        protected override void OnSelectionUpdated()
        {

            base.OnSelectionUpdated();
            // The icon comes from the tree's first skill, so an empty skills list fails here.
            SkillAsset skilAsset = Selected.skills[0];

            NodeNameText.text = Telravo.LocalizationManager.GetTextByTag(Selected.name_tag, false);
            NodeIcon.sprite = skilAsset.icon300.Value;
            InfoText.text = Telravo.LocalizationManager.GetTextByTag(Selected.description_tag, false);

        }

        public override void SelectButton()
        {
            base.SelectButton();

            // The slot is whatever SetAssetSlot or one of its two aliases last stored.
            Telravo.Singleton<AssetDataBaseManager>.Instance2.SetSkillTreeId(skillSlot, Selected);

        }

        /// <summary>
        /// Sets the skill slot.
        /// </summary>
        /// <param name="slot">Skill slot.</param>
        internal void SetAssetSlot(SkillSlot slot)
        {
            skillSlot = slot;
        }

        internal void SetAssetSlotAlt(SkillSlot slot) { SetAssetSlot(slot); }
        internal void SetAssetSlotOwner(SkillSlot slot) { SetAssetSlot(slot); }

        private void OnDestroy()
        {
            // Only the controller from the most recent SetSelected is cleared.
            if (skillController != null)
                skillController.ClearNewIfSet();
        }
    }
}
