/*
 * Defines a chest token that can either carry one chest or act as a filter over a chest list;
 * matching compares the other token's chest id with the filter's first listed chest.
 */
using UnityEngine.UI;
using Telravo;
using Telravo.Serialized;

namespace Defense.Core.Assets
{
    [System.Serializable]
    public class ChestToken : Token
    {
        public override ThreeArgEvent<Token, TokenKind, bool> GetSignal() { return TokenEvent; }

        /// <summary>
        /// The id test runs only when _chestAssetId is set and chestList is non-empty; otherwise
        /// any other token matches.
        /// </summary>
        public override bool Matches(Token other)
        {
            var key2 = other as ChestToken;

                if (_chestAssetId && chestList != null && chestList.Count > 0)
                {
                    if (key2.chest==null)
                        return false;
                    if (key2.chest.id != chestList[0].id)
                    {
                        return false;
                    }
                }

            return true;
        }

        public ChestToken(ChestAsset chestAsset)
        {
            chest = chestAsset;
            playload = 1;
        }

        /// <summary>
        /// Static, so every ChestToken shares one event object.
        /// </summary>
        public static ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new ThreeArgEvent<Token, TokenKind, bool>();

    public bool _gradeMin;public bool _chestAssetId;

        public ChestToken()
        {
        }
        private ChestAsset chest;public System.Collections.Generic.List<ChestAsset> chestList;}
}
