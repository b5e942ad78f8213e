/*
 * Keeps the hero's mana, turns it into the percentages and widths its health-and-mana bar draws,
 * and reacts to level-wide weapon, skill and item events. The setter of CurrentMana is the single
 * place mana changes are recorded and broadcast, and every path that changes mana then calls
 * OnHealthChanged so the bar is redrawn. Start fills mana and subscribes to LevelController
 * events, and OnDestroy removes those same handlers. Mana regenerates during UpdateCombat, is
 * spent through ApplyManaCost, and its ceiling depends on the asset, the active masks and an
 * adjustable offset.
 */
using Defense.Core.Assets;
using Telravo;
using Telravo.Serialized;
using UnityEngine;
using UnityEngine.Events;

namespace Defense.LevelGame
{
    public class HeroMechanic : CharacterMechanic<HeroesAsset>, IUnitSkillSource
    {
        /// <summary>
        /// Subtracted from both the mask-adjusted maximum and the unmasked baseline, so one value
        /// lowers both.
        /// </summary>
        private float _maxManaOffset;
        /// <summary>
        /// Raw stored value, which is not clamped and can drop below zero after ApplyManaCost;
        /// readers see it clamped through CurrentMana.
        /// </summary>
        private float _mana;

        internal NoArgEvent WeaponChanged = new NoArgEvent();
        internal NoArgEvent LevelSelected = new NoArgEvent();
        internal OneArgEvent<DamageInfo2> DamageTaken = new OneArgEvent<DamageInfo2>();

        /// <summary>
        /// Static, so listeners get the mana of every hero instance on one shared event.
        /// </summary>
        public static OneArgEvent<float> ManaChanged = new OneArgEvent<float>();

        /// <summary>
        /// Starts at float.MaxValue so the first assignment to CurrentMana always records a value;
        /// it keeps the unclamped value, which may be negative.
        /// </summary>
        public float LowestRecordedMana = float.MaxValue;

        internal bool God;

        /// <summary>
        /// Names are matched case-sensitively, and an unknown name returns a new empty AudioAsset
        /// instead of null.
        /// </summary>
        internal override AudioAsset GetDirectAudio(string audioName) {
            switch (audioName)
            {
                case "death": return this.Asset.death_audio;
                case "fwd": return this.Asset.fwd_audio;
                case "bwd": return this.Asset.bwd_audio;
                case "hit_block": return this.Asset.hit_block_audio;
                case "joy": return this.Asset.joy_audio;
                case "Onehand_combo_1": return this.Asset.onehand_combo_1_audio;
                case "Onehand_combo_2": return this.Asset.onehand_combo_2_audio;
                case "Onehand_combo_3": return this.Asset.onehand_combo_3_audio;
                case "Twohand_combo_1": return this.Asset.twohand_combo_1_audio;
                case "Twohand_combo_2": return this.Asset.twohand_combo_2_audio;
                case "Twohand_combo_3": return this.Asset.twohand_combo_3_audio;
                case "Wand_combo_1": return this.Asset.wand_combo_1_audio;
                case "Wand_combo_2": return this.Asset.wand_combo_2_audio;
                case "Wand_combo_3": return this.Asset.wand_combo_3_audio;
                case "Bow_combo_1": return this.Asset.bow_combo_1_audio;
                case "Bow_combo_2": return this.Asset.bow_combo_2_audio;
                case "Bow_combo_3": return this.Asset.bow_combo_3_audio;
                case "reload": return this.Asset.reload_audio;
                default: return new AudioAsset();
            }
        }

        public float CurrentMana
        {
            get => Mathf.Clamp(_mana, 0f, MaxMana);
            // ManaChanged fires on every assignment, even when the value is unchanged or later
            // clamped, so clamp-after-add callers raise it twice.
            private set
            {
                if (value < LowestRecordedMana) LowestRecordedMana = value;
                _mana = value;
                ManaChanged.Invoke(value);
            }
        }

        public float MaxMana
        {
            get => CombatFormulas.GetMaskMaxMp(this.Asset, this.Masks) - this._maxManaOffset;
            // The assigned value becomes the offset, so reading MaxMana afterwards gives the mask
            // maximum minus that value.
            set => this._maxManaOffset = value;
        }

        /// <summary>
        /// Unmasked maximum mana minus the offset; the bar percentages below use it as the 100%
        /// baseline that masks can raise or lower.
        /// </summary>
        public float MinimumHealth => CombatFormulas.GetMaxMp(this.Asset) - this._maxManaOffset;

        public float ManaPerTick => CombatFormulas.GetMpRegen(this.Asset);

        public float ManaRegenRate => CombatFormulas.GetMaskMpRegen(this.Asset, this.Masks);

        public float GetMaximumManaA() => MaxMana;
        public float GetMaximumHealthA() => MaxHealth;
        public float GetMaximumHealthB() => BaseHealth;
        public float GetMaskCount() => Masks.ActiveMasks().Count;

        internal float DefenseDelay => this.Asset.defense_delay;

        private float BonusManaPercent
        {
            get
            {
                // Portion of mana above the baseline as a share of the mask bonus, e.g. baseline
                // 100, max 150, current 130 gives 30*100/50 = 60. A positive bonus means current
                // exceeds the baseline, and current is clamped to MaxMana, so the divisor is
                // positive.
                float baseMana = MinimumHealth;
                float bonus = CurrentMana - baseMana;
                if (bonus > 0f)
                {
                    return bonus * 100f / (MaxMana - baseMana);
                }
                return 0f;
            }
        }

        private float ReducedManaPercent
        {
            get
            {
                float maxMana = MaxMana;
                float baseMana = MinimumHealth;
                // Only when masks push the maximum below baseline, e.g. max 80 over baseline 100
                // gives 80.
                if (maxMana < baseMana)
                {
                    return maxMana * 100f / baseMana;
                }
                return 0f;
            }
        }

        private float BaseManaPercent
        {
            get
            {
                float baseMana = MinimumHealth;
                // Full once current reaches the baseline; below it, e.g. 50 of 100 gives 50. A
                // zero baseline always returns 100 because current is clamped to at least zero.
                if (CurrentMana >= baseMana)
                {
                    return 100f;
                }
                return CurrentMana * 100f / baseMana;
            }
        }

        public float AttackRadius { get { return Range; } }

        public float massRadius { get { return MoveTestDistance; } }

        private float BonusManaBarWidth
        {
            get
            {
                float baseMana = MinimumHealth;
                // Extra bar length for the mask bonus relative to hp_bar_width, e.g. max 150,
                // baseline 100 gives 0.5 of the width; it is negative when MaxMana is below
                // baseline.
                return (MaxMana - baseMana) * 100f / baseMana / 100f * this.Asset.hp_bar_width;
            }
        }

        protected override void Start() {
            base.Start();
            // Filled before subscribing and before the first bar refresh, so the initial draw
            // shows full mana.
            this.CurrentMana = this.MaxMana;
            LevelController.OnWeaponSelected.AddListener(new UnityAction<WeaponAsset>(this.SelectWeapon));
            LevelController.OnSkillGranted.AddListener(new UnityAction<SkillSlot>(this.SelectSkill));
            LevelController.ItemUsed.AddListener(new UnityAction<ItemAsset, int, bool>(this.UseItem));
            this.OnHealthChanged();
        }

        private void OnDestroy() {
            // Fresh delegates over the same instance methods compare equal, so they match the ones
            // added in Start.
            LevelController.OnWeaponSelected.RemoveListener(new UnityAction<WeaponAsset>(this.SelectWeapon));
            LevelController.OnSkillGranted.RemoveListener(new UnityAction<SkillSlot>(this.SelectSkill));
            LevelController.ItemUsed.RemoveListener(new UnityAction<ItemAsset, int, bool>(this.UseItem));
        }

        public override void IncreaseMana(float value) {
            base.IncreaseMana(value);
            this.CurrentMana += value;
            this.CurrentMana = Mathf.Clamp(this.CurrentMana, 0f, this.MaxMana);
            this.OnHealthChanged();
        }

        internal void ApplyManaCost(float cost) {
            // Zero or negative costs are ignored, so this path never adds mana.
            if (cost <= 0f) {
                return;
            }
            // No clamp here, so _mana can fall below zero while CurrentMana reads zero.
            this.CurrentMana -= cost;
            this.OnHealthChanged();
        }

        protected override void UpdateCombat() {
            base.UpdateCombat();
            float regenRate = this.ManaRegenRate;
            float perTick = this.ManaPerTick;

            // Two independent regen sources per call; only the first pauses while isInvulnerable.
            // E.g. max 100, current 95, perTick 3, regenRate 4 gives 98, then 102 clamped to 100.
            if (perTick > 0f && this.CurrentMana < this.MaxMana && !this.isInvulnerable)
            {
                this.CurrentMana += perTick;
                this.CurrentMana = Mathf.Clamp(this.CurrentMana, 0f, this.MaxMana);
                this.OnHealthChanged();
            }

            if (regenRate > 0f && this.CurrentMana < this.MaxMana)
            {
                this.CurrentMana += regenRate;
                this.CurrentMana = Mathf.Clamp(this.CurrentMana, 0f, this.MaxMana);
                this.OnHealthChanged();
            }
        }

        protected override void OnHealthChanged() {
            base.OnHealthChanged();
            // The bar is only drawn when a GUI is attached; mana state still updates without one.
            if (this.characterGui != null)
            {
                this.characterGui.ShowDawnBarFull(this.Asset.infografic_offset, this.Asset.hp_bar_width, this.HealthPercent, this.BaseManaPercent, this.HealthPercentRemaining, this.BonusManaPercent, this.MaxHealthPercent, this.ReducedManaPercent, this.HlthBarScale, this.BonusManaBarWidth);
            }
        }

        protected override void ApplyMaskEffects(MaskAsset mask) {
            base.ApplyMaskEffects(mask);
            // Only the Muted condition adds behaviour on top of the base mask handling.
            if (mask.condition == ConditionKind.Muted) {
                this.ChangeCondition<VoiceMuteState>();
            }
        }

        public override DamageInfo2 SetDamage(DamageInfo2 damage) {
            // God mode returns before the base is called, so no damage is applied and DamageTaken
            // does not fire.
            if (this.God) {
                return null;
            }
            DamageInfo2 result = base.SetDamage(damage);
            // A null result from the base is treated as damage not applied and raises no event.
            if (result == null) {
                return null;
            }
            // Listeners receive the incoming damage argument, not the returned result.
            this.DamageTaken.Invoke(damage);
            return result;
        }

        /// <summary> 
        /// ItemAsset instance or EquippedActionContainer.InstanceIndex.empty for remove item.
        /// </summary>
        private void UseItem(ItemAsset item, int slotIndex, bool replace) {
            // -1 means there is no slot to clear; any other index clears that slot before the new
            // item's masks are added.
            if (slotIndex != -1)
            {
                Singleton<LevelController>.Instance2.ClearEquippedItem(null, slotIndex);
            }
            item.equipmentMasks.ForEach(AddEquipmentMask);
            Singleton<LevelController>.Instance2.TriggerActions(item, base.transform, this, RaiseItemEvent, 0f);
        }

        private void RaiseItemEvent(GameObject actionObject) {
            // Expects the spawned action object to carry an ActionController.
            actionObject.GetComponent<ActionController>().InvokeCustomEvent(global::ActionEvent.Item);
        }

        private void AddEquipmentMask(MaskAsset mask) {
            this.AddMask(mask);
        }

        private void SelectSkill(SkillSlot slot) {
            this.Skill = Singleton<LevelController>.Instance2.GetSkillForSlot(slot);
            // The slot is stored as MovementState as well as used to look up the skill.
            this.MovementState = slot;
            this.LevelSelected.Invoke();
        }

        private void SelectWeapon(WeaponAsset weapon) {
            
            // A null weapon returns early and raises no WeaponChanged.
            if (weapon == null) {
                return;
            }
            switch (weapon.type)
            {
                case WeaponType.Onehand:
                case WeaponType.Wand:
                    this.MainWeapon = weapon;
                    break;
                case WeaponType.Twohand:
                case WeaponType.Bow:
                    this.MainWeapon = weapon;
                    this.ActiveWeapon = null;
                    break;
                case WeaponType.Shield:
                    this.ActiveWeapon = weapon;
                    // A shield cannot pair with a two-handed or bow main weapon, so that main
                    // weapon is swapped for the alternate starting weapon.
                    if (this.MainWeapon.type == WeaponType.Twohand ||
                        this.MainWeapon.type == WeaponType.Bow) {
                        this.MainWeapon = Singleton<AssetDataBaseManager>.Instance2.GetStartingWeaponAlt();
                    }
                    break;
            }

            // Fires for every non-null weapon, including types that match no case and change
            // nothing.
            this.WeaponChanged.Invoke();
        }
    }
}
