/*
 * Specializes the shared character behaviour for units driven by a UnitAsset. Most members read
 * values straight from Asset. The overrides call the base method first and then add unit-specific
 * steps. SpawnTowerFull receives the Scriptable passed as killedBy, hands rewards and souls to
 * LevelController.Instance2, and publishes a UnitKillToken through TokenManager.Instance2. AddMask
 * filters masks before they reach the base class, and GetDirectAudio maps event keys to the
 * asset's clips.
 */
using UnityEngine;
using System.Collections.Generic;
using Telravo.Serialized;
using Defense.Core.Assets;

namespace Defense.LevelGame
{
    public class UnitMechanic : CharacterMechanic<UnitAsset>, IUnitSkillSource
    {
        #region Unity Event Functions

        protected override void Start()
        {
            base.Start();
        }

        #endregion

        #region Protected Methods

        protected override void ApplyMaskEffects(MaskAsset mask_asset)
        {
            base.ApplyMaskEffects(mask_asset);
            // Runs after the base has applied the mask, so the condition change follows any base
            // effects; only a mask whose condition equals ConditionKind.MJJKLPMAHOE switches this
            // unit to WeaponAnimationState.
            if (mask_asset.condition == ConditionKind.MJJKLPMAHOE)
                this.ChangeCondition<WeaponAnimationState>();
        }

        protected override void OnHealthChanged()
        {
            base.OnHealthChanged();
            // characterGui may be absent, so the bar update is skipped instead of throwing; the
            // bar uses the asset's offset and width with the current HealthPercent.
            if (characterGui != null)
                characterGui.ShowNightBarSimple(Asset.infografic_offset, Asset.hp_bar_width, HealthPercent);
        }

        protected override void SpawnTowerFull(Scriptable killedBy)
        {
            base.SpawnTowerFull(killedBy);

            // All drops happen at this unit's transform: its currency, one random reward, each
            // item in actoinItems when that list is set, and one soul.
            LevelController.Instance2.AddSpawnedUnits(CurrencyProperty, transform, Asset.infografic_offset);
            LevelController.Instance2.DropRandomReward(transform, false);
            if (Asset.actoinItems != null)
                Asset.actoinItems.ForEach(item => LevelController.Instance2.DropItemReward(item, transform));
            LevelController.Instance2.DropSouls(transform, 1, true);
            ShellAsset shell_asset = null;
            WeaponAsset weapon_asset = null;
            // killedBy is split by type, so at most one of shell_asset and weapon_asset is
            // non-null; any other Scriptable leaves both null in the token.
            if (killedBy is ShellAsset)
                shell_asset = killedBy as ShellAsset;
            else if (killedBy is WeaponAsset)
                weapon_asset = killedBy as WeaponAsset;
            // The token bundles the unit's asset, the killing shell or weapon, the level's
            // selected weapon, the selected hero, the active hero's skin, and the active masks of
            // both this unit and the hero.
            var unit_kill_token = new UnitKillToken(Asset, weapon_asset, LevelController.Instance2.SelectedWeapon, shell_asset, AssetDataBaseManager.Instance2.GetSelectedHero(), LevelController.Instance2.ActiveHero.SkinId, Masks.ActiveMaskList, LevelController.Instance2.ActiveHero.Masks.ActiveMaskList);

            TokenManager.Instance2.PublishToken(TokenKind.FGIGBLGDPBB, unit_kill_token);
        }

        internal override AudioAsset GetDirectAudio(string key)
        {
            switch (key)
            {
                case "Onehand_combo_1":
                    return Asset.attack_audio;
                case "death":
                    return Asset.death_audio;
                case "hit":
                    return Asset.hit_audio;
                case "appear":
                    return Asset.appear_audio;
                // Unknown keys get a fresh AudioAsset instead of null, so callers always receive
                // an object.
                default:
                    return new AudioAsset();
            }
        }

        #endregion

        #region Public Methods

        public override void AddMask(MaskAsset mask)
        {
            // A mask flagged disbleOnBoss is dropped without effect if any of the three class
            // slots is UnitClass.GFIKDCHBDJH; every other mask reaches the base AddMask.
            if (mask.disbleOnBoss)
            {
                if (Asset.unit_class1 == UnitClass.GFIKDCHBDJH || Asset.unit_class2 == UnitClass.GFIKDCHBDJH || Asset.unit_class3 == UnitClass.GFIKDCHBDJH)
                    return;
            }
            base.AddMask(mask);
        }

        #endregion

        #region Get Set

        /// <summary>
        /// Returns 0 when no Collider2D is attached; only the horizontal offset is used.
        /// </summary>
        internal float ColliderOffset { get { Collider2D c = GetComponent<Collider2D>(); return c != null ? c.offset.x : 0f; } }

        internal string GetCurrencyPrice() { return SkillAnimationNameProperty; }

        internal string GetRegenD() { return SkillAnimationNameProperty; }

        internal float SkillRepeatTimeI() { return SkillRepeatTimeProperty; }

        internal bool UsesSkillJ() { return UsesSkillProperty; }

        internal float SkillRepeatTimeProperty
        {
            get { return Asset.skill_time_repeat; }
        }

        internal float SkillRangeProperty
        {
            get { return Asset.skill_range; }
        }

        internal int CurrencyProperty
        {
            get { return Asset.currency; }
        }

        internal List<MaskAssetChance> TargetMaskChances
        {
            get { return Asset.targetMasksChance; }
        }

        internal bool UsesSkillProperty
        {
            get { return Asset.use_skill; }
        }

        internal bool MapPositionCheckDisabledA
        {
            get { return Asset.disableMapPositionCheck; }
        }

        internal List<UnitClass> UnitClassesProperty
        {
            // A new list is built on each read, always holding the three class slots in order with
            // duplicates kept, so changing it leaves the asset untouched.
            get { return new List<UnitClass>() { Asset.unit_class1, Asset.unit_class2, Asset.unit_class3 }; }
        }

        internal float SkillChanceProperty
        {
            get { return Asset.skill_chance; }
        }

        internal string SkillAnimationNameProperty
        {
            get { return Asset.skill_animation_name; }
        }

        internal bool DeleteDisabledProperty
        {
            get { return Asset.disableDelete; }
        }

        #endregion
    }
}
