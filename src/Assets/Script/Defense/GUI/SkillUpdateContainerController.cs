/*
 * Shows one skill-upgrade panel for the slot in SkillKey. At Start, a slot the catalog reports
 * unusable shows ReadyPanel and hides its icon, name, description and purchase button. A usable
 * slot is painted, then repainted on each kill-count change until destroyed. Repaint reads the
 * current and next skill from the level controller and the skill tree from the asset database.
 * UseButton passes the purchase on to the level controller.
 */
using Defense.Core.Assets;
using Defense.LevelGame;
using UnityEngine.UI;
using UnityEngine;

namespace Defense.GUI
{
    public class SkillUpdateContainerController : MonoBehaviour
    {
        public Image IconImage;                          // icon image
        public Text NameText;                            // name text
        public Text PriceText;                           // price text
        public Text DescriptionText;                     // description text
        public Button PurchaseButton;
        public SkillSlot SkillKey;                       // skill type
        public GameObject CostPanel;
        public GameObject ReadyPanel;

        /// <summary>
        /// True when the slot is unusable; set only in Start.
        /// </summary>
        private bool isLocked;

        public void Repaint()
        {
            SkillAsset skillAsset1 = Telravo.Singleton<LevelController>.Instance2.GetSlotSkill(SkillKey);
            IconImage.sprite = skillAsset1.icon300.Value;
            IconImage.SetNativeSize();
            DescriptionText.text = Telravo.LocalizationManager.GetTextByTag(skillAsset1.descript_tag, false);
            SkillAsset skillAsset2 = Telravo.Singleton<LevelController>.Instance2.GetNextSkill(SkillKey);
            // With no next skill the slot is at its last upgrade, so the purchase button is hidden
            // and CostPanel is shown.
            if (skillAsset2 == null)
            {
                skillAsset2 = Telravo.Singleton<LevelController>.Instance2.GetSlotSkill(SkillKey);
                PurchaseButton.gameObject.SetActive(false);
                CostPanel.SetActive(true);
            }
            else
            {
                PriceText.text = skillAsset2.price.ToString();
                // Enabled only when PendingLevel is at least the price: for example, a
                // PendingLevel of 5 with a price of 5 enables the button, but a price of 6
                // disables it.
                PurchaseButton.interactable = ObfuscatedInt.op_GreaterThanOrEqual3(Telravo.Singleton<LevelController>.Instance2.PendingLevel, skillAsset2.price);
            }
            SkillTreesAsset skillTreesAsset = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetSkillTreeByGame(SkillKey);
            NameText.text = Telravo.LocalizationManager.GetTextByTag(skillTreesAsset.name_tag, false);
        }

        public void Start()
        {
            // Read once, so a locked panel never subscribes and is never repainted.
            isLocked = !Telravo.Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Catalog.IsSkillSlotUsable(SkillKey);
            CostPanel.SetActive(false);
            ReadyPanel.SetActive(isLocked);
            if (isLocked)
            {
                IconImage.enabled = false;
                NameText.enabled = false;
                PurchaseButton.gameObject.SetActive(false);
                DescriptionText.enabled = false;
            }
            else
            {
                Repaint();
                // Repainting on each kill-count change keeps the button state current.
                LevelController.KillCountChanged.AddListener(OnKillCountChanged);
            }
        }

        public void UseButton()
        {
            Telravo.Singleton<LevelController>.Instance2.PurchaseSkill(SkillKey);
        }

        private void OnDestroy()
        {
            // Unhooks the handler so the event stops repainting a destroyed panel.
            LevelController.KillCountChanged.RemoveListener(OnKillCountChanged);
        }

        private void OnKillCountChanged()
        {
            Repaint();
        }
    }
}
