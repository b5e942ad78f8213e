/*
 * Builds an amulet picker for one hero amulet slot: the slot index comes from PlayerPrefs in
 * Awake, Start fills the scroll content with a view per available boost and a lock placeholder per
 * inactive boost, then subscribes to the static AmuletContainerGUIController.AmuletSelected event.
 * A coroutine raises that event one frame later for the slot's current amulet, so the detail panel
 * is filled through the same OnAmuletSelected path a user click takes. OnAmuletSelected caches the
 * amulet and its level-up progress in fields that the upgrade, diamond and buy-card handlers read
 * afterwards, so those buttons rely on a selection having happened first. Choosing an amulet
 * writes it into the slot and returns to the hero scene.
 */
namespace Defense.GUI
{
    using Telravo;
    using LevelUp;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class AmuletShopGUIController : DefenseDialogWindowsController
    {
        [Header("Header")]
        public UnityEngine.UI.Button BackButton;
        /// <summary>
        /// Slot being edited; set in Awake before Start runs, so the lazy CurrentAmulet lookup and
        /// the deferred selection both see it.
        /// </summary>
        private int amuletSlotIndex;
        private Defense.Core.Assets.AmuletAsset currentAmulet;
        public DiamondButton DiamondPurchaseButton;
        public GameObject OwnedMarker;
        public AmuletContainerGUIController AmuletItemPrefab;
        public LockAssetContainer LockItemPrefab;
        public Transform ContentParent;
        private Defense.LevelUp.AmuletLevelUp amuletLevelUp;
        public UnityEngine.UI.Text AmuletNameText;
        public UnityEngine.UI.Text AmuletDescriptionText;
        /// <summary>
        /// Amulets from the catalog list; only used to toggle OwnedMarker and block the upgrade
        /// button for amulets in it.
        /// </summary>
        private System.Collections.Generic.List<Defense.Core.Assets.AmuletAsset> ownedAmulets;
        public UnityEngine.UI.Button UpgradeButton;
        public UnityEngine.UI.Button BuyCardButton;

        private Defense.Core.Assets.AmuletAsset CurrentAmulet
        {
            get
            {
                // Lazily falls back to whatever amulet the database holds for the slot, so the
                // first deferred selection shows the slot's existing amulet.
                if (this.currentAmulet == null)
                {
                    this.currentAmulet = Singleton<AssetDataBaseManager>.Instance2.GetAmulet(this.amuletSlotIndex);
                }
                return this.currentAmulet;
            }
            set
            {
                this.currentAmulet = value;
            }
        }

        private void Awake()
        {
            this.BackButton.onClick.AddListener(new UnityAction(this.CloseButton));
            // GetInt yields 0 when the key is absent, so the first slot is edited by default.
            this.amuletSlotIndex = PlayerPrefs.GetInt("HeroGUIAmuletIndex");
            this.UpgradeButton.onClick.AddListener(new UnityAction(this.OnUpgradeButtonClicked));
            this.BuyCardButton.onClick.AddListener(new UnityAction(this.OnBuyCardClicked));
        }

        public override void Start()
        {
            System.Collections.Generic.List<Defense.LevelUp.AmuletLevelUp> source = Singleton<Defense.LevelUp.LevelUpManager>.Instance2.GetBoostsFromCatalog();
            this.ownedAmulets = source.ConvertAll<Defense.Core.Assets.AmuletAsset>(new Converter<Defense.LevelUp.AmuletLevelUp, Defense.Core.Assets.AmuletAsset>(AmuletShopGUIController.ToAmuletAsset));
            System.Collections.Generic.List<Defense.LevelUp.AmuletLevelUp> c = Singleton<Defense.LevelUp.LevelUpManager>.Instance2.GetAvailableBoosts();
            System.Collections.Generic.List<Defense.Core.Assets.AmuletAsset> list = c.ConvertAll<Defense.Core.Assets.AmuletAsset>(new Converter<Defense.LevelUp.AmuletLevelUp, Defense.Core.Assets.AmuletAsset>(AmuletShopGUIController.ToAmuletAsset));
            list.ForEach(new Action<Defense.Core.Assets.AmuletAsset>(this.AddAmuletItem));
            // Locked entries are appended after the available ones, so placeholders always sit at
            // the end of the list.
            Singleton<Defense.LevelUp.LevelUpManager>.Instance2.GetInactiveBoosts().ForEach(new Action<Defense.LevelUp.AmuletLevelUp>(this.AddLockedItem));
            base.Start();
            // Subscribing after the items exist and deferring the initial selection lets every
            // item view finish its own setup before the event fires.
            AmuletContainerGUIController.AmuletSelected.AddListener(new UnityAction<Defense.Core.Assets.AmuletAsset>(this.OnAmuletSelected));
            base.StartCoroutine(this.SelectCurrentAmulet());
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }

        public override void CloseButton()
        {
            Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.HeroSceneName, true);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // AmuletSelected is static and outlives this window; a new delegate for the same
            // instance method compares equal, so this detaches the listener added in Start and
            // keeps the destroyed controller from being called.
            AmuletContainerGUIController.AmuletSelected.RemoveListener(new UnityAction<Defense.Core.Assets.AmuletAsset>(this.OnAmuletSelected));
        }

        private static Defense.Core.Assets.AmuletAsset ToAmuletAsset(Defense.LevelUp.AmuletLevelUp levelUp)
        {
            // The as cast yields null when the linked asset is not an AmuletAsset.
            return levelUp.GetLinkedAsset() as Defense.Core.Assets.AmuletAsset;
        }

        private void AddAmuletItem(Defense.Core.Assets.AmuletAsset amulet)
        {
            AmuletContainerGUIController componentInstance = UnityEngine.Object.Instantiate<AmuletContainerGUIController>(this.AmuletItemPrefab);
            componentInstance.transform.SetParent(this.ContentParent, false);
            componentInstance.BindLevelUpView(amulet);
            // Items start collapsed; only the detail panel of this controller shows the selected
            // amulet.
            componentInstance.HideDetails();
        }

        private void AddLockedItem(Defense.LevelUp.AmuletLevelUp levelUp)
        {
            UnityEngine.Object.Instantiate<LockAssetContainer>(this.LockItemPrefab).transform.SetParent(this.ContentParent, false);
        }

        private void OnAmuletSelected(Defense.Core.Assets.AmuletAsset amulet)
        {
            this.CurrentAmulet = amulet;
            this.amuletLevelUp = Singleton<Defense.LevelUp.LevelUpManager>.Instance2.FindAmuletProgress(this.CurrentAmulet);
            // True while at least one progress slot is still incomplete.
            bool flag = this.amuletLevelUp.CountIncomplete() > 0;
            this.AmuletNameText.text = LocalizationManager.GetTextByTag(this.CurrentAmulet.name_tag, false);
            string content = LocalizationManager.GetTextByTag(this.CurrentAmulet.description_tag, false);
            this.AmuletDescriptionText.text = PathTemplate.FormatTemplate<Defense.Core.Assets.AmuletAsset>(content, this.CurrentAmulet, this.amuletLevelUp.CurrentGrade);
            bool flag2 = this.ownedAmulets.Contains(this.CurrentAmulet);
            this.OwnedMarker.SetActive(flag2);
            // Upgrade is only possible for an amulet outside ownedAmulets that still has
            // incomplete progress, e.g. CountIncomplete 2 and not listed gives interactable.
            this.UpgradeButton.interactable = !flag2 && flag;
            // Fewer than three incomplete slots shows the diamond button driven by the fastest
            // slot's remaining time; with 3 or more it is hidden.
            if (this.amuletLevelUp.CountIncomplete() < 3)
            {
                this.DiamondPurchaseButton.gameObject.SetActive(true);
                this.DiamondPurchaseButton.SetAsset(new DiamondButton.ElapsedTimeProvider(this.amuletLevelUp.GetFastestSlot().GetTimeLeft), new Action<int>(this.OnDiamondPurchase), 0.35f);
            }
            else
            {
                this.DiamondPurchaseButton.gameObject.SetActive(false);
            }
            // The buy-card button is shown only when a card price exists for the amulet's current
            // grade.
            Defense.Core.Assets.CardPrice price = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(this.amuletLevelUp.CurrentGrade);
            if (price == null)
            {
                this.BuyCardButton.gameObject.SetActive(false);
            }
            else
            {
                this.BuyCardButton.gameObject.SetActive(true);
            }
        }

        private void OnDiamondPurchase(int price)
        {
            // Paying diamonds shifts the progress slots from the first one, then the spend is
            // reported with the amulet id and price.
            this.amuletLevelUp.ShiftSlotsFromFirst();
            Singleton<AnaliticManager>.Instance2.SendEvent(new Defense.Analytic.GateEvent(this.amuletLevelUp.GetLinkedAsset().id, price));
        }

        private void OnUpgradeButtonClicked()
        {
            // Stores the selection into the edited slot before leaving, so the hero scene loads
            // with the new amulet.
            Singleton<AssetDataBaseManager>.Instance2.SetAmuletSlot(this.amuletSlotIndex, this.CurrentAmulet);
            this.CloseButton();
        }

        private void OnBuyCardClicked()
        {
            GuiMessenger.ShowCardUpgradeWindow(this.amuletLevelUp.GetLinkedAsset() as Defense.Core.Assets.AssetBase);
        }

        private System.Collections.IEnumerator SelectCurrentAmulet()
        {
            // Hand-written iterator that StartCoroutine drives: first step waits a frame, second
            // raises the selection event.
            AmuletEventCoroutine coroutine = new AmuletEventCoroutine();
            coroutine.owner = this;
            return coroutine;
        }

        private sealed class AmuletEventCoroutine : IDisposable, IEnumerator, IEnumerator<object>
        {
            internal object current;
            /// <summary>
            /// 0 before the first step, 1 after the yield, -1 once finished or disposed.
            /// </summary>
            internal int state;
            internal AmuletShopGUIController owner;

            public bool MoveNext()
            {
                int previousState = this.state;
                // Setting -1 before branching means any call after the last step, or after
                // Dispose, falls through and returns false.
                this.state = -1;
                switch (previousState)
                {
                    case 0:
                        // Yielding null makes Unity resume this coroutine on the next frame.
                        this.current = null;
                        this.state = 1;
                        return true;

                    case 1:
                        // Reads CurrentAmulet at this point, so the lazy slot lookup happens one
                        // frame after Start.
                        AmuletContainerGUIController.AmuletSelected.Invoke(this.owner.CurrentAmulet);
                        this.state = -1;
                        break;
                }
                return false;
            }

            [System.Diagnostics.DebuggerHiddenAttribute]
            public void Dispose()
            {
                this.state = -1;
            }

            [System.Diagnostics.DebuggerHiddenAttribute]
            public void Reset()
            {
                // The sequence cannot be restarted; a new instance is needed.
                throw new NotSupportedException();
            }

            object IEnumerator<object>.Current
            {
                [System.Diagnostics.DebuggerHiddenAttribute]
                get
                {
                    return this.current;
                }
            }

            object IEnumerator.Current
            {
                [System.Diagnostics.DebuggerHiddenAttribute]
                get
                {
                    return this.current;
                }
            }
        }
    }
}
