/*
 * Defines an amulet asset that links a localized name and description, separate enabled and
 * disabled icons for game, hero screen and shop, one talent and a card choose type. Accessors
 * expose the choose type, the name tag and the enabled shop icon. Validation walks the required
 * references in a fixed order and returns the message for the first one that is missing, or null
 * when all are set.
 */
using System;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
    [Serializable]
    public class AmuletAsset : Scriptable, AssetBase
    {
        [Tooltip("Name")] public StringLocalizationAsset name_tag;
        [Tooltip("Description")] public StringLocalizationAsset description_tag;
        [Tooltip("Icon 98 Enable (Game)")] public SpriteAsset icon98enable;
        [Tooltip("Icon 145 Enable (Hero GUI)")] public SpriteAsset icon145enable;
        [Tooltip("Icon 145 Disable (Hero GUI)")] public SpriteAsset icon145disable;
        [Tooltip("Icon Enable (Shop)")] public SpriteAsset shopIconEnable;
        [Tooltip("Icon Disable (Shop)")] public SpriteAsset shopIconDisable;
        /// <summary>
        /// The attribute restricts this reference to TalentAsset; validation additionally rejects
        /// leaving it empty.
        /// </summary>
        [ComponentType(typeof(TalentAsset), int.MaxValue, false)][Tooltip("Talent")] public TalentAsset talent;
        [Tooltip("Choose Type")] public CardChooseType chooseType;
        public CardChooseType GetChooseType()
        {
            return chooseType;
        }

        public StringLocalizationAsset GetNameLocalizationPrimary()
        {
            return name_tag;
        }

        /// <summary>
        /// The enabled shop icon serves as the primary one; the disabled variant is never returned
        /// here.
        /// </summary>
        public SpriteAsset GetShopIconPrimary()
        {
            return shopIconEnable;
        }

        /// <summary>
        /// The first missing reference decides the result: with both 145 icons and the talent
        /// unset, only the 145 icon message comes back. The name and description tags are not
        /// checked.
        /// </summary>
        public virtual string ActionValidation18()
        {
            if (icon145enable == null)
            {
                // Both 145 icon checks return this same text, so the message alone does not say
                // which of the two is missing.
                return "Иконка должна быть назначенна в амулет";
            }

            if (icon145disable == null)
            {
                return "Иконка должна быть назначенна в амулет";
            }
            if (shopIconEnable == null)
            {
                return "Иконка для магазина должна быть назначенна";
            }

            if (shopIconDisable == null)
            {
                return "Иконка для магазина должна быть назначенна";
            }

            if (icon98enable == null)
            {
                return "Иконка для игры должна быть назначенна";
            }

            if (talent == null)
            {
                return "Талант должен быть назначен в амулет";
            }

            return null;
        }
    }
}
