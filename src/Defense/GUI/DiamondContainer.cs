/*
 * Shows one purchasable diamond pack chosen from a scroll list. Each selection change refreshes
 * the icon, store price, title, diamond count and disabled overlay from the selected asset and its
 * store item. The buy button hands the currently selected asset to the store controller for
 * confirmation.
 */
using System;
using Defense.Core.Assets;
using Defense.IAP;
using UnityEngine;
using UnityEngine.UI;
using Telravo;
using Defense.LevelUp;

namespace Defense.GUI
{
    public class DiamondContainer : global::Defense.GUI.BaseScrollContainer<PuchasedAsset>
    {
        public Image IconImage;
        public Text TitleText;
        public Text PriceText;
        public Text DiamondsText;
        public Button BuyButton;
        public GameObject DisabledOverlay;
        public global::Defense.GUI.TimerController Timer;

        public override void Start()
        {
            base.Start();
            BuyButton.onClick.AddListener(OnBuyClicked);
            if (Timer != null)
            {
                // The timer gets a delegate rather than a value, so it can ask the tier for the
                // remaining time whenever it updates.
                Timer.SetAsset(new TimerController.RemainingTimeProvider(Singleton<LevelUpManager>.Instance2.Tier.GetRemainingTime));
            }
        }

        private void OnBuyClicked()
        {
            // Uses whatever asset is selected at click time.
            Singleton<StoreController>.Instance2.ConfirmPurchaseOnActive(Selected);
        }

        protected override void OnSelectionUpdated()
        {
            if (IconImage != null)
            {
                IconImage.sprite = Selected.icon410.Value;
                // Resizes the image to the new sprite's pixel size.
                IconImage.SetNativeSize();
            }
            StoreObject currentPriceModel = Singleton<StoreController>.Instance2.FindItemForAssetInTertiary(Selected);
            // Only PriceText must be assigned; the other optional fields are skipped when
            // unassigned.
            PriceText.text = currentPriceModel.LocalizedPriceString;
            if (TitleText != null)
            {
                // Removes a fixed tag from the localized store title before showing it.
                TitleText.text = currentPriceModel.LocalizedTitle.Replace("(Almeza)", string.Empty);
            }
            if (DiamondsText != null)
            {
                DiamondsText.text = Selected.diamonds.ToString();
            }
            if (DisabledOverlay != null)
            {
                DisabledOverlay.SetActive(Selected.disableInterlisteners);
            }
        }
    }
}
