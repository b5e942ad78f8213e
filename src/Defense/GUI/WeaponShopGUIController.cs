/*
 * Builds and runs a weapon shop dialog backed by the LevelController singleton. Each ShowForMode
 * variant sorts the chosen weapon list by price and hands each weapon to a WeaponListContext
 * callback. It then subscribes a selection handler and starts a coroutine that fires the first
 * selection. Selection handlers store the chosen weapon and redraw the detail panel, whose stats
 * are compared with the weapon already in use. The lifecycle methods pair a
 * LevelController.EquipWeapon call or a base dialog transition with starting or stopping the shop
 * audio.
 */
using UnityEngine;
using Defense.Core.Assets;
using Defense.LevelGame;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;
using Telravo;

namespace Defense.GUI {

    public partial class WeaponShopGUIController : DefenseDialogWindowsController {

        /// <summary>
        /// isUpgrade picks ShieldWeapons over AvailableWeapons and is stored in isGeneratorMode,
        /// which RefreshShopDetails later reads to choose defense or damage stats.
        /// </summary>
        public void ShowForMode(bool isUpgrade) 
        {
            var context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isUpgrade;
            var list = isUpgrade ? Singleton<LevelController>.Instance2.ShieldWeapons : Singleton<LevelController>.Instance2.AvailableWeapons;
            // OrderBy is a stable sort and ToList builds a new list, so the LevelController list
            // keeps its order; prices 30, 10, 20 produce cards in the order 10, 20, 30.
            list = list.OrderBy(p => p.price).ToList();

            list.ForEach(context.SpawnCardResetLocalGroup);
            // This file never removes this listener, so each further call registers the handler
            // again.
            WeaponContainerGUIController.WeaponSelected.AddListener(OnWeaponPicked);

            // The list handed to the context is SelectedWeapons in upgrade mode and WeaponsInLevel
            // otherwise.
            context.PendingWeapons = isUpgrade ? Singleton<LevelController>.Instance2.SelectedWeapons : Singleton<LevelController>.Instance2.WeaponsInLevel;
            // A fresh list per call keeps weapons gathered by an earlier opening out of this pass.
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(context.AddWeaponIfMatch13);
            // The second pass enumerates AffordableWeapons rather than PendingWeapons, so a
            // callback that changes PendingWeapons does not change the list being enumerated,
            // which List.ForEach would reject.
            context.AffordableWeapons.ForEach(context.RemovePendingWeapon12);
            StartCoroutine(BuildItemsRoutineB());
        }

        /// <summary>
        /// Same sequence as ShowForMode, but with different context callbacks, a different
        /// selection handler and a different startup coroutine.
        /// </summary>
        public void ShowForModeAlt(bool isUpgrade) 
        {
            var context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isUpgrade;
            var list = isUpgrade ? Singleton<LevelController>.Instance2.ShieldWeapons : Singleton<LevelController>.Instance2.AvailableWeapons;
            list = list.OrderBy(p => p.price).ToList();

            list.ForEach(context.SpawnCardResetLocalCost);
            WeaponContainerGUIController.WeaponSelected.AddListener(OnWeaponSelectedEquip);

            context.PendingWeapons = isUpgrade ? Singleton<LevelController>.Instance2.SelectedWeapons : Singleton<LevelController>.Instance2.WeaponsInLevel;
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(context.QueueWeaponIfCostAndLevelOk);
            context.AffordableWeapons.ForEach(context.DropLockedWeapon);
            StartCoroutine(SecondaryShopRoutine());
        }

        /// <summary>
        /// A third variant of the same sequence, whose selection handler OnWeaponBought drives
        /// RefreshShopDetails.
        /// </summary>
        public void ShowForModeB(bool isUpgrade) 
        {
            var context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isUpgrade;
            var list = isUpgrade ? Singleton<LevelController>.Instance2.ShieldWeapons : Singleton<LevelController>.Instance2.AvailableWeapons;
            list = list.OrderBy(p => p.price).ToList();

            list.ForEach(context.SpawnLocalContainer2);
            WeaponContainerGUIController.WeaponSelected.AddListener(OnWeaponBought);

            context.PendingWeapons = isUpgrade ? Singleton<LevelController>.Instance2.SelectedWeapons : Singleton<LevelController>.Instance2.WeaponsInLevel;
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(context.QueueWeaponIfCostAndRankReached);
            context.AffordableWeapons.ForEach(context.RemovePendingWeapon13);
            StartCoroutine(ShopItemRoutine());
        }

        /// <summary>
        /// Stores the pick in the backing field and then redraws the equip details.
        /// </summary>
        private void OnWeaponPicked(WeaponAsset weapon) {
            SetSelectedWeaponD(weapon);
            RefreshEquipDetails();
        }

        /// <summary>
        /// The property must be set before RefreshShopDetails runs, because every value it shows is
        /// read from SelectedWeapon.
        /// </summary>
        private void OnWeaponBought(WeaponAsset weapon) {
            SelectedWeapon = weapon;
            RefreshShopDetails();
        }

        private void SetSelectedWeaponD(WeaponAsset weapon) {
            selectedWeapon = weapon;
        }

        #region Invokers

        /// <summary>
        /// Waiting one frame lets the cards spawned by ShowForMode exist before the initial
        /// selection is broadcast to every listener.
        /// </summary>
        private IEnumerator BuildItemsRoutineB() {
            yield return null;
            WeaponContainerGUIController.WeaponSelected.Invoke(PreviewWeapon());
        }

        #endregion

        /// <summary>
        /// Equips the preview weapon with the flag false before unregistering the back button.
        /// </summary>
        public void ClearOnDisableHook() {
            Singleton<LevelController>.Instance2.EquipWeapon(PreviewWeapon(), false);
            UnregisterBackButtonOnHide();
        }

        /// <summary>
        /// The cast binds the call to the StartOpening declared on DefenseDialogWindowsController.
        /// This class's own StartOpening is not an override, so it is not run here and its
        /// EquipWeapon call is skipped.
        /// </summary>
        public void ConfirmPurchaseAndClose() {
            Singleton<LevelController>.Instance2.EquipWeapon(ResolveSelectedWeapon2(), true);
            ((DefenseDialogWindowsController)this).StartOpening();
        }

        public void StartOpening() {
            Singleton<LevelController>.Instance2.EquipWeapon(CurrentWeapon(), false);
            TempPauseOnClose();
        }

        public void DestroyViewOnClose() {
            Singleton<LevelController>.Instance2.EquipWeapon(ResolveCurrentWeapon(), false);
            ClearOnOpenHook();
        }

        public void ResumeOverrideOnShow() {
            Singleton<LevelController>.Instance2.EquipWeapon(SelectedWeapon, false);
            ClearOnOpenExtra();
        }

        public void StartNoticeOnShow() {
            Singleton<LevelController>.Instance2.EquipWeapon(SelectedWeapon, true);
            PauseOnHideCheck();
        }

        /// <summary>
        /// Each override below calls one base transition and then plays or stops the shop audio,
        /// which is taken from GetGamesAsset2. The flag passed varies between overrides.
        /// </summary>
        public override void  BlockBackButtonAndDestroy ()
        {
            base.ShowBackButtonOnClose();
            Singleton<PlayerController>.Instance2.PlayEffect(
                Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameShopAudio, true);
        }

        public override void  WrapAndNotify ()
        {
            base.StartNoticeOnShow();
            Singleton<PlayerController>.Instance2.StopEffect(
                Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameShopAudio, true);
        }

        public override void  StartHnjRoutine ()
        {
            base.InitializePanel();
            Singleton<PlayerController>.Instance2.PlayEffect(
                Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameShopAudio, false);
        }

        public override void  BindCloseHandler ()
        {
            base.ClearCloseHandler();
            Singleton<PlayerController>.Instance2.StopEffect(
                Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameShopAudio, false);
        }

        /// <summary>
        /// These virtual methods read the audio asset through GetGamesAsset rather than
        /// GetGamesAsset2.
        /// </summary>
        public virtual  void  OnShopClosed ()
        {
            base.DestroyOwnerOnHide();
            Singleton<PlayerController>.Instance2.StopEffect(
                Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gameShopAudio, false);
        }

        public virtual  void  ClearOnCloseHook ()
        {
            base.ReinitializePanel();
            Singleton<PlayerController>.Instance2.StopEffect(
                Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gameShopAudio, false);
        }

        public virtual  void  ResumeTimeOnClose ()
        {
            base.HidePanel();
            Singleton<PlayerController>.Instance2.PlayEffect(
                Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gameShopAudio, false);
        }

        /// <summary>
        /// Redraws the detail panel for SelectedWeapon, so it must not run before a weapon is
        /// selected.
        /// </summary>
        private void RefreshShopDetails() {
            var slotAssigner = new AssetSlotAssigner();
            slotAssigner.Owner = this;

            var weaponName = LocalizationManager.GetTextByTag(SelectedWeapon.name_tag, false);
            var weaponDescription = LocalizationManager.GetTextByTag(SelectedWeapon.description_tag, false);

            weaponDescription = PathTemplate.FormatTemplate<WeaponAsset>(weaponDescription, SelectedWeapon, 0);

            NameText.text = weaponName;
            DescriptionText.text = weaponDescription;

            // bw is the comparison baseline: the level's SelectedWeapon in generator mode and its
            // EquippedWeapon otherwise.
            var bw = isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapon : Singleton<LevelController>.Instance2.EquippedWeapon;

            PriceText.text = SelectedWeapon.price.ToString();
            // Both conditions must hold. For example, Health 100 against a price of 120 disables
            // buying even when the level requirement is met.
            BuyButton.interactable = 
                 Singleton<LevelController>.Instance2.Health >= SelectedWeapon.price
                && Singleton<LevelController>.Instance2.CurrentState >= SelectedWeapon.level;

            // Exactly one of the buy button and the equipped badge is visible at a time.
            BuyButton.gameObject.SetActive(bw != SelectedWeapon);
            EquippedBadge.SetActive(bw == SelectedWeapon);

            MoneyText.text = Singleton<LevelController>.Instance2.Health.ToString();

            float dmg = 
                isGeneratorMode ? SelectedWeapon.base_physic_defense : CombatFormulas.GetWeaponDps(SelectedWeapon);
            float dmg2 = 
                isGeneratorMode ? bw.base_physic_defense : CombatFormulas.GetWeaponDps(bw);

            DefenseText.text = 
                (isGeneratorMode ? LocalizationManager.GetTextByTag("GUI@weapon_props_defense", false)
                    : LocalizationManager.GetTextByTag("GUI@weapon_props_damage", false) )
                + dmg.ToString();

            // This recomputes dmg and subtracts the baseline. A selected DPS of 12.5 against a
            // baseline of 10 shows "+2.5" in PositiveColor.
            float dmgOffset = (isGeneratorMode ? SelectedWeapon.base_physic_defense : CombatFormulas.GetWeaponDps(SelectedWeapon))
                - dmg2;

            if (dmgOffset != 0) {
                DefenseDifferenceText.gameObject.SetActive(true);
                // Only "+" is prefixed, because negative values already carry a minus sign from
                // formatting. "0.##" drops trailing zeros, so 1.333 becomes "1.33".
                DefenseDifferenceText.text = (dmgOffset > 0 ?  "+" : string.Empty) + string.Format("{0:0.##}",dmgOffset);
                DefenseDifferenceText.color = dmgOffset > 0 ? PositiveColor : NegativeColor;
            }
            else DefenseDifferenceText.gameObject.SetActive(false);

            // In generator mode DurabilityText is not written, so it keeps whatever text it held
            // before.
            if (!isGeneratorMode) {
                float dr = SelectedWeapon.durability;
                DurabilityText.text = LocalizationManager.GetTextByTag("GUI@weapon_props_durability", false) + " " + dr;
            }


            // The index restarts at 0 so the three mask lists fill slots from the start, in this
            // order: equipment, defense, target chance.
            slotAssigner.SlotIndex = 0;

            SelectedWeapon.equipmentMasks.ForEach(slotAssigner.ForwardMaskToSlot03Advance);
            SelectedWeapon.defenseMasks.ForEach(slotAssigner.ForwardMaskToSlot05Advance);
            SelectedWeapon.targetMasksChance.ForEach(slotAssigner.ForwardMaskToSlot38Advance);

            // Slots at and past SlotIndex are set to null so icons from a previously shown weapon
            // do not linger. With 5 slots and 3 masks, slots 3 and 4 are cleared. If there are
            // more masks than slots, nothing is cleared.
            if (slotAssigner.SlotIndex < MaskSlots.Count) {

                while (slotAssigner.SlotIndex < MaskSlots.Count) {
                    MaskSlots[slotAssigner.SlotIndex].SetAsset(null);
                    slotAssigner.SlotIndex++;
                }

            }
        }





    }

}
