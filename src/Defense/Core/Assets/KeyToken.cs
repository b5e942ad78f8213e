/*
 * Defines a key token that either carries a single key or acts as a filter: a filter token lists
 * keys, and another token matches it by key id.
 */
using Defense.Core.Assets;
using Telravo;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.Core.Assets
{
    [System.Serializable]
    public class KeyToken : Token
    {
        #region Token
        /// <summary>
        /// When _keyAssetId is set and keysList is non-empty, other matches only if its key is set
        /// and has the same id as keysList[0]; later entries are never checked.
        /// </summary>
        public override bool Matches(Token other)
        {
            var key2 = other as KeyToken;

            if (_keyAssetId && keysList != null && keysList.Count > 0)
            {
                if (key2.key == null)
                {
                    return false;
                }
                if (key2.key.id != this.keysList[0].id)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Shared by all KeyToken instances and returned by GetSignal.
        /// </summary>
        public static ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new ThreeArgEvent<Token, TokenKind, bool>();

    #region another
    public override ThreeArgEvent<Token, TokenKind, bool> GetSignal() { return TokenEvent; }
        #endregion
        #region Defaults
        public List<KeyAsset> keysList;

        public bool _keyAssetId;

        private KeyAsset key;

        public KeyToken()
        {

        }
        public KeyToken(KeyAsset keyAsset)
        {
            key = keyAsset;
            // A token built from a key asset starts with a payload of one.
            playload = 1;
        }
        #endregion
    }
}
