/*
 * Holds one mask asset and decides whether another token's mask is in an allowed list, matched by
 * id; every instance reports through one shared static event.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Telravo;

namespace Defense.Core.Assets
{
    [System.Serializable]public class MaskToken : Token
    {
        /// <summary>
        /// Static, so all instances share it; GetSignal returns it.
        /// </summary>
        public static ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new ThreeArgEvent<Token, TokenKind, bool>();
        public List<MaskAsset> maskList;
        public bool _maskAssetId;
        private MaskAsset mask;

        public override ThreeArgEvent<Token, TokenKind, bool> GetSignal()
        {
            return TokenEvent;
        }

        public MaskToken(MaskAsset maskAsset){mask = maskAsset;playload = 1;}
        public MaskToken() { }

        public override bool Matches(Token other)
        {
            MaskToken Owner = other as MaskToken;

            // The filter applies only when the flag is set and the list has entries; a null or
            // empty list accepts any token.
            if (_maskAssetId == true && maskList != null && maskList.Count > 0)
            {
                if (Owner.mask == null)
                    return false;
                // Compares ids, so distinct assets with equal ids match.
                MaskAsset found = maskList.Find((MaskAsset asset) =>
                {
                    return asset.id == Owner.mask.id;
                });
                if (found == null)
                    return false;

            }
            return true;
        }
    }
}
