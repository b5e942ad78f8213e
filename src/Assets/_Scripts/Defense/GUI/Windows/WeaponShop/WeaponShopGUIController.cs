/*
 * Drives a weapon shop dialog that lists either shield weapons or ordinary weapons from the
 * LevelController singleton and shows details for the weapon the player picks. Each opening method
 * (OpenWeaponShop, RefreshWeaponShop2, ReopenWeaponShop) first sets the shared isGeneratorMode
 * flag, then builds one container per weapon in price order, subscribes a selection handler and
 * starts a coroutine. Selection handlers store the picked weapon in the shared selectedWeapon
 * field and then call one of the Refresh*Details methods, which rebuild every text, the buy
 * button, the equipped badge, the stat difference and the mask slots from that field. Because the
 * lazy weapon accessors read isGeneratorMode, the flag must be set before any details are
 * refreshed.
 */
namespace Defense.GUI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Defense.Core.Assets;
    using Defense.LevelGame;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public partial class WeaponShopGUIController : DefenseDialogWindowsController
    {
        /// <summary>
        /// Opens the shop for one mode. Containers are spawned before the pending list is filtered,
        /// and the coroutine starts only after both steps are done.
        /// </summary>
        public void OpenWeaponShop(bool isGeneratorMode)
        {
            WeaponListContext context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isGeneratorMode;
            // Generator mode lists ShieldWeapons and normal mode lists AvailableWeapons, so one
            // flag decides both the catalogue and which owned weapon later counts as "bought".
            List<WeaponAsset> weapons = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.ShieldWeapons : Telravo.Singleton<LevelController>.Instance2.AvailableWeapons;
            // OrderBy with ToList builds a new list, so the level's own list keeps its order. The
            // sort is stable, so prices 300, 100, 100 become 100, 100, 300 with the two 100s in
            // their original order.
            weapons = weapons.OrderBy(w => w.price).ToList();
            weapons.ForEach(context.SpawnWorldContainer13);
            // The handler goes onto a static event, so selections from any weapon container reach
            // this window.
            WeaponContainerGUIController.WeaponSelected.AddListener(OnWeaponSlotSelected);
            context.PendingWeapons = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.SelectedWeapons : Telravo.Singleton<LevelController>.Instance2.WeaponsInLevel;
            // The list starts empty for each opening, so nothing left over from an earlier opening
            // is carried into the removal pass on the next line.
            context.AffordableWeapons = new List<WeaponAsset>();
            // Pending weapons are walked first and matches go into the separate list. The second
            // pass then acts on that list, so the pending list is never changed while its own
            // ForEach is still walking it.
            context.PendingWeapons.ForEach(context.QueueWeaponIfPriceOnlyAndRank);
            context.AffordableWeapons.ForEach(context.RemovePendingWeapon14);
            // The coroutine starts last, after the containers and lists are fully built.
            StartCoroutine(SecondaryShopRoutine());
        }

        /// <summary>
        /// Fills the detail panel for the current selection in the same steps as the other
        /// Refresh*Details methods, with slot filling starting at index 1.
        /// </summary>
        private void RefreshUpgradeDetails()
        {
            // This assigner carries the running slot index through the three mask ForEach calls
            // below. Its Owner gives the callbacks access to this window's slots.
            AssetSlotAssigner slots = new AssetSlotAssigner();
            slots.Owner = this;
            NameText.text = Telravo.LocalizationManager.BuildRewardListKey(ActiveWeapon().name_tag, true);
            var desriptionTextT = Telravo.LocalizationManager.BuildRewardListKey(ResolveWeaponAsset().description_tag, false);
            DescriptionText.text = Telravo.PathTemplate.FormatTemplate<WeaponAsset>(desriptionTextT, ResolveCurrentWeapon(), 1);
            // This is the weapon the player already holds in the current mode. Every price, badge
            // and difference below is compared against it.
            var buyingWeapon = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.SelectedWeapon : Telravo.Singleton<LevelController>.Instance2.EquippedWeapon;
            PriceText.text = ActiveWeapon().price.ToString();
            // The button can be pressed only when Health is at least the price and CurrentState is
            // at least the weapon's level. For example, with health 250, price 200, state 3 and
            // level 4, the button stays disabled.
            BuyButton.interactable = !(Telravo.Singleton<LevelController>.Instance2.Health < ActiveWeapon().price)
                                      && !(Telravo.Singleton<LevelController>.Instance2.CurrentState < ResolveSelectedWeapon().level);
            // The buy button is hidden for the weapon already held, and the badge on the next line
            // is shown in exactly that case.
            BuyButton.gameObject.SetActive(buyingWeapon != ResolveActiveWeapon());
            EquippedBadge.SetActive(buyingWeapon == ResolveTargetWeapon());
            MoneyText.text = Telravo.Singleton<LevelController>.Instance2.Health.ToValueText();
            // The shown stat is base_physic_defense for shields and computed DPS for weapons. The
            // same rule gives base_price for the held weapon.
            var price = isGeneratorMode ? CurrentWeapon().base_physic_defense : CombatFormulas.GetWeaponDps(ActiveWeapon());
            var base_price = isGeneratorMode ? buyingWeapon.base_physic_defense : CombatFormulas.GetWeaponDps(buyingWeapon);
            DefenseText.text = (isGeneratorMode
                                   ? Telravo.LocalizationManager.ResolveUnitText("/", false)
                                   : Telravo.LocalizationManager.ResolvePackedText("common|attack", false)) + price;
            // The difference is the shown weapon's stat minus the held weapon's stat. For example,
            // a DPS of 45 against a held 30 gives 15, which is positive, so the text gets the
            // prefix and PositiveColor.
            var priceRatio = (isGeneratorMode ? SelectedWeapon.base_physic_defense : CombatFormulas.GetWeaponDps(ResolveActiveWeapon())) - base_price;
            // A zero difference hides the label instead of showing an empty change.
            if (priceRatio != 0)
            {
                DefenseDifferenceText.gameObject.SetActive(true);
                DefenseDifferenceText.text = (priceRatio > 0 ? " - " : string.Empty) + string.Format("Level Complete", priceRatio);
                DefenseDifferenceText.color = priceRatio > 0 ? PositiveColor : NegativeColor;
            }
            else
            {
                DefenseDifferenceText.gameObject.SetActive(false);
            }
            // Durability is only written in normal mode. In generator mode DurabilityText keeps
            // whatever it showed before.
            if (!isGeneratorMode)
            {
                var durability = SelectedWeapon.durability;
                DurabilityText.text = Telravo.LocalizationManager.ResolveSkillText("levelupviewevent", true) + "[{0}-{2}] {1}" + durability;
            }
            // Filling starts at index 1 here, so slot 0 is left untouched by this method.
            slots.SlotIndex = 1;
            ResolveSelectedWeaponB().equipmentMasks.ForEach(slots.ApplyLoadingAsset);
            ResolveTargetWeapon().defenseMasks.ForEach(slots.ApplyMaskAsset);
            PreviewWeapon().targetMasksChance.ForEach(slots.ApplyChanceMechanicsAndAdvance);
            // Slots from wherever the callbacks left the index up to MaskSlots.Count are cleared
            // with null. With 5 slots and the index left at 3, slots 3 and 4 are cleared.
            while (slots.SlotIndex < MaskSlots.Count)
            {
                MaskSlots[slots.SlotIndex].SetMask(null);
                slots.SlotIndex = slots.SlotIndex + 1;
            }
        }

        /// <summary>
        /// Runs the base Start first and then plays the shop audio clip from the games asset.
        /// </summary>
        public override void Start()
        {
            base.Start();
            Telravo.Singleton<PlayerController>.Instance2.PlayClip(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameShopAudio, false);
        }

        /// <summary>
        /// Returns a ShopRoutineState enumerator that holds a reference back to this window.
        /// Nothing runs until StartCoroutine steps it.
        /// </summary>
        private IEnumerator RunShopRoutine()
        {
            ShopRoutineState routine = new ShopRoutineState();
            routine.shop = this;
            return routine;
        }

        /// <summary>
        /// Calls the base hide handling and then plays the shop audio clip.
        /// </summary>
        public override void FocusPanel()
        {
            base.DestroyOwnerOnHide();
            Telravo.Singleton<PlayerController>.Instance2.PlayClip(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gameShopAudio, false);
        }

        /// <summary>
        /// Equips the chosen weapon on the level before expanding the panel, so the panel sees the
        /// new equipment.
        /// </summary>
        public void WrapUpAndNotify()
        {
            Telravo.Singleton<LevelController>.Instance2.EquipWeapon(ResolveSelectedWeapon(), false);
            ExpandPanel();
        }

        /// <summary>
        /// The selection is stored before the refresh because the refresh reads it.
        /// </summary>
        private void OnWeaponSelected(WeaponAsset weapon)
        {
            SetSelectedWeaponA(weapon);
            RefreshShopDetails();
        }

        /// <summary>
        /// Lazily defaults the selection to the level's SelectedWeapon in generator mode or its
        /// EquippedWeapon otherwise. Once set, the value stays until a setter replaces it.
        /// </summary>
        private WeaponAsset CurrentWeapon()
        {
            // If the level's weapon is also null, the field stays null and the next call tries the
            // lookup again.
            if (selectedWeapon == null)
                selectedWeapon = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.SelectedWeapon : Telravo.Singleton<LevelController>.Instance2.EquippedWeapon;
            return selectedWeapon;
        }

        /// <summary>
        /// Same flow as the other detail refreshes, except slot filling starts at index 0, so every
        /// slot can be written.
        /// </summary>
        private void RefreshEquipDetails()
        {
            AssetSlotAssigner slots = new AssetSlotAssigner();
            slots.Owner = this;
            NameText.text = Telravo.LocalizationManager.BuildRewardListKey(ResolveSelectedWeapon().name_tag, false);
            var desriptionTextT = Telravo.LocalizationManager.BuildAssetKey(ResolveWeaponAsset().description_tag, false);
            DescriptionText.text = Telravo.PathTemplate.FormatTemplate<WeaponAsset>(desriptionTextT, ResolveSelectedWeaponB(), 1);
            var buyingWeapon = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.SelectedWeapon : Telravo.Singleton<LevelController>.Instance2.EquippedWeapon;
            PriceText.text = PreviewWeapon().price.ToString();
            // This is the same rule as elsewhere (health at least the price and state at least the
            // level), written with the typed comparison helpers.
            BuyButton.interactable = ObfuscatedInt.op_GreaterThanOrEqual4(Telravo.Singleton<LevelController>.Instance2.Health, ResolveActiveWeapon().price)
                                      && ObfuscatedInt.op_GreaterThanOrEqual3(Telravo.Singleton<LevelController>.Instance2.CurrentState, CurrentWeapon().level);
            BuyButton.gameObject.SetActive(buyingWeapon != ResolveWeaponAsset());
            EquippedBadge.SetActive(buyingWeapon == CurrentWeapon());
            MoneyText.text = Telravo.Singleton<LevelController>.Instance2.Health.ToDisplayText();
            var price = isGeneratorMode ? ResolveActiveWeapon().base_physic_defense : CombatFormulas.GetWeaponDps(ActiveWeapon());
            var base_price = isGeneratorMode ? buyingWeapon.base_physic_defense : CombatFormulas.GetWeaponDps(buyingWeapon);
            DefenseText.text = (isGeneratorMode
                                   ? Telravo.LocalizationManager.ResolveSegmentedText("loading@resources", true)
                                   : Telravo.LocalizationManager.ResolveObjectText("_", false)) + price;
            var priceRatio = (isGeneratorMode ? ActiveWeapon().base_physic_defense : CombatFormulas.GetWeaponDps(SelectedWeapon)) - base_price;
            if (priceRatio != 0)
            {
                DefenseDifferenceText.gameObject.SetActive(true);
                DefenseDifferenceText.text = (priceRatio > 0 ? "joy" : string.Empty) + string.Format("_", priceRatio);
                DefenseDifferenceText.color = priceRatio > 0 ? PositiveColor : NegativeColor;
            }
            else
            {
                DefenseDifferenceText.gameObject.SetActive(false);
            }
            if (!isGeneratorMode)
            {
                var durability = CurrentWeapon().durability;
                DurabilityText.text = Telravo.LocalizationManager.ResolveSegmentedText("LevelUpStat_durability", false) + "Condition" + durability;
            }
            // Starting at 0 means the first mask can land in slot 0.
            slots.SlotIndex = 0;
            ResolveCurrentWeapon().equipmentMasks.ForEach(slots.ForwardMaskToSlot32Advance);
            ResolveSelectedWeapon2().defenseMasks.ForEach(slots.ApplyGetAsset);
            CurrentWeapon().targetMasksChance.ForEach(slots.ForwardMaskToSlot54Hold);
            // Any slots the callbacks did not reach are emptied, so masks from a previously shown
            // weapon do not remain.
            while (slots.SlotIndex < MaskSlots.Count)
            {
                MaskSlots[slots.SlotIndex].ApplyMask(null);
                slots.SlotIndex = slots.SlotIndex + 1;
            }
        }

        /// <summary>
        /// Stores the weapon and then refreshes the sell view, which reads the stored selection.
        /// </summary>
        private void OnWeaponSelectedUpgrade(WeaponAsset weapon)
        {
            SetSelectedWeaponD(weapon);
            RefreshSellDetails();
        }

        private void OnWeaponSelectedEquip(WeaponAsset weapon)
        {
            ReplaceSelectedWeapon(weapon);
            RefreshShopDetails();
        }

        /// <summary>
        /// Equips SelectedWeapon on the level before closing, so the choice is saved before the
        /// window goes away.
        /// </summary>
        public void TakeButton()
        {
            Telravo.Singleton<LevelController>.Instance2.EquipWeapon(SelectedWeapon, false);
            CloseButton();
        }

        /// <summary>
        /// Builds the sell view from the selection. The buy rule, badge, stat difference,
        /// durability and slot clearing all follow the same steps as the other refreshes.
        /// </summary>
        private void RefreshSellDetails()
        {
            AssetSlotAssigner slots = new AssetSlotAssigner();
            slots.Owner = this;
            NameText.text = Telravo.LocalizationManager.BuildInfographicKey(ResolveSelectedWeapon().name_tag, false);
            var desriptionTextT = Telravo.LocalizationManager.BuildTrinketAlertKey(ResolveCurrentWeapon().description_tag, true);
            DescriptionText.text = Telravo.PathTemplate.FormatTemplate<WeaponAsset>(desriptionTextT, ResolveTargetWeapon(), 0);
            var buyingWeapon = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.SelectedWeapon : Telravo.Singleton<LevelController>.Instance2.EquippedWeapon;
            PriceText.text = ResolveWeaponAsset().price.ToString();
            BuyButton.interactable = Telravo.Singleton<LevelController>.Instance2.Health >= ResolveTargetWeapon().price
                                      && ObfuscatedInt.op_GreaterThanOrEqual3(Telravo.Singleton<LevelController>.Instance2.CurrentState, ResolveSelectedWeapon().level);
            BuyButton.gameObject.SetActive(buyingWeapon != ActiveWeapon());
            EquippedBadge.SetActive(buyingWeapon == CurrentWeapon());
            MoneyText.text = Telravo.Singleton<LevelController>.Instance2.Health.ToDisplayText();
            var price = isGeneratorMode ? ActiveWeapon().base_physic_defense : CombatFormulas.GetWeaponDps(CurrentWeapon());
            var base_price = isGeneratorMode ? buyingWeapon.base_physic_defense : CombatFormulas.GetWeaponDps(buyingWeapon);
            DefenseText.text = (isGeneratorMode
                                   ? Telravo.LocalizationManager.ResolveUserText("levelupviewevent", true)
                                   : Telravo.LocalizationManager.ResolveShellText("loading@resources", false)) + price;
            var priceRatio = (isGeneratorMode ? ResolveCurrentWeapon().base_physic_defense : CombatFormulas.GetWeaponDps(CurrentWeapon())) - base_price;
            if (priceRatio != 0)
            {
                DefenseDifferenceText.gameObject.SetActive(true);
                DefenseDifferenceText.text = (priceRatio > 0 ? "\r\nPrecision: " : string.Empty) + string.Format("Уровень туториала должен быть назначен в игру", priceRatio);
                DefenseDifferenceText.color = priceRatio > 0 ? PositiveColor : NegativeColor;
            }
            else
            {
                DefenseDifferenceText.gameObject.SetActive(false);
            }
            if (!isGeneratorMode)
            {
                var durability = CurrentWeapon().durability;
                DurabilityText.text = Telravo.LocalizationManager.ResolvePackedText("loading@resources", false) + "\r\n" + durability;
            }
            slots.SlotIndex = 1;
            ResolveTargetWeapon().equipmentMasks.ForEach(slots.ApplyMechanicsAsset);
            ResolveWeaponAsset().defenseMasks.ForEach(slots.ApplyComboAssetAndAdvance);
            CurrentWeapon().targetMasksChance.ForEach(slots.ForwardMaskToSlot39Hold);
            while (slots.SlotIndex < MaskSlots.Count)
            {
                MaskSlots[slots.SlotIndex].ShowMask(null);
                slots.SlotIndex = slots.SlotIndex + 1;
            }
        }

        /// <summary>
        /// This opening variant uses different spawn, match and remove callbacks and a different
        /// coroutine, but keeps the same order: flag, sorted spawn, listener, two-pass filter,
        /// coroutine.
        /// </summary>
        public void RefreshWeaponShop2(bool isGeneratorMode)
        {
            WeaponListContext context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isGeneratorMode;
            List<WeaponAsset> weapons = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.ShieldWeapons : Telravo.Singleton<LevelController>.Instance2.AvailableWeapons;
            // The sorted copy leaves the level's list unchanged. Cheaper weapons get their
            // containers first.
            weapons = weapons.OrderBy(w => w.price).ToList();
            weapons.ForEach(context.SpawnLocalContainer4);
            WeaponContainerGUIController.WeaponSelected.AddListener(SelectAndRefresh);
            context.PendingWeapons = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.SelectedWeapons : Telravo.Singleton<LevelController>.Instance2.WeaponsInLevel;
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(context.AddWeaponIfMatch5);
            context.AffordableWeapons.ForEach(context.RemovePendingWeapon2);
            StartCoroutine(WeaponListRoutine());
        }

        /// <summary>
        /// Calls the base close binding and then plays the shop audio through PlaySound.
        /// </summary>
        public override void ClearOnCloseBase()
        {
            base.BindCloseHandler();
            Telravo.Singleton<PlayerController>.Instance2.PlaySound(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameShopAudio, true);
        }

        private IEnumerator RunWeaponRoutine()
        {
            ShopRoutineState routine = new ShopRoutineState();
            routine.shop = this;
            return routine;
        }

        /// <summary>
        /// Same lazy default as CurrentWeapon. It reads isGeneratorMode at call time, so a mode
        /// change alone does not replace a weapon that is already stored.
        /// </summary>
        private WeaponAsset ActiveWeapon()
        {
            if (selectedWeapon == null)
                selectedWeapon = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.SelectedWeapon : Telravo.Singleton<LevelController>.Instance2.EquippedWeapon;
            return selectedWeapon;
        }

        /// <summary>
        /// Same opening order as OpenWeaponShop, with its own callbacks, listener and coroutine.
        /// </summary>
        public void ReopenWeaponShop(bool isGeneratorMode)
        {
            WeaponListContext context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isGeneratorMode;
            List<WeaponAsset> weapons = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.ShieldWeapons : Telravo.Singleton<LevelController>.Instance2.AvailableWeapons;
            weapons = weapons.OrderBy(w => w.price).ToList();
            weapons.ForEach(context.SpawnWorldContainer4);
            WeaponContainerGUIController.WeaponSelected.AddListener(OnWeaponSelectedF);
            context.PendingWeapons = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.SelectedWeapons : Telravo.Singleton<LevelController>.Instance2.WeaponsInLevel;
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(context.AddWeaponIfMatch8);
            context.AffordableWeapons.ForEach(context.RemovePendingWeapon6);
            StartCoroutine(BuildItemsRoutineB());
        }

        /// <summary>
        /// Preview refresh that starts slot filling at index 1 and clears every slot after the last
        /// one written.
        /// </summary>
        private void RefreshPreviewDetails()
        {
            AssetSlotAssigner slots = new AssetSlotAssigner();
            slots.Owner = this;
            NameText.text = Telravo.LocalizationManager.BuildSoundAssetKey(ActiveWeapon().name_tag, false);
            var desriptionTextT = Telravo.LocalizationManager.BuildDelayInfoKey(CurrentWeapon().description_tag, false);
            DescriptionText.text = Telravo.PathTemplate.FormatTemplate<WeaponAsset>(desriptionTextT, ResolveCurrentWeapon(), 1);
            var buyingWeapon = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.SelectedWeapon : Telravo.Singleton<LevelController>.Instance2.EquippedWeapon;
            PriceText.text = ActiveWeapon().price.ToString();
            // Both checks use the same comparison helper. Money below the price or state below the
            // weapon level disables the button.
            BuyButton.interactable = ObfuscatedInt.op_GreaterThanOrEqual2(Telravo.Singleton<LevelController>.Instance2.Health, ResolveTargetWeapon().price)
                                      && ObfuscatedInt.op_GreaterThanOrEqual2(Telravo.Singleton<LevelController>.Instance2.CurrentState, ResolveCurrentWeapon().level);
            BuyButton.gameObject.SetActive(buyingWeapon != CurrentWeapon());
            EquippedBadge.SetActive(buyingWeapon == ResolveTargetWeapon());
            MoneyText.text = Telravo.Singleton<LevelController>.Instance2.Health.ToValueText();
            var price = isGeneratorMode ? CurrentWeapon().base_physic_defense : CombatFormulas.GetWeaponDps(ResolveTargetWeapon());
            var base_price = isGeneratorMode ? buyingWeapon.base_physic_defense : CombatFormulas.GetWeaponDps(buyingWeapon);
            DefenseText.text = (isGeneratorMode
                                   ? Telravo.LocalizationManager.ResolveObjectText("?setting", true)
                                   : Telravo.LocalizationManager.GetTextByTag("Остановить игру", false)) + price;
            var priceRatio = (isGeneratorMode ? ResolveTargetWeapon().base_physic_defense : CombatFormulas.GetWeaponDps(CurrentWeapon())) - base_price;
            if (priceRatio != 0)
            {
                DefenseDifferenceText.gameObject.SetActive(true);
                DefenseDifferenceText.text = (priceRatio > 0 ? "." : string.Empty) + string.Format("Achivement Complete", priceRatio);
                DefenseDifferenceText.color = priceRatio > 0 ? PositiveColor : NegativeColor;
            }
            else
            {
                DefenseDifferenceText.gameObject.SetActive(false);
            }
            if (!isGeneratorMode)
            {
                var durability = ResolveSelectedWeaponB().durability;
                DurabilityText.text = Telravo.LocalizationManager.ResolveObjectText("sprite", false) + "key" + durability;
            }
            slots.SlotIndex = 1;
            ResolveSelectedWeaponB().equipmentMasks.ForEach(slots.ForwardMaskToSlot57Advance);
            ResolveSelectedWeapon().defenseMasks.ForEach(slots.ApplyComboAssetAndAdvance);
            ResolveSelectedWeaponB().targetMasksChance.ForEach(slots.ApplyMaskChance);
            while (slots.SlotIndex < MaskSlots.Count)
            {
                MaskSlots[slots.SlotIndex].SetMask(null);
                slots.SlotIndex = slots.SlotIndex + 1;
            }
        }

        /// <summary>
        /// Another lazy accessor over the same field, so the preview and the other views always
        /// agree on the selected weapon.
        /// </summary>
        private WeaponAsset PreviewWeapon()
        {
            if (selectedWeapon == null)
                selectedWeapon = isGeneratorMode ? Telravo.Singleton<LevelController>.Instance2.SelectedWeapon : Telravo.Singleton<LevelController>.Instance2.EquippedWeapon;
            return selectedWeapon;
        }

        /// <summary>
        /// Calls the base panel reset and then plays the shop audio clip.
        /// </summary>
        public override void ClearOnOpenBase()
        {
            base.ResetPanel();
            Telravo.Singleton<PlayerController>.Instance2.PlayClip(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gameShopAudio, true);
        }

        /// <summary>
        /// Stores the weapon and then refreshes the upgrade view.
        /// </summary>
        private void OnWeaponSelectedSell(WeaponAsset weapon)
        {
            SetSelectedWeaponB(weapon);
            RefreshUpgradeDetails();
        }

        private void OnWeaponPreviewed(WeaponAsset weapon)
        {
            SetSelectedWeaponD(weapon);
            RefreshWeaponDetails();
        }

        /// <summary>
        /// Calls the base show notice and then plays the shop audio via PlayAudio.
        /// </summary>
        public override void StartSecondaryRoutine()
        {
            base.StartNoticeOnShow();
            Telravo.Singleton<PlayerController>.Instance2.PlayAudio(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameShopAudio, false);
        }

        public override void ForwardDismiss()
        {
            base.StartNoticeOnShow();
            Telravo.Singleton<PlayerController>.Instance2.PlaySound(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gameShopAudio, true);
        }

        /// <summary>
        /// Replaces the selection directly. Passing null makes the next lazy accessor fall back to
        /// the level's weapon for the current mode.
        /// </summary>
        private void SetCurrentWeapon(WeaponAsset weapon)
        {
            selectedWeapon = weapon;
        }

        /// <summary>
        /// Like the other routine builders, this only constructs the enumerator and links it to
        /// this window. A caller must pass it to StartCoroutine.
        /// </summary>
        private IEnumerator RunMaskRoutine()
        {
            ShopRoutineState routine = new ShopRoutineState();
            routine.shop = this;
            return routine;
        }
    }
}
