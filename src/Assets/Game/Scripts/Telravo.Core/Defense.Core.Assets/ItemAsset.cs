/*
 * Describes an item as serialized data: a localized name and description, three icons for drop,
 * GUI and shop use, and a list of equipment masks. Its validation enforces only the three icons.
 */
using System;
using System.Collections.Generic;
using Telravo.Serialized;
using Telravo;
using UnityEngine;

namespace Defense.Core.Assets
{
    [Serializable]
    public class ItemAsset : ActionAsset
    {
        #region Fields
        
        [Tooltip("Name")]
        public StringLocalizationAsset name_tag;
        [Tooltip("Description")]
        public StringLocalizationAsset description_tag;
        [Tooltip("Shop Icon")]
        public SpriteAsset icon250;
        [Tooltip("GUI Icon 160")]
        public SpriteAsset icon160;
        [Tooltip("Drop Icon")]
        public SpriteAsset icon_drop;
        [Tooltip("Equipment Mask")]
        [ComponentType(typeof(MaskAsset), int.MaxValue, false)]
        public List<MaskAsset> equipmentMasks;
        
        #endregion
        #region Inherit

        public override string ActionValidation18 ()
        {
            // Icons are checked in the order drop, GUI, then shop, and the first missing one
            // decides the message.
            if (icon_drop == null) {
                return "Иконка инфографики должна быть назначена";
            }
            if (icon160 == null) {
                return "Иконка для ГУИ должна быть назначена";
            }
            if (icon250 == null) {
                return "Иконка для магазина должна быть назначена";
            }
            // Null signals success. The name, description and masks are not checked, and the base
            // validation is not consulted.
            return null;
        }
        
        #endregion
    }
}
