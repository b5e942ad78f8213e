/*
 * Holds the content asset of one tutorial showing and decides whether a given GameObject is the
 * button that asset names. It does this by comparing the object's name with overrideBtnName.
 */
using Defense.Core.Assets;
using UnityEngine;

namespace Defense.GUI
{
    public partial class AutomaticTutorialLauout
    {
        /// <summary>
        /// Данные показа обучения: ищет кнопку, имя которой задано в contentAsset.overrideBtnName.
        /// </summary>
        private sealed class TutorialContext
        {
            public ContentAsset contentAsset;

            /// <summary>
            /// Reads and writes the same contentAsset field, so both names see one value.
            /// </summary>
            public ContentAsset FAJLMCBFANJ { get { return contentAsset; } set { contentAsset = value; } }

            public bool MatchesTarget(GameObject candidate)
            {
                // String == makes the match ordinal and case-sensitive. The method needs a
                // non-null candidate and a non-null contentAsset.
                return candidate.name == contentAsset.overrideBtnName;
            }

            /// <summary>
            /// Each of these returns MatchesTarget for the same candidate.
            /// </summary>
            public bool GHHNLGBKIEG(GameObject candidate) { return MatchesTarget(candidate); }
            public bool IsOverrideButton(GameObject candidate) { return MatchesTarget(candidate); }
            public bool IsOverrideButtonAlt(GameObject candidate) { return MatchesTarget(candidate); }
            public bool MJBOKKKHCBB(GameObject candidate) { return MatchesTarget(candidate); }
            public bool MatchesCustomTarget(GameObject candidate) { return MatchesTarget(candidate); }
            public bool MatchesMissionTarget(GameObject candidate) { return MatchesTarget(candidate); }
            public bool MatchesTargetAlt(GameObject candidate) { return MatchesTarget(candidate); }
        }
    }
}
