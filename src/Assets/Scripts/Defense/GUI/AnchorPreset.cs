/*
 * Maps an Anchor value to one normalized point on a 3x3 grid and wraps that point in a preset
 * whose three points are equal. GetPresetForAnchor does the work. Each other static method passes
 * its argument straight to it and returns the same result, so callers may use any of them.
 */
using Defense.Core.Assets;
using UnityEngine;

namespace Defense.GUI
{
    /// <summary>
    /// Точки привязки RectTransform для значения Anchor: anchorMin, anchorMax и pivot.
    /// Значения Anchor идут по сетке 3x3 сверху вниз, слева направо (Center = 4).
    /// </summary>
    public class AnchorPreset
    {
        /// <summary>
        /// The constructor gives all three the same vector, and nothing in this class sets them
        /// apart.
        /// </summary>
        public Vector2 FirstPoint;
        public Vector2 SecondPoint;
        public Vector2 ThirdPoint;

        public AnchorPreset(Vector2 point)
        {
            FirstPoint = point;
            SecondPoint = point;
            ThirdPoint = point;
        }

        public static AnchorPreset GetPresetForAnchor(Anchor anchor)
        {
            // Clamping keeps values outside 0..8 on the grid: an index below 0 becomes 0 and one
            // above 8 becomes 8, so such an Anchor lands on a corner.
            int index = Mathf.Clamp((int)anchor, 0, 8);
            // The column, index % 3, gives x of 0, 0.5 or 1 from left to right. The row, index /
            // 3, gives y of 1, 0.5 or 0 from top to bottom, since Unity's normalized y grows
            // upward. Example: index 4 gives (0.5, 0.5), 0 gives (0, 1), 5 gives (1, 0.5) and 8
            // gives (1, 0).
            return new AnchorPreset(new Vector2((index % 3) * 0.5f, 1f - (index / 3) * 0.5f));
        }

        /// <summary>
        /// Gives the same result as GetPresetForAnchor for the same anchor, as does each method
        /// below it down to TranslatePresetForAnchor.
        /// </summary>
        public static AnchorPreset AssignPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset AttachPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset BindPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset ChoosePresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset ConvertPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset DerivePresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset DeterminePresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset FetchPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset FindPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset GroupPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset IdentifyPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset IndexPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset ListPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset MapPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset MatchPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset ObtainPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset OrderPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset QueryPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset ReadPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset ResolvePresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset RetrievePresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset SortPresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
        public static AnchorPreset TranslatePresetForAnchor(Anchor anchor) { return GetPresetForAnchor(anchor); }
    }
}
