/*
 * Serializable purchase definition holding a market ID, icon, localized name, diamond amount, an
 * ad-disabling flag and rewards, plus a check reporting the first missing required setting.
 */
using Telravo;
using Telravo.Serialized;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.Core.Assets
{
    [System.Serializable]
    public class PuchasedAsset : Scriptable
    {
        [Tooltip("offer")]
        public bool offer;

        [Tooltip("Market ID")]
        public string marketID;

        [Tooltip("Icon")]
        public SpriteAsset icon410;

        [Tooltip("Name of puchased")]
        public StringLocalizationAsset puchasedName;

        [FieldLabel("Колличество алмазов полученных с покупки")]
        [Tooltip("Diamonds")]
        public int diamonds;

        [FieldLabel("Приобретение этого товара отключает всю межстраничную рекламу")]
        [Tooltip("Disable Interlisteners")]
        public bool disableInterlisteners;

        [Tooltip("Rewards")]
        [ComponentType(typeof(RewardAsset), int.MaxValue, false)]
        public List<RewardAsset> rewards;

		/// <summary>
		/// Checks the market ID, then the icon, then diamonds, and returns the message for the
		/// first failure or null when all pass; for example, diamonds 0 with the ID and icon set
		/// returns the diamond message.
		/// </summary>
		public virtual string GetOfferNoticeO() {
			if (string.IsNullOrEmpty (marketID)) {
				return "индификатор покупки должен быть назначен";
			}
			if (icon410 == null) {
				return "иконка должна быть назначенна";
			}
			if (diamonds <= 0) {
				return "Количество алмазов должно быть > 0";
			}
			return null;
		}
    }
}
