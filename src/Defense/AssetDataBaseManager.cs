/*
 * Holds two filter classes nested in the partial singleton AssetDataBaseManager, plus a plain
 * SpawnInfo record. Each filter keeps its comparison target in fields that must be assigned before
 * any of its methods run. Each method then takes one item and returns a bool, which matches the
 * Predicate<T> shape used for searching lists. The skill tree filter compares one of several
 * values from a level-up object with a single target. The combo filter tests a combo's two colors
 * against a left and a right color. SpawnInfo only groups fields and has no behavior here.
 */
using System.Collections;

using UnityEngine;

using Telravo;

using Defense.Core.Assets;

namespace Defense {
    public partial class AssetDataBaseManager : Singleton<AssetDataBaseManager> {
        private sealed partial class SkillTreeFilter2 {
            /// <summary>
            /// Target that every method below compares against with ==; assign it before passing
            /// any method as a predicate.
            /// </summary>
            internal Defense.Core.Assets.SkillTreesAsset TargetSkillTree;

            /// <summary>
            /// Shares its body with IsRootTreeMatch; both compare the result of GetLinkedAsset with
            /// the target.
            /// </summary>
            internal bool MatchesRootTree( Defense.LevelUp.SkillTreesLevelUpObject levelUpObject ) {
                return levelUpObject.GetLinkedAsset( ) == this.TargetSkillTree;
            }

            /// <summary>
            /// Shares its body with IsSecondTreeMatch; both compare the result of SaveToCache with
            /// the target.
            /// </summary>
            internal bool MatchesSecondTree( Defense.LevelUp.SkillTreesLevelUpObject levelUpObject ) {
                return levelUpObject.SaveToCache( ) == this.TargetSkillTree;
            }

            /// <summary>
            /// Shares its body with IsThirdTreeMatch and MatchesFifthTree; all three compare the
            /// result of GetValueText with the target.
            /// </summary>
            internal bool MatchesThirdTree( Defense.LevelUp.SkillTreesLevelUpObject levelUpObject ) {
                return levelUpObject.GetValueText( ) == this.TargetSkillTree;
            }

            internal bool IsRootTreeMatch( Defense.LevelUp.SkillTreesLevelUpObject levelUpObject ) {
                return levelUpObject.GetLinkedAsset( ) == this.TargetSkillTree;
            }

            internal bool IsThirdTreeMatch( Defense.LevelUp.SkillTreesLevelUpObject levelUpObject ) {
                return levelUpObject.GetValueText( ) == this.TargetSkillTree;
            }

            internal bool IsSecondTreeMatch( Defense.LevelUp.SkillTreesLevelUpObject levelUpObject ) {
                return levelUpObject.SaveToCache( ) == this.TargetSkillTree;
            }

            /// <summary>
            /// Shares its body with IsFourthTreeMatch; both compare the result of GetStoredText
            /// with the target.
            /// </summary>
            internal bool MatchesFourthTree( Defense.LevelUp.SkillTreesLevelUpObject levelUpObject ) {
                return levelUpObject.GetStoredText( ) == this.TargetSkillTree;
            }

            internal bool MatchesFifthTree( Defense.LevelUp.SkillTreesLevelUpObject levelUpObject ) {
                return levelUpObject.GetValueText( ) == this.TargetSkillTree;
            }

            internal bool IsFourthTreeMatch( Defense.LevelUp.SkillTreesLevelUpObject levelUpObject ) {
                return levelUpObject.GetStoredText( ) == this.TargetSkillTree;
            }
        }

        private sealed class ComboColorFilter {
            /// <summary>
            /// LeftColor and RightColor form the pair that every method checks against the combo's
            /// colorLeft and colorRight.
            /// </summary>
            internal AssetColor LeftColor;

            internal AssetColor RightColor;

            /// <summary>
            /// True for the exact ordered pair, whenever colorLeft differs from RightColor, or
            /// whenever colorRight equals LeftColor. With Left=A and Right=B, a (C, B) combo passes
            /// because C is not B. Six methods share this body.
            /// </summary>
            internal bool AcceptsPairOrLeftOnly( RunaComboAsset combo ) {
                return ( combo.colorLeft == this.LeftColor && combo.colorRight == this.RightColor ) || ( combo.colorLeft != this.RightColor || combo.colorRight == this.LeftColor );
            }

            /// <summary>
            /// True for the pair in either order. With Left=A and Right=B, both (A, B) and (B, A)
            /// pass, while (A, A) fails. MatchesUnorderedAlt and MatchesUnorderedAltTwo share this
            /// body.
            /// </summary>
            internal bool MatchesUnordered( RunaComboAsset combo ) {
                return ( combo.colorLeft == this.LeftColor && combo.colorRight == this.RightColor ) || ( combo.colorLeft == this.RightColor && combo.colorRight == this.LeftColor );
            }

            internal bool AcceptsPairOrLeftOnlyAlt( RunaComboAsset combo ) {
                return ( combo.colorLeft == this.LeftColor && combo.colorRight == this.RightColor ) || ( combo.colorLeft != this.RightColor || combo.colorRight == this.LeftColor );
            }

            /// <summary>
            /// True when the combo is not the exact ordered pair and either colorLeft differs from
            /// RightColor or colorRight equals LeftColor. With Left=A and Right=B, (A, B) fails,
            /// (B, C) fails and (C, B) passes. RejectsExactPairAlt shares this body.
            /// </summary>
            internal bool RejectsExactPair( RunaComboAsset combo ) {
                return ( combo.colorLeft != this.LeftColor || combo.colorRight != this.RightColor ) && ( combo.colorLeft != this.RightColor || combo.colorRight == this.LeftColor );
            }

            internal bool AcceptsPairOrRightOnly( RunaComboAsset combo ) {
                return ( combo.colorLeft == this.LeftColor && combo.colorRight == this.RightColor ) || ( combo.colorLeft != this.RightColor || combo.colorRight == this.LeftColor );
            }

            internal bool AcceptsPairOrRightOnlyAlt( RunaComboAsset combo ) {
                return ( combo.colorLeft == this.LeftColor && combo.colorRight == this.RightColor ) || ( combo.colorLeft != this.RightColor || combo.colorRight == this.LeftColor );
            }

            internal bool AcceptsPairOrRightOnlyAltTwo( RunaComboAsset combo ) {
                return ( combo.colorLeft == this.LeftColor && combo.colorRight == this.RightColor ) || ( combo.colorLeft != this.RightColor || combo.colorRight == this.LeftColor );
            }

            public ComboColorFilter() {
            }

            internal bool AcceptsPairOrLeftOnlyAltTwo( RunaComboAsset combo ) {
                return ( combo.colorLeft == this.LeftColor && combo.colorRight == this.RightColor ) || ( combo.colorLeft != this.RightColor || combo.colorRight == this.LeftColor );
            }

            internal bool MatchesUnorderedAlt( RunaComboAsset combo ) {
                return ( combo.colorLeft == this.LeftColor && combo.colorRight == this.RightColor ) || ( combo.colorLeft == this.RightColor && combo.colorRight == this.LeftColor );
            }

            internal bool MatchesUnorderedAltTwo( RunaComboAsset combo ) {
                return ( combo.colorLeft == this.LeftColor && combo.colorRight == this.RightColor ) || ( combo.colorLeft == this.RightColor && combo.colorRight == this.LeftColor );
            }

            internal bool RejectsExactPairAlt( RunaComboAsset combo ) {
                return ( combo.colorLeft != this.LeftColor || combo.colorRight != this.RightColor ) && ( combo.colorLeft != this.RightColor || combo.colorRight == this.LeftColor );
            }

            /// <summary>
            /// True only for the reversed pair. With Left=A and Right=B, (B, A) passes when A and B
            /// differ. When A equals B, that combo is also the exact pair, so it fails.
            /// </summary>
            internal bool RejectsPairReversed( RunaComboAsset combo ) {
                return ( combo.colorLeft != this.LeftColor || combo.colorRight != this.RightColor ) && ( combo.colorLeft == this.RightColor && combo.colorRight == this.LeftColor );
            }
        }

    }

    /// <summary>
    /// Groups a position, two GameObject references, a Hashtable of properties, a label and a
    /// callback taking a GameObject; no logic here reads these fields.
    /// </summary>
    public class SpawnInfo {
        public Vector3 Position;

        public GameObject Origin;

        public GameObject Preview;

        public Hashtable Properties;

        public string Label;

        public Telravo.Delegates.SingleAction<GameObject> Callback;
    }
}
