/*
 * Fills a card's name, description, stat and mask-slot widgets from either an amulet asset or a
 * weapon asset. Text comes from LocalizationManager tags, and the description is expanded by
 * PathTemplate.FormatTemplate against the asset and a level. The amulet path hides every mask slot
 * and both value texts. The weapon path fills the value texts and assigns mask slots in order.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Telravo;
using Defense.Core.Assets;
using System.Collections.Generic;

namespace Defense.GUI
{
    public class CompleteUpdateCard : MonoBehaviour
    {
        public List<MaskInfo> Masks;
        public Text PrimaryValueText;
        public Text SecondaryValueText;
        public Text NameText;
        public Text DescriptionText;

        /// <summary>
        /// The level is passed only to the description template. Masks and value texts are
        /// deactivated here rather than filled.
        /// </summary>
        public void SetAmuletAsset(AmuletAsset amuletAsset, int level)
        {
            Masks.ForEach(maskInfo => maskInfo.gameObject.SetActive(false));

            PrimaryValueText.gameObject.SetActive(false);
            SecondaryValueText.gameObject.SetActive(false);

            NameText.text = LocalizationManager.GetTextByTag(amuletAsset.name_tag, false);
            string description = LocalizationManager.GetTextByTag(amuletAsset.description_tag, false);

            DescriptionText.text = PathTemplate.FormatTemplate(description, amuletAsset, level);
        }

        public void SetAssetWeapon(WeaponAsset weaponAsset)
        {                 
            NameText.text = LocalizationManager.GetTextByTag(weaponAsset.name_tag, false);
            string description = LocalizationManager.GetTextByTag(weaponAsset.description_tag, false);

            DescriptionText.text = PathTemplate.FormatTemplate(description, weaponAsset, 0);
            // Every weapon type except Shield counts as a damage weapon and shows DPS plus
            // durability. A Shield shows base physical defense and an empty secondary line.
            bool isDamageWeapon = weaponAsset.type != WeaponType.Shield;
            float weaponProperty = isDamageWeapon ? CombatFormulas.GetWeaponDps(weaponAsset) : weaponAsset.base_physic_defense;
            PrimaryValueText.text = (isDamageWeapon ? LocalizationManager.GetTextByTag("GUI@weapon_props_damage", false) : LocalizationManager.GetTextByTag("GUI@weapon_props_defense", false)) + weaponProperty;
            if (isDamageWeapon)
            {
                float weaponDurability = weaponAsset.durability;
                SecondaryValueText.text = LocalizationManager.GetTextByTag("GUI@weapon_props_durability", false) + " " + weaponDurability;
            }
            else
            {
                SecondaryValueText.text = string.Empty;
            }


            // One counter is shared by the three loops, so slots fill in order: equipment masks,
            // then defense masks, then target masks. Any slot left over is cleared. For example,
            // with 2 equipment, 1 defense and 0 target masks and 4 slots, slots 0–1 get equipment,
            // slot 2 gets defense and slot 3 gets null.
            int i = 0;
            weaponAsset.equipmentMasks.ForEach(delegate(MaskAsset mask)
            {
                // This throws once the combined mask count exceeds the number of slots. Slots
                // already assigned stay set.
                if (i >= Masks.Count)
                {
                    throw new Exception("Сумарное количество масок на оружие не должно быть более 4-х");
                }
                Masks[i].SetAsset(mask);i++;});

            weaponAsset.defenseMasks.ForEach(delegate(MaskAsset mask)
            {
                if (i >= Masks.Count)
                {
                    throw new Exception("Сумарное количество масок на оружие не должно быть более 4-х");
                }
                Masks[i].SetAsset(mask);i++;});

            weaponAsset.targetMasksChance.ForEach(delegate(MaskAssetChance maskChance)
            {
                if (i >= Masks.Count)
                {
                    throw new Exception("Сумарное количество масок на оружие не должно быть более 4-х");
                }
                Masks[i].SetAsset(maskChance.mask);i++;});

            // Slots past the last assigned mask are reset with SetAsset(null), so masks from an
            // earlier weapon are not left showing.
            if (i < Masks.Count)
            {
                while (i < Masks.Count)
                {
                    Masks[i].SetAsset(null);i++;
                }
            }
        }
    }
}
