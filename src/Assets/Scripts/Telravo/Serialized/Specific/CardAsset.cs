/*
 * Stores a card offer's diamond price, an ads flag and a card count, and validates that exactly
 * one payment path applies and that the count is set.
 */
using System;
using Telravo;
using Telravo.Serialized;
using UnityEngine;
using UnityEngine.Serialization;

namespace Defense.Core.Assets
{
    [Serializable]
    public class CardAsset : Scriptable
    {
        [FieldLabel("Стоимость в алмазах")][Tooltip("Diamond Price")] public int diamondPrice;
        /// <summary>
        /// FormerlySerializedAs keeps data saved under the old field name ads loading into
        /// ShowsAds, and the property keeps read access under that name.
        /// </summary>
        [FormerlySerializedAs("ads")][Tooltip("Ads")] public bool ShowsAds;
        public bool ads { get { return ShowsAds; } }
        [Tooltip("CardCount")] public int cardCount;

        public virtual string ActionValidation18()
        {
            // Price 0 without ads fails here, while price 5 with ads fails at the next check.
            if (diamondPrice <= 0 && !ShowsAds)
            {
                return "Колличество алмазов должно быть > 0 для ассета не за рекламу";
            }

            if (ShowsAds && diamondPrice > 0)
            {
                return "Ассет за рекламу не должен стоить алмазов";
            }

            if (cardCount == 0)
            {
                return "Колличество карточке должно быть > 0";
            }

            return null;
        }
    }
}
