/*
 * Shows a diamond price on a UI button and, when clicked, asks the player to confirm spending that
 * many diamonds. The price is either fixed through the int overload of SetAsset or recomputed
 * every frame from an elapsed-time delegate and a coefficient. A click compares the available
 * points against the price. It then shows either a spend confirmation, or a prompt that loads the
 * diamonds scene.
 */
using Defense.Core.Assets;
using Defense.LevelUp;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Defense.GUI
{
    public class DiamondButton : MonoBehaviour, IPointerClickHandler
    {
        public delegate TimeSpan ElapsedTimeProvider();
        public Text LevelText;

        private Action<int> onPurchased;

        private float coefficient;

        private DiamondButton.ElapsedTimeProvider timeProvider;

        private int price;

        private static Action loadDiamondsScene;

        private void Update()
        {
            // The label is written before the price is recomputed, so it always shows the value
            // from the previous frame.
            LevelText.text = price.ToString();
            if (timeProvider == null)
            {
                return;
            }
            price = CombatFormulas.CalculateRewardCount(timeProvider(), coefficient);
        }

        public void SetAsset(DiamondButton.ElapsedTimeProvider timeProvider, Action<int> onPurchased, float coefficient = 1f)
        {
            this.timeProvider = timeProvider;
            this.onPurchased = onPurchased;
            this.coefficient = coefficient;
        }

        public void SetAsset(int price, Action<int> onPurchased)
        {
            this.price = price;
            this.onPurchased = onPurchased;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // Only time-derived prices need a synced clock, so fixed-price buttons skip this
            // check.
            if (!Telravo.Singleton<Telravo.SNTPController>.Instance2.IsSynced && timeProvider != null)
            {
                GuiMessenger.Sell(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetNotInternetContent(), null);
                return;
            }
            if (Telravo.Singleton<LevelUpManager>.Instance2.GetPointsAvailable() >= price)
            {
                GuiMessenger.Sell(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetApplyDiamondsContent(), new Action(SpendDiamonds));
            }
            else
            {
                ContentAsset bundle = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetNonDiamondsContent();
                if (DiamondButton.loadDiamondsScene == null)
                {
                    // The static delegate is created once and then reused by every button
                    // instance.
                    DiamondButton.loadDiamondsScene = new Action(LoadDiamondsScene);
                }
                GuiMessenger.Sell(bundle, DiamondButton.loadDiamondsScene);
            }
            Telravo.Singleton<PlayerController>.Instance2.PlayAudioAsset(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().speedUpButton, false);
        }

        private void SpendDiamonds()
        {
            // The price is read again at confirmation time, and a time-based price may have
            // changed since the click, so onPurchased receives the amount actually spent.
            if (Telravo.Singleton<LevelUpManager>.Instance2.TrySpendDiamonds(price))
            {
                onPurchased(price);
            }
        }

        private static void LoadDiamondsScene()
        {
            Telravo.Singleton<Telravo.Loader>.Instance2.LoadSceneNotAsync(GameConfig.DiamondsSceneName, true);
        }
    }
}
