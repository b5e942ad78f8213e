/*
 * Drives one inventory slot. An Apply method binds an ItemAsset, sets the icon, and looks up the
 * item's progress record from LevelUpManager; when a record exists, it also sets the new badge and
 * renames ItemObject. Every slot shares the static ItemSelected event, so raising it from one slot
 * makes each subscribed slot clear SelectedFrame and then, depending on its handler, toggle the
 * frame for the matching item. Start subscribes the default handler and refreshes the count label
 * on ItemLevelUp.ValueChanged, and OnDestroy removes those two subscriptions. If Apply runs after
 * Start, the count label stays unset until ValueChanged next fires.
 */
using UnityEngine;
using UnityEngine.UI;
using Telravo;
using Telravo.Serialized;
using Defense.Core.Assets;
using Defense.LevelUp;

namespace Defense.GUI
{
    public class ItemContainerGUIController : MonoBehaviour
    {
        public GameObject NewBadge;
        public Image IconImage;
        public Text InfoText;
        public GameObject SelectedFrame;
        public GameObject ItemObject;

        /// <summary>
        /// Static, so one event serves all slots and ItemADSContainerGUIController. A null argument
        /// means no item is selected.
        /// </summary>
        public static OneArgEvent<ItemAsset> ItemSelected = new OneArgEvent<ItemAsset>();
		
        /// <summary>
        /// Set by every Apply method before the progress lookup, so it holds the item even when no
        /// progress record was found.
        /// </summary>
        private ItemAsset item;
        /// <summary>
        /// Stays null when FindItemProgress finds no record. Only UpdateCountText and OnDestroy
        /// check for that; the other text updates read it directly and need a record to be bound.
        /// </summary>
        private ItemLevelUp levelUp;

        /// <summary>
        /// All the Raise methods and SelectButton send this slot's bound item; their bodies are
        /// identical.
        /// </summary>
        public void RaiseSelectedItem() {
            ItemSelected.Invoke(item);
        }
        public void RaiseItemEighth() {
            ItemSelected.Invoke(item);
        }
        /// <summary>
        /// Each Bind variant sets the label once, then subscribes a selection handler and a label
        /// refresh. These subscriptions are added alongside the ones from Start, not in place of
        /// them.
        /// </summary>
        public void BindWeaponInfoB() {
            UpdateWeaponText();
            ItemSelected.AddListener(OnItemSelectedHidden);
            ItemLevelUp.ValueChanged.AddListener(UpdateShieldListText);
        }
        public void SelectButton() {
            ItemSelected.Invoke(item);
        }
        public void BindWeaponInfoAlt() {
            UpdateWeaponText();
            ItemSelected.AddListener(OnItemSelectedAlt);
            ItemLevelUp.ValueChanged.AddListener(UpdateKeyText);
        }
        public void RaiseItemThird() {
            ItemSelected.Invoke(item);
        }
        public void RaiseItemNinth() {
            ItemSelected.Invoke(item);
        }
        public void RaiseItemFifth() {
            ItemSelected.Invoke(item);
        }
        public void BindWeaponInfo() {
            UpdateWeaponText();
            ItemSelected.AddListener(OnItemSelectedHidden);
            ItemLevelUp.ValueChanged.AddListener(UpdateKeysText);
        }
        public void RaiseCurrentItem() {
            ItemSelected.Invoke(item);
        }
        public void RaiseItemSixth() {
            ItemSelected.Invoke(item);
        }
        public void RaiseItemAgain() {
            ItemSelected.Invoke(item);
        }
        public void RaiseItemFourth() {
            ItemSelected.Invoke(item);
        }
        public void RaiseItemSeventh() {
            ItemSelected.Invoke(item);
        }
        public void BindCountInfo() {
            UpdateCountText();
            ItemSelected.AddListener(OnItemSelectedHidden);
            ItemLevelUp.ValueChanged.AddListener(UpdatePlusText);
        }
        public void BindShieldInfo() {
            UpdatePlusText();
            ItemSelected.AddListener(OnItemSelectedInverted);
            ItemLevelUp.ValueChanged.AddListener(UpdateShieldListText);
        }
        /// <summary>
        /// Same pattern as the default handler: every slot hides its frame and only the matching
        /// slot shows it again.
        /// </summary>
        private void OnItemSelectedAlt(ItemAsset selectedItem) {
            HideFrameM();
            if (selectedItem == item) {
                ShowFrame();
            }
        }
        /// <summary>
        /// Reversed highlight: every slot shows its frame and the matching slot hides it. The
        /// selected item is the only one left without a frame.
        /// </summary>
        private void OnItemSelectedInverted(ItemAsset selectedItem) {
            ShowFrameC();
            if (selectedItem == item) {
                HideFrameO();
            }
        }
        /// <summary>
        /// Both branches set the frame inactive, so this handler leaves SelectedFrame off on every
        /// slot, selected or not.
        /// </summary>
        private void OnItemSelectedHidden(ItemAsset selectedItem) {
            HideSelectedFrame();
            if (selectedItem == item) {
                HideFrameN();
            }
        }
        /// <summary>
        /// The Hide and Show helpers below only set SelectedFrame inactive or active, and variants
        /// with the same prefix behave the same.
        /// </summary>
        internal void HideSelectedFrame() {
            SelectedFrame.SetActive(false);
        }
        internal void ShowHighlight() {
            SelectedFrame.SetActive(true);
        }
        internal void HideFrameH() {
            SelectedFrame.SetActive(false);
        }
        /// <summary>
        /// Example: with slots A, B and C, raising B's item makes A and C hide their frames, while
        /// B hides and then shows its frame. Raising null hides the frame on every slot that has an
        /// item bound.
        /// </summary>
        private void OnItemSelected(ItemAsset selectedItem) {
            HideSelectedFrame();
            if (selectedItem == item) {
                ShowFrameD();
            }
        }
        private void UpdateShieldListText() {
            InfoText.text = "список щитов не должен быть пустым" + levelUp.CloneSnapshot().ToString();
        }
        private void UpdateWeaponText() {
            InfoText.text = "OnCahnge Weapon " + levelUp.GetCountOrOne5().ToString();
        }
        private void UpdateKeyText() {
            InfoText.text = "key" + levelUp.OnInitialize().ToString();
        }
        private void UpdateCountText() {
            // Start calls this before Apply may have run, and FindItemProgress can return null, so
            // an unbound slot keeps its current text.
            if (levelUp == null) {
                return;
            }
            // If GetCountOrOne2 returns 3, the label reads "x3".
            InfoText.text = "x" + levelUp.GetCountOrOne2().ToString();
        }
        private void UpdatePlusText() {
            InfoText.text = "+" + levelUp.OnDatabaseLost().ToString();
        }
        private void UpdateKeysText() {
            InfoText.text = "Ключи должны быть назначенны в игру" + levelUp.GetLocalJson().ToString();
        }
        /// <summary>
        /// Subscribes to events that outlive this object; OnDestroy removes exactly these two
        /// listeners.
        /// </summary>
        public void Start() {
            UpdateCountText();
            ItemSelected.AddListener(OnItemSelected);
            ItemLevelUp.ValueChanged.AddListener(UpdateCountText);
        }
        /// <summary>
        /// The Apply variants differ only in which sprite accessor, new-flag accessor and name
        /// source they use.
        /// </summary>
        internal void ApplyItemWithName(ItemAsset item) {
            this.item = item;
            IconImage.sprite = item.icon250.GetSprite();
            // Resizes the Image to the sprite's own pixel size, so the icon's layout follows the
            // sprite.
            IconImage.SetNativeSize();
            levelUp = Singleton<LevelUpManager>.Instance2.FindItemProgress(item);
            // Without a progress record the slot keeps its icon and can still be selected, but the
            // badge and ItemObject name are left as they were.
            if (levelUp == null) {
                return;
            }
            // The badge shows the record's new state at bind time; it does not refresh on
            // ValueChanged.
            NewBadge.SetActive(levelUp.GetNewState());
            ItemObject.name = ((Scriptable)item).ActionValidation30();
        }
        internal void HideFrameL() {
            SelectedFrame.SetActive(false);
        }
        internal void HideFrameP() {
            SelectedFrame.SetActive(false);
        }
        internal void HideBadgeFrame() {
            SelectedFrame.SetActive(false);
        }
        internal void HideFrameK() {
            SelectedFrame.SetActive(false);
        }
        internal void HideFrameF() {
            SelectedFrame.SetActive(false);
        }
        internal void HideFrameG() {
            SelectedFrame.SetActive(false);
        }
        internal void HideFrameJ() {
            SelectedFrame.SetActive(false);
        }
        internal void HideFrameN() {
            SelectedFrame.SetActive(false);
        }
        internal void HideFrameE() {
            SelectedFrame.SetActive(false);
        }
        internal void HideFrameC() {
            SelectedFrame.SetActive(false);
        }
        internal void HideFrameD() {
            SelectedFrame.SetActive(false);
        }
        internal void HideFrameM() {
            SelectedFrame.SetActive(false);
        }
        internal void ShowFrameE() {
            SelectedFrame.SetActive(true);
        }
        internal void HideFrame() {
            SelectedFrame.SetActive(false);
        }
        internal void ShowFrame() {
            SelectedFrame.SetActive(true);
        }
        internal void ShowFrameF() {
            SelectedFrame.SetActive(true);
        }
        internal void ShowBadgeFrame() {
            SelectedFrame.SetActive(true);
        }
        internal void ShowFrameC() {
            SelectedFrame.SetActive(true);
        }
        internal void ShowFrameG() {
            SelectedFrame.SetActive(true);
        }
        internal void ShowFrameH() {
            SelectedFrame.SetActive(true);
        }
        internal void ShowFrameI() {
            SelectedFrame.SetActive(true);
        }
        internal void ShowFrameD() {
            SelectedFrame.SetActive(true);
        }
        internal void HideFrameO() {
            SelectedFrame.SetActive(false);
        }
        internal void ShowSelectedFrame() {
            SelectedFrame.SetActive(true);
        }
        internal void HideFrameI() {
            SelectedFrame.SetActive(false);
        }
        internal void ApplyItemWithLevelInfo(ItemAsset item) {
            this.item = item;
            IconImage.sprite = item.icon250.GetSpriteAlt();
            IconImage.SetNativeSize();
            levelUp = Singleton<LevelUpManager>.Instance2.FindItemProgress(item);
            if (levelUp == null) {
                return;
            }
            NewBadge.SetActive(levelUp.GetNewFlag());
            ItemObject.name = ((Scriptable)item).ActionValidation06();
        }
        internal void ApplyItemAsNewAlt(ItemAsset item) {
            this.item = item;
            IconImage.sprite = item.icon250.GetSpriteAlt();
            IconImage.SetNativeSize();
            levelUp = Singleton<LevelUpManager>.Instance2.FindItemProgress(item);
            if (levelUp == null) {
                return;
            }
            NewBadge.SetActive(levelUp.AsNew);
            // This variant and ApplyItemAsNew name the object after the item id and read the AsNew
            // property.
            ItemObject.name = item.id;
        }
        internal void ApplyItemAsNew(ItemAsset item) {
            this.item = item;
            IconImage.sprite = item.icon250.Value;
            IconImage.SetNativeSize();
            levelUp = Singleton<LevelUpManager>.Instance2.FindItemProgress(item);
            if (levelUp == null) {
                return;
            }
            NewBadge.SetActive(levelUp.AsNew);
            ItemObject.name = item.id;
        }
        internal void ApplyItemByKey(ItemAsset item) {
            this.item = item;
            IconImage.sprite = item.icon250.Value;
            IconImage.SetNativeSize();
            levelUp = Singleton<LevelUpManager>.Instance2.FindItemProgress(item);
            if (levelUp == null) {
                return;
            }
            NewBadge.SetActive(levelUp.GetNewState());
            ItemObject.name = ((Scriptable)item).ActionValidation02();
        }
        internal void ApplyItemByShield(ItemAsset item) {
            this.item = item;
            IconImage.sprite = item.icon250.GetSpriteB();
            IconImage.SetNativeSize();
            levelUp = Singleton<LevelUpManager>.Instance2.FindItemProgress(item);
            if (levelUp == null) {
                return;
            }
            NewBadge.SetActive(levelUp.GetNewFlag());
            ItemObject.name = item.GetItemKey();
        }
        /// <summary>
        /// Unsubscribing matters because ItemSelected is static and would keep calling this slot's
        /// handler after the slot is destroyed.
        /// </summary>
        private void OnDestroy() {
            ItemSelected.RemoveListener(OnItemSelected);
            ItemLevelUp.ValueChanged.RemoveListener(UpdateCountText);
            // Calls ClearNewIfSet only when a progress record was bound.
            if (levelUp != null) {
                levelUp.ClearNewIfSet();
            }
        }
    }
}
