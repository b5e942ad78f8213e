/*
 * Nested predicate classes let LevelUpManager decide whether a level-up entry refers to one chosen
 * target. WeaponFilter, WeaponTreeFilter and SkillTreeFilter each hold a target object and compare
 * it with one accessor of the entry, using UnityEngine.Object equality. Each slot method reads a
 * different accessor. KeyFilter does the same with a string Key and an accessor on the entry's
 * Asset. Every method takes a single entry and returns bool, so it fits a Predicate<T> or Func<T,
 * bool> delegate; it reads the filter's field at call time, so that field must be assigned before
 * the delegate runs. LevelUpFilter instead combines a gate check on a WeaponLevelUp with
 * membership tests against lists on its WeaponTree.
 */
using Defense.Core.Assets;
using Telravo;
using Telravo.LevelUp;
using UnityEngine;
namespace Defense.LevelUp
{
    public partial class LevelUpManager : Singleton<LevelUpManager>
    {
        private sealed partial class WeaponFilter
        {
            /// <summary>
            /// Slot methods differ only in which accessor they read, here GetValueText. Both sides
            /// are cast to UnityEngine.Object, so Unity's equality operator decides the match
            /// rather than any == the returned type might declare.
            /// </summary>
            internal bool MatchesAssetSlot01(WeaponLevelUp p)
            {
                // The cast to LevelUpObject binds the call to that base class's GetValueText,
                // which matters if WeaponLevelUp declares a same-named member that hides it. Under
                // Unity's equality, a null or destroyed result equals a null or destroyed Weapon,
                // so a filter with no live Weapon matches entries whose accessor yields no live
                // object.
                return (UnityEngine.Object)((LevelUpObject)p).GetValueText() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot02(WeaponLevelUp p)
            {
                // GetCachedValue's result is matched by identity, not by content: two distinct
                // objects holding equal data never match.
                return (UnityEngine.Object)((LevelUpObject)p).GetCachedValue() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot03(WeaponLevelUp p)
            {
                return (UnityEngine.Object)((LevelUpObject)p).GetValueText() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot04(WeaponLevelUp p)
            {
                // GetLinkedAsset is called on WeaponLevelUp itself with no base-class cast, so it
                // resolves to whatever member WeaponLevelUp exposes under that name, unlike the
                // LevelUpObject-qualified calls in neighbouring slots.
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot05(WeaponLevelUp p)
            {
                return (UnityEngine.Object)((LevelUpObject)p).GetValueText() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot06(WeaponLevelUp p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot07(WeaponLevelUp p)
            {
                return (UnityEngine.Object)((LevelUpObject)p).GetCachedValue() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot08(WeaponLevelUp p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot09(WeaponLevelUp p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot10(WeaponLevelUp p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot11(WeaponLevelUp p)
            {
                return (UnityEngine.Object)((LevelUpObject)p).GetValueText() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot12(WeaponLevelUp p)
            {
                // Returns true only when GetStoredText yields the very same Unity object as
                // Weapon, or when both sides are null or destroyed.
                return (UnityEngine.Object)((LevelUpObject)p).GetStoredText() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot13(WeaponLevelUp p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot14(WeaponLevelUp p)
            {
                // SaveToCache is invoked here just to obtain an object to compare; whatever else
                // that call does happens again every time this predicate is evaluated, once per
                // entry tested.
                return (UnityEngine.Object)((LevelUpObject)p).SaveToCache() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot15(WeaponLevelUp p)
            {
                return (UnityEngine.Object)((LevelUpObject)p).SaveToCache() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot16(WeaponLevelUp p)
            {
                return (UnityEngine.Object)((LevelUpObject)p).GetStoredText() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot17(WeaponLevelUp p)
            {
                return (UnityEngine.Object)((LevelUpObject)p).SaveToCache() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot18(WeaponLevelUp p)
            {
                return (UnityEngine.Object)((LevelUpObject)p).SaveToCache() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot19(WeaponLevelUp p)
            {
                return (UnityEngine.Object)((LevelUpObject)p).SaveToCache() == (UnityEngine.Object)this.Weapon;
            }
            internal bool MatchesAssetSlot20(WeaponLevelUp p)
            {
                // Only slots 12, 16 and 20 read GetStoredText, so a delegate bound to one of them
                // matches on that accessor alone.
                return (UnityEngine.Object)((LevelUpObject)p).GetStoredText() == (UnityEngine.Object)this.Weapon;
            }
        }
        /// <summary>
        /// Matches WeaponTreeLevelUp entries by a string taken from the entry's Asset rather than
        /// by object identity, so two distinct assets producing the same string both match.
        /// </summary>
        private sealed class KeyFilter
        {
            /// <summary>
            /// Target string, compared with C# string ==, which is ordinal and case-sensitive; a
            /// null Key matches only entries whose accessor returns null.
            /// </summary>
            internal string Key;
            /// <summary>
            /// Each key slot reads one member of p.Asset and compares the result with Key; here
            /// GetPrefsKey. Example: with Key "sword", an asset returning "Sword" does not match,
            /// because the comparison is case-sensitive.
            /// </summary>
            internal bool MatchesKeySlot01(WeaponTreeLevelUp p)
            {
                return p.Asset.GetPrefsKey() == this.Key;
            }
            internal bool MatchesKeySlot02(WeaponTreeLevelUp p)
            {
                return p.Asset.GetStorageKey() == this.Key;
            }
            internal bool MatchesKeySlot03(WeaponTreeLevelUp p)
            {
                return p.Asset.GetSaveKey() == this.Key;
            }
            internal bool MatchesKeySlot04(WeaponTreeLevelUp p)
            {
                return p.Asset.GetSaveKey() == this.Key;
            }
            internal bool MatchesKeySlot05(WeaponTreeLevelUp p)
            {
                // PBGOLBOAEBP is called on the asset like the named key accessors, and its result
                // is compared with Key by the same rule. Several slots share an accessor: slots
                // 06, 10, 14 and 15 all read KAMCCKDCOAP.
                return p.Asset.PBGOLBOAEBP() == this.Key;
            }
            internal bool MatchesKeySlot06(WeaponTreeLevelUp p)
            {
                return p.Asset.KAMCCKDCOAP() == this.Key;
            }
            internal bool MatchesKeySlot07(WeaponTreeLevelUp p)
            {
                return p.Asset.CODJDOKBJLK() == this.Key;
            }
            internal bool MatchesKeySlot08(WeaponTreeLevelUp p)
            {
                return p.Asset.PGNOONMLFJJ() == this.Key;
            }
            internal bool MatchesKeySlot09(WeaponTreeLevelUp p)
            {
                return p.Asset.JKPLNDJDLEF() == this.Key;
            }
            internal bool MatchesKeySlot10(WeaponTreeLevelUp p)
            {
                return p.Asset.KAMCCKDCOAP() == this.Key;
            }
            internal bool MatchesKeySlot11(WeaponTreeLevelUp p)
            {
                return p.Asset.GetEntryKey() == this.Key;
            }
            internal bool MatchesKeySlot12(WeaponTreeLevelUp p)
            {
                return p.Asset.FCDLHHCLMDP() == this.Key;
            }
            internal bool MatchesKeySlot13(WeaponTreeLevelUp p)
            {
                // This is the only key slot that reads the member Key directly instead of calling
                // a method, so it compares whatever that member holds at the moment of the call.
                return p.Asset.Key == this.Key;
            }
            internal bool MatchesKeySlot14(WeaponTreeLevelUp p)
            {
                return p.Asset.KAMCCKDCOAP() == this.Key;
            }
            internal bool MatchesKeySlot15(WeaponTreeLevelUp p)
            {
                return p.Asset.KAMCCKDCOAP() == this.Key;
            }
            internal bool MatchesKeySlot16(WeaponTreeLevelUp p)
            {
                return p.Asset.GetSaveKey() == this.Key;
            }
            internal bool MatchesKeySlot17(WeaponTreeLevelUp p)
            {
                return p.Asset.PGNOONMLFJJ() == this.Key;
            }
            internal bool MatchesKeySlot18(WeaponTreeLevelUp p)
            {
                return p.Asset.GetStorageKey() == this.Key;
            }
            internal bool MatchesKeySlot19(WeaponTreeLevelUp p)
            {
                return p.Asset.GetStorageKey() == this.Key;
            }
            internal bool MatchesKeySlot20(WeaponTreeLevelUp p)
            {
                return p.Asset.CODJDOKBJLK() == this.Key;
            }
            internal bool MatchesKeySlot21(WeaponTreeLevelUp p)
            {
                return p.Asset.GetSaveKey() == this.Key;
            }
            internal bool MatchesKeySlot22(WeaponTreeLevelUp p)
            {
                return p.Asset.JKPLNDJDLEF() == this.Key;
            }
            internal bool MatchesKeySlot23(WeaponTreeLevelUp p)
            {
                // Only this slot reads GetRecordKey. By contrast, slots 03, 04, 16 and 21 all
                // compare against GetSaveKey.
                return p.Asset.GetRecordKey() == this.Key;
            }
        }
        /// <summary>
        /// Works like WeaponFilter, but for WeaponTreeLevelUp entries against a WeaponTreeAsset
        /// target. The accessors are called on p directly, with no cast to a base class.
        /// </summary>
        private sealed class WeaponTreeFilter
        {
            /// <summary>
            /// Target tree, compared as a UnityEngine.Object: a destroyed asset behaves like null
            /// and matches entries whose accessor returns null or another destroyed object.
            /// </summary>
            internal WeaponTreeAsset WeaponTree;
            internal bool MatchesTreeSlot01(WeaponTreeLevelUp p)
            {
                // Returns true only when SaveToCache yields the same instance as WeaponTree; a
                // different instance does not match, even one with identical data.
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot02(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot03(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot04(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot05(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetValueText() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot06(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot07(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot08(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot09(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot10(WeaponTreeLevelUp p)
            {
                // Only slots 10, 19 and 23 read GetCachedValue, so those three compare the entry
                // through the same accessor.
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot11(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot12(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot13(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot14(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot15(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetValueText() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot16(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot17(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetValueText() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot18(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot19(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot20(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot21(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot22(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot23(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot24(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot25(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetValueText() == (UnityEngine.Object)this.WeaponTree;
            }
            internal bool MatchesTreeSlot26(WeaponTreeLevelUp p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.WeaponTree;
            }
        }
        /// <summary>
        /// Matches SkillTreesLevelUpObject entries against one SkillTreesAsset by Unity object
        /// identity, following the same pattern as the weapon-tree filter with a longer set of
        /// slots.
        /// </summary>
        private sealed class SkillTreeFilter
        {
            /// <summary>
            /// Target skill trees. It must be assigned before any slot method is evaluated, because
            /// each call reads it afresh.
            /// </summary>
            internal SkillTreesAsset SkillTrees;
            /// <summary>
            /// Example: if SkillTrees is asset A and p's GetLinkedAsset returns A, the result is
            /// true. If it returns a different asset B, or null while A is alive, the result is
            /// false.
            /// </summary>
            internal bool MatchesSkillSlot01(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot02(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot03(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot04(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetValueText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot05(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot06(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetValueText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot07(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot08(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot09(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot10(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetValueText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot11(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot12(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot13(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot14(SkillTreesLevelUpObject p)
            {
                // First skill slot to read SaveToCache; slots 14, 19, 22, 24, 28 and 43 all
                // compare against that accessor.
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot15(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot16(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot17(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot18(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot19(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot20(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot21(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot22(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot23(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot24(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot25(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetValueText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot26(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot27(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot28(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot29(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot30(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot31(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot32(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot33(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot34(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot35(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot36(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot37(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot38(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot39(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetLinkedAsset() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot40(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot41(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetStoredText() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot42(SkillTreesLevelUpObject p)
            {
                return (UnityEngine.Object)p.GetCachedValue() == (UnityEngine.Object)this.SkillTrees;
            }
            internal bool MatchesSkillSlot43(SkillTreesLevelUpObject p)
            {
                // The final slot compares SaveToCache's result like slot 14. Any work that call
                // performs repeats on each evaluation.
                return (UnityEngine.Object)p.SaveToCache() == (UnityEngine.Object)this.SkillTrees;
            }
        }
        private sealed partial class LevelUpFilter
        {
            /// <summary>
            /// Tree whose startedShields, shields, startedWeapon and weapons lists decide the
            /// checks below. It is dereferenced only when the gate is open, so a null WeaponTree
            /// throws only in that case.
            /// </summary>
            internal WeaponTreeAsset WeaponTree;
            /// <summary>
            /// Allows the entry when IsGateOpenStrict(true) reports a closed gate. Otherwise it
            /// requires that GetValueText's result is absent from startedShields and that
            /// GetLinkedAsset's result is present in shields. Because &amp;&amp; binds tighter than
            /// ||, the expression reads as !gate || (!started &amp;&amp; inShields).
            /// </summary>
            internal bool AllowsShieldUnlock(WeaponLevelUp p)
            {
                // Worked case: gate open, value not in startedShields and linked asset in shields
                // gives true; the same entry with its value in startedShields gives false
                // regardless of shields. A result that is not a WeaponAsset becomes null through
                // as, so that lookup is made with null.
                return !p.IsGateOpenStrict(true) || !this.WeaponTree.startedShields.Contains(((LevelUpObject)p).GetValueText() as WeaponAsset) && this.WeaponTree.shields.Contains(p.GetLinkedAsset() as WeaponAsset);
            }
            /// <summary>
            /// Follows the same rule as AllowsShieldUnlock, except that the shields membership test
            /// uses SaveToCache's result instead of GetLinkedAsset's.
            /// </summary>
            internal bool AllowsShieldUnlockForSecondSlot(WeaponLevelUp p)
            {
                return !p.IsGateOpenStrict(true) || !this.WeaponTree.startedShields.Contains(((LevelUpObject)p).GetValueText() as WeaponAsset) && this.WeaponTree.shields.Contains(((LevelUpObject)p).SaveToCache() as WeaponAsset);
            }
            /// <summary>
            /// Unlike the shield checks, membership in startedWeapon permits the entry here rather
            /// than blocking it. With the gate open, the result is true when GetValueText's result
            /// is in startedWeapon or GetCachedValue's result is in weapons, and false only when
            /// neither holds.
            /// </summary>
            internal bool AllowsWeaponUnlock(WeaponLevelUp p)
            {
                // Short-circuiting means weapons is searched only when startedWeapon does not
                // contain the value, and neither list is touched when the gate is closed.
                return !p.IsGateOpenStrict(true) || (this.WeaponTree.startedWeapon.Contains(((LevelUpObject)p).GetValueText() as WeaponAsset) || this.WeaponTree.weapons.Contains(((LevelUpObject)p).GetCachedValue() as WeaponAsset));
            }
        }
    }
}
