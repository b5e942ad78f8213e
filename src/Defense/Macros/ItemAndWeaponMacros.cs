/*
 * Shows one-time tips by reacting to active-scene changes, which BaseMacros routes to
 * OnActiveSceneChanged, and passing entries of Asset.contents to GuiMessenger.Sell. Instance flags
 * keep the main-menu tip to one showing and step the hero scene through three stages. The item and
 * weapon scenes instead register event listeners that unregister themselves the first time they
 * fire.
 */
using Defense.Core;
using Defense.Core.Assets;
using Defense.GUI;
using Telravo;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace Defense.Macros
{
    public class ItemAndWeaponMacros : BaseMacros
    {
        private bool mainMenuTipShown;

        private bool heroFirstTipShown;

        private bool heroSecondTipShown;

        /// <summary>
        /// Static, so the delegate is built once and shared by every instance.
        /// </summary>
        private static Action loadChestSceneAction;

        private void ShowMainMenuTip()
        {
            ContentAsset contentAsset = Asset.contents[0];
            if (ItemAndWeaponMacros.loadChestSceneAction == null)
            {
                ItemAndWeaponMacros.loadChestSceneAction = new Action(() => Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.ChestSceneName, true));
            }
            GuiMessenger.Sell(contentAsset, ItemAndWeaponMacros.loadChestSceneAction);
        }

        private void ShowItemFollowUpTip()
        {
            GuiMessenger.Sell(Asset.contents[4], null);
        }

        private void ShowWeaponTip()
        {
            // Delegates compare equal by target and method, so this new wrapper removes the
            // registration made when the weapon scene opened, making the tip fire once.
            ScrollWindows<WeaponTreeAsset, WeaponTreesContainerController>.ContainersLoaded.RemoveListener(new UnityAction(this.ShowWeaponTip));
            GuiMessenger.Sell(Asset.contents[6], null);
        }

        private void ShowChestTip()
        {
            GuiMessenger.Sell(Asset.contents[1], null);
        }

        private void OnItemSelected(ItemAsset item)
        {
            ItemContainerGUIController.ItemSelected.RemoveListener(new UnityAction<ItemAsset>(this.OnItemSelected));
            // ShowItemFollowUpTip is handed over as the callback for this entry.
            GuiMessenger.Sell(Asset.contents[3], new Action(this.ShowItemFollowUpTip));
        }

        protected override void OnActiveSceneChanged(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                if (!this.mainMenuTipShown)
                {
                    // The flag is set before deferring, so another main-menu change within the
                    // same frame cannot queue a second tip.
                    this.mainMenuTipShown = true;
                    this.NextFrameInvokeAlt(new Action(this.ShowMainMenuTip));
                }
            }
            else if (scene.name == GameConfig.ChestSceneName)
            {
                // No flag guards this, so the chest tip is shown on every visit.
                this.DelayedInvoke(0f, new Action(this.ShowChestTip));
            }
            else if (scene.name == GameConfig.HeroSceneName)
            {
                // Visits one, two and three show entries 2, 5 and 7 in turn; the third visit also
                // calls DisposeMacro.
                if (!this.heroFirstTipShown)
                {
                    GuiMessenger.Sell(Asset.contents[2], null);
                    this.heroFirstTipShown = true;
                }
                else if (!this.heroSecondTipShown)
                {
                    GuiMessenger.Sell(Asset.contents[5], null);
                    this.heroSecondTipShown = true;
                }
                else
                {
                    GuiMessenger.Sell(Asset.contents[7], null);
                    this.DisposeMacro();
                }
            }
            else if (scene.name == GameConfig.ItemSceneName)
            {
                // OnItemSelected removes itself, so only the first selection shows entry 3.
                ItemContainerGUIController.ItemSelected.AddListener(new UnityAction<ItemAsset>(this.OnItemSelected));
            }
            else if (scene.name == GameConfig.WeaponSceneName)
            {
                ScrollWindows<WeaponTreeAsset, WeaponTreesContainerController>.ContainersLoaded.AddListener(new UnityAction(this.ShowWeaponTip));
            }
        }
    }
}
