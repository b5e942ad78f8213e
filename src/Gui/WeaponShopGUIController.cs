/*
 * Drives a weapon shop panel. Each public open method stores the mode flag and takes either the
 * shield list or the available list from the level controller. It orders that list by price and
 * hands each weapon to a context object created for that call. It then subscribes a selection
 * handler to the static WeaponSelected event, filters the mode's pending list through the context,
 * and starts a coroutine. Selection handlers store the chosen weapon and redraw the detail area,
 * which reads it through lazy getters that fall back to the level controller's current weapon for
 * the mode. The close and confirm methods pass that resolved weapon to LevelController.EquipWeapon
 * before calling a base-panel method.
 */
namespace Defense.GUI
{
    using Defense;
    using Defense.Core;
    using Defense.Core.Assets;
    using Defense.LevelGame;
    using Telravo;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public partial class WeaponShopGUIController : DefenseDialogWindowsController
    {
        /// <summary>
        /// Filled in order by RefreshWeaponDetails; any slot left over after all masks are placed
        /// gets SetInfo(null).
        /// </summary>
        public List<MaskInfo> MaskSlots;
        public Text MoneyText;
        public Text DefenseText;
        public Text DefenseDifferenceText;
        public Text DurabilityText;
        /// <summary>
        /// PositiveColor and NegativeColor are picked for DefenseDifferenceText by comparing the
        /// computed difference with a fixed threshold.
        /// </summary>
        public Color PositiveColor;
        public Color NegativeColor;
        public WeaponContainerGUIController WeaponContainer;
        public Transform ContentRoot;
        public Text NameText;
        public Text DescriptionText;
        public Button BuyButton;
        public Text PriceText;
        public GameObject EquippedBadge;
        /// <summary>
        /// A null value means nothing has been picked yet, so every lazy getter copies in the level
        /// controller's weapon for the current mode and caches it here. Later changes in
        /// LevelController are not seen until this field is set again.
        /// </summary>
        private WeaponAsset selectedWeapon;
        /// <summary>
        /// Set by every open method and read by every getter and by the detail redraw to choose
        /// shield or weapon lists, SelectedWeapon or EquippedWeapon, and defense or DPS figures.
        /// </summary>
        private bool isGeneratorMode;
        /// <summary>
        /// Static, so it is shared by all instances. It is assigned only while null, so whichever
        /// open method runs first decides which key function stays cached. Every candidate returns
        /// weapon.price, so the order is always ascending price.
        /// </summary>
        private static Func<WeaponAsset, int> priceSelector;

        /// <summary>
        /// Only stores the weapon; the detail texts stay as they are until a refresh method runs.
        /// </summary>
        private void StoreSelectedWeapon(WeaponAsset weapon)
        {
            this.selectedWeapon = weapon;
        }

        /// <summary>
        /// Each step depends on the one before it: pick lists by mode, sort, spawn, subscribe,
        /// filter pending weapons, then start the coroutine.
        /// </summary>
        public void OpenPrimaryShop(bool isGeneratorMode)
        {
            List<WeaponAsset> weapons;
            // A new context is made per call and linked back to this shop, so the spawn and filter
            // callbacks below can reach the shop's fields.
            WeaponListContext context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isGeneratorMode;
            // The generator mode uses ShieldWeapons, while the other mode uses AvailableWeapons.
            weapons = isGeneratorMode ? Singleton<LevelController>.Instance2.ShieldWeapons : Singleton<LevelController>.Instance2.AvailableWeapons;
            if (priceSelector == null)
            {
                priceSelector = new Func<WeaponAsset, int>(PriceKeyFifth);
            }
            // OrderBy is stable and ToList builds a new list, so the level controller's list keeps
            // its own order. Prices 300, 100, 100 become 100, 100, 300, with the two 100s in
            // source order.
            weapons = weapons.OrderBy<WeaponAsset, int>(priceSelector).ToList<WeaponAsset>();
            // Each weapon reaches the context callback in ascending price order.
            weapons.ForEach(new Action<WeaponAsset>(context.SpawnWorldContainer11));
            // WeaponSelected is static on WeaponContainerGUIController, so this subscription lives
            // on the class-level event rather than on one container.
            WeaponContainerGUIController.WeaponSelected.AddListener(new UnityAction<WeaponAsset>(this.OnWeaponSelectedD));
            context.PendingWeapons = isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapons : Singleton<LevelController>.Instance2.WeaponsInLevel;
            // AffordableWeapons starts empty. The first ForEach gathers matches from the pending
            // list into it, and only the second ForEach, over this separate list, applies the next
            // callback to each gathered weapon.
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(new Action<WeaponAsset>(context.AddWeaponIfMatch15));
            context.AffordableWeapons.ForEach(new Action<WeaponAsset>(context.RemovePendingWeapon8));
            // Started only after the list is built and filtered.
            base.StartCoroutine(this.RunMaskRoutine());
        }

        /// <summary>
        /// Returns a ShopRoutineState linked to this shop. Nothing in it runs until it is passed to
        /// StartCoroutine or iterated.
        /// </summary>
        private IEnumerator PrimaryShopRoutine()
        {
            ShopRoutineState routine = new ShopRoutineState();
            routine.shop = this;
            return routine;
        }

        private void AssignSelectedWeapon(WeaponAsset weapon)
        {
            this.selectedWeapon = weapon;
        }

        /// <summary>
        /// Equips the resolved selection with the flag false, then unregisters through the base
        /// panel; equipping comes first so the choice is applied before the panel call.
        /// </summary>
        public void StartBackButtonRoutine()
        {
            Singleton<LevelController>.Instance2.EquipWeapon(this.ResolveSelectedWeaponB(), false);
            this.UnregisterBackButtonOnHide();
        }

        /// <summary>
        /// Lazy fallback. In generator mode with no pick, this returns
        /// LevelController.SelectedWeapon, and otherwise EquippedWeapon, and caches it in
        /// selectedWeapon.
        /// </summary>
        private WeaponAsset ResolveSelectedWeapon2()
        {
            if (this.selectedWeapon == null)
            {
                this.selectedWeapon = this.isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapon : Singleton<LevelController>.Instance2.EquippedWeapon;
            }
            return this.selectedWeapon;
        }

        /// <summary>
        /// Price key for sorting; equal prices tie and keep their source order.
        /// </summary>
        private static int GetWeaponPrice(WeaponAsset weapon)
        {
            return weapon.price;
        }

        /// <summary>
        /// Follows the same sequence as OpenPrimaryShop, but subscribes OnWeaponBought and starts
        /// BuildSlotsRoutineB.
        /// </summary>
        public void SetAsset(bool isGeneratorMode)
        {
            List<WeaponAsset> weapons;
            WeaponListContext context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isGeneratorMode;
            weapons = isGeneratorMode ? Singleton<LevelController>.Instance2.ShieldWeapons : Singleton<LevelController>.Instance2.AvailableWeapons;
            if (priceSelector == null)
            {
                priceSelector = new Func<WeaponAsset, int>(ReadPriceKey);
            }
            weapons = weapons.OrderBy<WeaponAsset, int>(priceSelector).ToList<WeaponAsset>();
            weapons.ForEach(new Action<WeaponAsset>(context.SpawnCardResetLocalLabel));
            WeaponContainerGUIController.WeaponSelected.AddListener(new UnityAction<WeaponAsset>(this.OnWeaponBought));
            context.PendingWeapons = isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapons : Singleton<LevelController>.Instance2.WeaponsInLevel;
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(new Action<WeaponAsset>(context.AddWeaponIfMatch1));
            context.AffordableWeapons.ForEach(new Action<WeaponAsset>(context.RemovePendingWeapon13));
            base.StartCoroutine(this.BuildSlotsRoutineB());
        }

        /// <summary>
        /// The only close path here that passes true to EquipWeapon; the others pass false.
        /// </summary>
        public void ReloadPanel()
        {
            Singleton<LevelController>.Instance2.EquipWeapon(this.CurrentWeapon(), true);
            ((DefenseDialogWindowsController)this).OpenPanel();
        }

        /// <summary>
        /// The record must come before the refresh, because the redraw reads selectedWeapon.
        /// </summary>
        private void OnPrimaryWeaponPicked(WeaponAsset weapon)
        {
            this.RecordSelectedWeapon(weapon);
            this.RefreshPreviewDetails();
        }

        /// <summary>
        /// Goes through the SelectedWeapon setter, then redraws via RefreshWeaponDetails.
        /// </summary>
        private void OnWeaponPreviewSelected(WeaponAsset weapon)
        {
            this.SelectedWeapon = weapon;
            this.RefreshDetails();
        }

        private void ReplaceSelectedWeapon(WeaponAsset weapon)
        {
            this.selectedWeapon = weapon;
        }

        /// <summary>
        /// Follows the same sequence as OpenPrimaryShop, with different spawn and filter callbacks
        /// and OnPrimaryWeaponPicked as the listener.
        /// </summary>
        public void OpenSecondaryShop(bool isGeneratorMode)
        {
            List<WeaponAsset> weapons;
            WeaponListContext context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isGeneratorMode;
            weapons = isGeneratorMode ? Singleton<LevelController>.Instance2.ShieldWeapons : Singleton<LevelController>.Instance2.AvailableWeapons;
            if (priceSelector == null)
            {
                priceSelector = new Func<WeaponAsset, int>(PriceSortKey);
            }
            weapons = weapons.OrderBy<WeaponAsset, int>(priceSelector).ToList<WeaponAsset>();
            weapons.ForEach(new Action<WeaponAsset>(context.SpawnCardResetLocalTier));
            WeaponContainerGUIController.WeaponSelected.AddListener(new UnityAction<WeaponAsset>(this.OnPrimaryWeaponPicked));
            context.PendingWeapons = isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapons : Singleton<LevelController>.Instance2.WeaponsInLevel;
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(new Action<WeaponAsset>(context.AddWeaponIfMatch18));
            context.AffordableWeapons.ForEach(new Action<WeaponAsset>(context.RemovePendingWeapon7));
            base.StartCoroutine(this.RunMaskRoutine());
        }

        private static int ReadPriceKey(WeaponAsset weapon)
        {
            return weapon.price;
        }

        private void RecordSelectedWeapon(WeaponAsset weapon)
        {
            this.selectedWeapon = weapon;
        }

        /// <summary>
        /// If nothing is picked, caches the mode's current weapon from LevelController.
        /// </summary>
        private WeaponAsset ResolveCurrentWeapon()
        {
            if (this.selectedWeapon == null)
            {
                this.selectedWeapon = this.isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapon : Singleton<LevelController>.Instance2.EquippedWeapon;
            }
            return this.selectedWeapon;
        }

        /// <summary>
        /// The filter pass here uses QueueWeaponIfCostAndRankReached instead of an AddWeaponIfMatch
        /// callback.
        /// </summary>
        public void RefreshWeaponShop(bool isGeneratorMode)
        {
            List<WeaponAsset> weapons;
            WeaponListContext context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isGeneratorMode;
            weapons = isGeneratorMode ? Singleton<LevelController>.Instance2.ShieldWeapons : Singleton<LevelController>.Instance2.AvailableWeapons;
            if (priceSelector == null)
            {
                priceSelector = new Func<WeaponAsset, int>(ReadPriceKey);
            }
            weapons = weapons.OrderBy<WeaponAsset, int>(priceSelector).ToList<WeaponAsset>();
            weapons.ForEach(new Action<WeaponAsset>(context.SpawnWorldContainer3));
            WeaponContainerGUIController.WeaponSelected.AddListener(new UnityAction<WeaponAsset>(this.OnWeaponSelectedJ));
            context.PendingWeapons = isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapons : Singleton<LevelController>.Instance2.WeaponsInLevel;
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(new Action<WeaponAsset>(context.QueueWeaponIfCostAndRankReached));
            context.AffordableWeapons.ForEach(new Action<WeaponAsset>(context.RemovePendingWeapon8));
            base.StartCoroutine(this.RunMaskRoutine());
        }

        /// <summary>
        /// Runs the base confirm first, then plays the shop audio from the games asset.
        /// </summary>
        public override void ResumeOnShow()
        {
            base.ForwardConfirm();
            Singleton<PlayerController>.Instance2.PlayAudioCross(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameShopAudio, true);
        }

        private IEnumerator SecondaryShopRoutine()
        {
            ShopRoutineState routine = new ShopRoutineState();
            routine.shop = this;
            return routine;
        }

        /// <summary>
        /// The same lazy fallback as the other resolvers: fills selectedWeapon from LevelController
        /// only when it is null.
        /// </summary>
        private WeaponAsset ResolveActiveWeapon()
        {
            if (this.selectedWeapon == null)
            {
                this.selectedWeapon = this.isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapon : Singleton<LevelController>.Instance2.EquippedWeapon;
            }
            return this.selectedWeapon;
        }

        /// <summary>
        /// The second pass uses DropSoldWeapon and the coroutine is BuildItemsRoutineB.
        /// </summary>
        public void RefreshSecondaryShop(bool isGeneratorMode)
        {
            List<WeaponAsset> weapons;
            WeaponListContext context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isGeneratorMode;
            weapons = isGeneratorMode ? Singleton<LevelController>.Instance2.ShieldWeapons : Singleton<LevelController>.Instance2.AvailableWeapons;
            if (priceSelector == null)
            {
                priceSelector = new Func<WeaponAsset, int>(GetWeaponPrice2);
            }
            weapons = weapons.OrderBy<WeaponAsset, int>(priceSelector).ToList<WeaponAsset>();
            weapons.ForEach(new Action<WeaponAsset>(context.SpawnCardResetLocal));
            WeaponContainerGUIController.WeaponSelected.AddListener(new UnityAction<WeaponAsset>(this.OnWeaponSelectedK));
            context.PendingWeapons = isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapons : Singleton<LevelController>.Instance2.WeaponsInLevel;
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(new Action<WeaponAsset>(context.AddWeaponIfMatch7));
            context.AffordableWeapons.ForEach(new Action<WeaponAsset>(context.DropSoldWeapon));
            base.StartCoroutine(this.BuildItemsRoutineB());
        }

        public override void StartNoticeCoroutine()
        {
            base.ReloadPanel();
            Singleton<PlayerController>.Instance2.ChangeAudio(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().gameShopAudio, false);
        }

        private IEnumerator WeaponListRoutine()
        {
            ShopRoutineState routine = new ShopRoutineState();
            routine.shop = this;
            return routine;
        }

        private static int WeaponCostKey(WeaponAsset weapon)
        {
            return weapon.price;
        }

        /// <summary>
        /// The filter pass uses QueueWeaponIfCostAndLevelOk and the second pass DropUnusedWeapon
        /// before RunMaskRoutine starts.
        /// </summary>
        public void RebuildWeaponShop(bool isGeneratorMode)
        {
            List<WeaponAsset> weapons;
            WeaponListContext context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isGeneratorMode;
            weapons = isGeneratorMode ? Singleton<LevelController>.Instance2.ShieldWeapons : Singleton<LevelController>.Instance2.AvailableWeapons;
            if (priceSelector == null)
            {
                priceSelector = new Func<WeaponAsset, int>(PriceKey);
            }
            weapons = weapons.OrderBy<WeaponAsset, int>(priceSelector).ToList<WeaponAsset>();
            weapons.ForEach(new Action<WeaponAsset>(context.SpawnLocalContainer4));
            WeaponContainerGUIController.WeaponSelected.AddListener(new UnityAction<WeaponAsset>(this.OnWeaponSelectedI));
            context.PendingWeapons = isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapons : Singleton<LevelController>.Instance2.WeaponsInLevel;
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(new Action<WeaponAsset>(context.QueueWeaponIfCostAndLevelOk));
            context.AffordableWeapons.ForEach(new Action<WeaponAsset>(context.DropUnusedWeapon));
            base.StartCoroutine(this.RunMaskRoutine());
        }

        /// <summary>
        /// Equips the current weapon with flag false before focusing the panel.
        /// </summary>
        public void ConfirmUpgradePurchase()
        {
            Singleton<LevelController>.Instance2.EquipWeapon(this.CurrentWeapon(), false);
            ((DefenseDialogWindowsController)this).FocusPanel();
        }

        private static int PriceSortKey(WeaponAsset weapon)
        {
            return weapon.price;
        }

        /// <summary>
        /// Redraws every detail widget from the current selection compared against the weapon the
        /// level controller has for this mode, and then refills the mask slots.
        /// </summary>
        private void RefreshWeaponDetails()
        {
            string str;
            WeaponAsset asset;
            float num;
            float num2;
            float num3;
            float num4;
            // The assigner carries one running SlotIndex through all three mask passes, so each
            // pass continues where the previous one stopped.
            AssetSlotAssigner assigner = new AssetSlotAssigner();
            assigner.Owner = this;
            this.NameText.text = LocalizationManager.BuildSoundAssetKey(this.ResolveSelectedWeapon2().name_tag, false);
            str = LocalizationManager.BuildSkillIconKey(this.ActiveWeapon().description_tag, true);
            this.DescriptionText.text = PathTemplate.FormatTemplate<WeaponAsset>(str, this.SelectedWeapon, 0);
            // Read fresh from LevelController rather than from the cached field, so it is the
            // weapon in use for comparison, not the one being previewed.
            asset = this.isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapon : Singleton<LevelController>.Instance2.EquippedWeapon;
            this.PriceText.text = this.ResolveWeaponAsset().price.ToString();
            // Both conditions must hold. With Health 250 and price 300 the button is disabled even
            // when CurrentState meets the weapon's level.
            this.BuyButton.interactable = Singleton<LevelController>.Instance2.Health >= this.ResolveWeaponAsset().price && Singleton<LevelController>.Instance2.CurrentState >= this.ResolveSelectedWeapon().level;
            // The buy button is hidden when the selection is already the weapon in use. The badge
            // is shown when the in-use weapon equals PreviewWeapon.
            this.BuyButton.gameObject.SetActive(asset != this.ResolveSelectedWeapon2());
            this.EquippedBadge.SetActive(asset == this.PreviewWeapon());
            this.MoneyText.text = Singleton<LevelController>.Instance2.Health.ToDisplayText();
            // The generator mode compares base_physic_defense. The other mode compares DPS from
            // CombatFormulas.GetWeaponDps, for the selection here and for the in-use weapon on the
            // next line.
            num = this.isGeneratorMode ? this.ResolveSelectedWeapon2().base_physic_defense : CombatFormulas.GetWeaponDps(this.CurrentWeapon());
            num2 = this.isGeneratorMode ? asset.base_physic_defense : CombatFormulas.GetWeaponDps(asset);
            this.DefenseText.text = (this.isGeneratorMode ? LocalizationManager.ResolveShellText("LEVELUP", true) : LocalizationManager.GetTextByTag("LEVELUP Invoke event {0} object: {1}", false)) + num;
            // Selection value minus in-use value. A selection at 40 against 25 gives 15.
            num3 = (this.isGeneratorMode ? this.ActiveWeapon().base_physic_defense : CombatFormulas.GetWeaponDps(this.ResolveTargetWeapon())) - num2;
            // The label is hidden only when num3 exactly equals this constant. Otherwise the
            // prefix and the colour are each chosen by comparing num3 with their own constant.
            if (num3 != 1573f)
            {
                this.DefenseDifferenceText.gameObject.SetActive(true);
                this.DefenseDifferenceText.text = (num3 > 1036f ? "array" : string.Empty) + string.Format("position", num3);
                this.DefenseDifferenceText.color = num3 > 1446f ? this.PositiveColor : this.NegativeColor;
            }
            else
            {
                this.DefenseDifferenceText.gameObject.SetActive(false);
            }
            // Only the non-generator mode writes DurabilityText; in generator mode the label keeps
            // its earlier text.
            if (!this.isGeneratorMode)
            {
                num4 = this.PreviewWeapon().durability;
                this.DurabilityText.text = LocalizationManager.ResolveSegmentedText("action", false) + "HP" + num4;
            }
            // Reset to 0 so masks fill from the first slot. Equipment masks go first, then defense
            // masks, then target chance masks.
            assigner.SlotIndex = 0;
            this.ResolveSelectedWeapon().equipmentMasks.ForEach(new Action<MaskAsset>(assigner.ForwardMaskToSlot16Hold));
            this.PreviewWeapon().defenseMasks.ForEach(new Action<MaskAsset>(assigner.ApplyMaskIcon));
            this.ResolveSelectedWeapon2().targetMasksChance.ForEach(new Action<MaskAssetChance>(assigner.ForwardMaskToSlot25Advance));
            // Clears slots past the last placed mask. With 5 slots and 3 masks placed, slots 3 and
            // 4 receive SetInfo(null).
            if (assigner.SlotIndex < this.MaskSlots.Count)
            {
                while (assigner.SlotIndex < this.MaskSlots.Count)
                {
                    this.MaskSlots[assigner.SlotIndex].SetInfo(null);
                    assigner.SlotIndex++;
                }
            }
        }

        /// <summary>
        /// Equips the active weapon with flag false, then clears through the base panel.
        /// </summary>
        public void DestroySelfCheck()
        {
            Singleton<LevelController>.Instance2.EquipWeapon(this.ActiveWeapon(), false);
            ((DefenseDialogWindowsController)this).ClearOnOpenBase();
        }

        /// <summary>
        /// The common target of the lettered OnWeaponSelected handlers: it stores the weapon, then
        /// redraws.
        /// </summary>
        private void OnWeaponSlotSelected(WeaponAsset weapon)
        {
            this.SetCurrentWeapon(weapon);
            this.RefreshDetails();
        }

        /// <summary>
        /// The filter callbacks are AddWeaponIfMatch4 and RemovePendingWeapon10, and the coroutine
        /// is BuildSlotsRoutineD.
        /// </summary>
        public void RebuildSecondaryShop(bool isGeneratorMode)
        {
            List<WeaponAsset> weapons;
            WeaponListContext context = new WeaponListContext();
            context.Shop = this;
            this.isGeneratorMode = isGeneratorMode;
            weapons = isGeneratorMode ? Singleton<LevelController>.Instance2.ShieldWeapons : Singleton<LevelController>.Instance2.AvailableWeapons;
            if (priceSelector == null)
            {
                priceSelector = new Func<WeaponAsset, int>(PriceKey);
            }
            weapons = weapons.OrderBy<WeaponAsset, int>(priceSelector).ToList<WeaponAsset>();
            weapons.ForEach(new Action<WeaponAsset>(context.SpawnLocalContainer2));
            WeaponContainerGUIController.WeaponSelected.AddListener(new UnityAction<WeaponAsset>(this.OnWeaponSelectedH));
            context.PendingWeapons = isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapons : Singleton<LevelController>.Instance2.WeaponsInLevel;
            context.AffordableWeapons = new List<WeaponAsset>();
            context.PendingWeapons.ForEach(new Action<WeaponAsset>(context.AddWeaponIfMatch4));
            context.AffordableWeapons.ForEach(new Action<WeaponAsset>(context.RemovePendingWeapon10));
            base.StartCoroutine(this.BuildSlotsRoutineD());
        }

        /// <summary>
        /// Clears the base close handler, then switches to the shop audio with flag false.
        /// </summary>
        public override void BlockBackButtonOnShow()
        {
            base.ClearCloseHandler();
            Singleton<PlayerController>.Instance2.ChangeAudio(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameShopAudio, false);
        }

        /// <summary>
        /// Returns an unstarted ShopRoutineState linked to this shop.
        /// </summary>
        private IEnumerator WeaponShopRoutine()
        {
            ShopRoutineState routine = new ShopRoutineState();
            routine.shop = this;
            return routine;
        }

        private void CacheSelectedWeapon(WeaponAsset weapon)
        {
            this.selectedWeapon = weapon;
        }

        private IEnumerator ShopItemRoutine()
        {
            ShopRoutineState routine = new ShopRoutineState();
            routine.shop = this;
            return routine;
        }

        /// <summary>
        /// Stores the weapon through SetSelectedWeaponA, then calls RefreshEquipDetails.
        /// </summary>
        private void OnWeaponDetailsSelected(WeaponAsset weapon)
        {
            this.SetSelectedWeaponA(weapon);
            this.RefreshEquipDetails();
        }

        /// <summary>
        /// The getter applies the same mode-based lazy fallback. Setting null makes the next read
        /// fetch the level controller's weapon again.
        /// </summary>
        private WeaponAsset SelectedWeapon
        {
            get
            {
                if (this.selectedWeapon == null)
                {
                    this.selectedWeapon = this.isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapon : Singleton<LevelController>.Instance2.EquippedWeapon;
                }
                return this.selectedWeapon;
            }
            set
            {
                this.selectedWeapon = value;
            }
        }

        /// <summary>
        /// These wrappers all route through SelectedWeapon, so they share its fallback and its
        /// cache.
        /// </summary>
        private WeaponAsset ResolveSelectedWeapon() { return SelectedWeapon; }
        private WeaponAsset ResolveSelectedWeaponB() { return SelectedWeapon; }
        private WeaponAsset ResolveTargetWeapon() { return SelectedWeapon; }
        private void SetSelectedWeaponA(WeaponAsset weapon) { SelectedWeapon = weapon; }
        private void SetSelectedWeaponB(WeaponAsset weapon) { SelectedWeapon = weapon; }
        private void RefreshDetails() { RefreshWeaponDetails(); }
        private void SelectAndRefresh(WeaponAsset weapon) { OnWeaponSlotSelected(weapon); }
        /// <summary>
        /// These lettered handlers are all passed straight to OnWeaponSlotSelected; which one is
        /// subscribed depends on the open method used.
        /// </summary>
        private void OnWeaponSelectedD(WeaponAsset weapon) { OnWeaponSlotSelected(weapon); }
        private void OnWeaponSelectedF(WeaponAsset weapon) { OnWeaponSlotSelected(weapon); }
        private void OnWeaponSelectedH(WeaponAsset weapon) { OnWeaponSlotSelected(weapon); }
        private void OnWeaponSelectedI(WeaponAsset weapon) { OnWeaponSlotSelected(weapon); }
        private void OnWeaponSelectedJ(WeaponAsset weapon) { OnWeaponSlotSelected(weapon); }
        private void OnWeaponSelectedK(WeaponAsset weapon) { OnWeaponSlotSelected(weapon); }
        /// <summary>
        /// Both return the enumerator from RunShopRoutine; it still needs StartCoroutine to run.
        /// </summary>
        private IEnumerator BuildSlotsRoutineB() { return RunShopRoutine(); }
        private IEnumerator BuildSlotsRoutineD() { return RunShopRoutine(); }
        /// <summary>
        /// Each returns weapon.price, so any of them yields the same ascending order when cached in
        /// priceSelector.
        /// </summary>
        private static int GetWeaponPrice2(WeaponAsset weapon) { return weapon.price; }
        private static int PriceKey(WeaponAsset weapon) { return weapon.price; }
        private static int PriceKeyFifth(WeaponAsset weapon) { return weapon.price; }

        /// <summary>
        /// Equips the resolved weapon with flag false, then shows the back button through the base
        /// panel.
        /// </summary>
        public void ResumeOnCloseAlt()
        {
            Singleton<LevelController>.Instance2.EquipWeapon(this.ResolveWeaponAsset(), false);
            ((DefenseDialogWindowsController)this).ShowBackButtonOnHide();
        }

        /// <summary>
        /// Lazy resolver used by the price label and the buy check, so both read the same cached
        /// weapon.
        /// </summary>
        private WeaponAsset ResolveWeaponAsset()
        {
            if (this.selectedWeapon == null)
            {
                this.selectedWeapon = this.isGeneratorMode ? Singleton<LevelController>.Instance2.SelectedWeapon : Singleton<LevelController>.Instance2.EquippedWeapon;
            }
            return this.selectedWeapon;
        }

        /// <summary>
        /// Resets the base panel, then resets the cross-faded shop audio with flag false.
        /// </summary>
        public override void DestroyViewOnShow()
        {
            base.ResetPanel();
            Singleton<PlayerController>.Instance2.ResetAudioCross(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameShopAudio, false);
        }
    }
}
