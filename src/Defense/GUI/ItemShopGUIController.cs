/*
 * Lists every item as a container, lets the player pick one, and equips the pick into the item
 * slot whose index was stored in PlayerPrefs. Awake wires the buttons and reads the slot index,
 * and Start builds the containers and subscribes to the static ItemSelected event. One frame later
 * Start raises that event with the current selection so the info panel is filled. Each selection
 * flows through OnItemSelected into RefreshItemInfo, which sets the texts, the action button and
 * the locked panel. Equipping and closing both load the hero scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Telravo;
using Defense.Core.Assets;
using Defense.LevelUp;

namespace Defense.GUI
{
    /// <summary>
    ///     ItemShop GUI Controller
    /// </summary>
    public class ItemShopGUIController : DefenseDialogWindowsController
    {
        #region Fields
        public GameObject LockedPanel;
        public ItemContainerGUIController ItemContainerPrefab;
        public Transform ContainerParent;
        public Text NameText;
        public Text DescriptionText;
        public Button ActionButton;
        public GameObject LevelUpIndicator;
        /// <summary>
        /// Slot being edited; GetEquippedItem handles only 0 and 1 and throws for any other value.
        /// </summary>
        private int _presetIndex;
        [Header("Header")]
        public Button ExitButton;
        /// <summary>
        /// Backing field for SelectedItem; stays null until an item is selected or SelectedItem is
        /// first read.
        /// </summary>
        private ItemAsset current;
        #endregion

        #region Unity methods
        void Awake()
        {
            ExitButton.onClick.AddListener(this.CloseButton);
            // GetInt returns 0 when the key is absent, so the first slot is the default.
            this._presetIndex = PlayerPrefs.GetInt("HeroGUIItemSlot");
            ActionButton.onClick.AddListener(this.EquipSelectedItem);
        }

        public override void Start()
        {
            List<ItemAsset> items;
            items = AssetDataBaseManager.Instance2.AllItems;
            items.ForEach((ItemAsset item) => {
                ItemContainerGUIController _itemContainer = UnityEngine.Object.Instantiate<ItemContainerGUIController>(ItemContainerPrefab);
                _itemContainer.transform.SetParent(ContainerParent, false);
                _itemContainer.ApplyItemAsNew(item);
                _itemContainer.HideSelectedFrame();
            }
            );
            base.Start();
            // The event is static and shared by all containers, so OnDestroy must remove this
            // listener or a destroyed window would keep receiving selections.
            ItemContainerGUIController.ItemSelected.AddListener(this.OnItemSelected);
            // Raising the event rather than calling OnItemSelected directly reaches every listener
            // of ItemSelected, not just this window.
            StartCoroutine(SelectItemNextFrame());
            PlayerController.Instance2.PlayAudioAsset(AssetDataBaseManager.Instance2.GetGamesAsset2().windowsOpen, false);
            LevelUpIndicator.SetActive(LevelUpManager.Instance2.CanShowRewardedAd());
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            ItemContainerGUIController.ItemSelected.RemoveListener(this.OnItemSelected);
        }
        #endregion

        #region implemented members of DefenseDialogWindowsController
        public override void CloseButton()
        {
            Loader.Instance2.LoadSceneAsync(GameConfig.HeroSceneName, true);
        }
        #endregion

        #region Private methods
        void EquipSelectedItem()
        {
            // Equips by item id into the stored slot, then returns to the hero scene through
            // CloseButton.
            LevelUpManager.Instance2.Catalog.EquipItemInSlot(SelectedItem.id, _presetIndex);
            CloseButton();
        }

        void OnItemSelected(ItemAsset item)
        {
            SelectedItem = item;
            RefreshItemInfo();
        }

        void RefreshItemInfo()
        {
            // Without a progress record for the item, the panel keeps its previous contents.
            ItemLevelUp _upgradePreset = LevelUpManager.Instance2.FindItemProgress(SelectedItem);
            if (_upgradePreset == null)
            {
                return;
            }

            // Setting up text for upgrade button
            if (_upgradePreset.GetCountOrOne2() != 0)
            {
                NameText.text = Telravo.LocalizationManager.GetTextByTag(SelectedItem.name_tag, false);
                string _description = Telravo.LocalizationManager.GetTextByTag(SelectedItem.description_tag, false);
                DescriptionText.text = Telravo.PathTemplate.FormatTemplate<ItemAsset>(_description, SelectedItem, 0);
            }

            // Interactable setting 
            bool _interactable = true;
            // An item with a count of exactly 1 that already sits in the other slot cannot also go
            // into this one. For example, in slot 0 with SecondItem equal to the linked asset, the
            // button is disabled.
            if (_upgradePreset.GetCountOrOne2() == 1 && _presetIndex == 0 && AssetDataBaseManager.Instance2.SecondItem == _upgradePreset.GetLinkedAsset())
            {
                _interactable = false;
            }
            else if (_upgradePreset.GetCountOrOne2() == 1 && _presetIndex == 1 && AssetDataBaseManager.Instance2.FirstItem2 == _upgradePreset.GetLinkedAsset())
            {
                _interactable = false;
            }

            // A count of zero or less hides the button entirely; otherwise it is shown and may
            // still be disabled.
            ActionButton.gameObject.SetActive(_upgradePreset.GetCountOrOne2() > 0);
            ActionButton.interactable = _interactable;

            // The locked panel marks the item already equipped in this slot, unless its count is
            // zero.
            LockedPanel.SetActive(SelectedItem == GetEquippedItem() && _upgradePreset.GetCountOrOne2() != 0);
        }
        #endregion

        #region Coroutine methods
        IEnumerator SelectItemNextFrame()
        {
            yield return null;
            ItemContainerGUIController.ItemSelected.Invoke(SelectedItem);
        }
        #endregion

        #region Property Keyword
        private ItemAsset GetEquippedItem()
        {
            if (_presetIndex == 0)
            {
                return AssetDataBaseManager.Instance2.FirstItem2;
            }
            else if (_presetIndex == 1)
            {
                return AssetDataBaseManager.Instance2.SecondItem;
            }
            // This exception also surfaces from the SelectedItem getter while nothing has been
            // selected yet.
            throw new IndexOutOfRangeException();
        }

        private ItemAsset SelectedItem
        {
            get
            {
                // Falls back lazily to this slot's equipped item, so the first refresh shows the
                // current equipment.
                if (current == null)
                {
                    current = GetEquippedItem();
                }
                return current;
            }
            set
            {
                current = value;
            }
        }
        #endregion
    }
}
