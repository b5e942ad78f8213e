/*
 * Groups small holders nested in LevelUpManager. Each class keeps one field (an id string, a key
 * string, an asset, a mission or a running total) and offers many one-argument methods. Each
 * method reads a value from the element passed in and either compares it to that field or adds it
 * to it. The matcher methods return bool and take one element, so they fit Predicate<T> or
 * Func<T,bool> over GateTimerObject, AchievementLevelUp or AmuletLevelUp. Within a class they
 * differ only in which getter they read. Only the accumulator assigns its field, so each matcher's
 * field must be set before its methods run, and a reused instance carries its field or total into
 * the next use.
 */
namespace Defense.LevelUp
{
    public partial class LevelUpManager : Telravo.Singleton<LevelUpManager>
    {
        private sealed partial class IdMatcher
        {
            /// <summary>
            /// Compared with C# string ==, which is ordinal value equality, so any difference in
            /// case or culture makes the match fail; a null TargetId matches only an id that is
            /// also null.
            /// </summary>
            internal string TargetId;
            /// <summary>
            /// Reads the id through GetLinkedAsset().GetId(); MatchSourceOwner and
            /// MatchOwnerDefinition make the same read, so all three give the same answer for a
            /// given gate. A null linked asset throws NullReferenceException instead of returning
            /// false.
            /// </summary>
            internal bool MatchOwnerName(GateTimerObject gate) { return gate.GetLinkedAsset().GetId() == TargetId; }
            /// <summary>
            /// Unlike its neighbours, reads the linked asset's id field directly rather than
            /// calling GetId(), so it can disagree with MatchOwnerName if GetId() returns anything
            /// other than that field.
            /// </summary>
            internal bool MatchSourceId(GateTimerObject gate) { return gate.GetLinkedAsset().id == TargetId; }
            /// <summary>
            /// Takes the id from the gate's stored text via GetIdEntry() instead of from the linked
            /// asset, so it matches on a different source than the other four methods.
            /// </summary>
            internal bool MatchParentType(GateTimerObject gate) { return gate.GetStoredText().GetIdEntry() == TargetId; }
            internal bool MatchSourceOwner(GateTimerObject gate) { return gate.GetLinkedAsset().GetId() == TargetId; }
            internal bool MatchOwnerDefinition(GateTimerObject gate) { return gate.GetLinkedAsset().GetId() == TargetId; }
        }

        /// <summary>
        /// Tests whether an AchievementLevelUp refers to one given achievement asset; the nineteen
        /// methods differ only in which of four getters (SaveToCache, GetValueText, GetLinkedAsset,
        /// GetCachedValue) supplies the object compared.
        /// </summary>
        private sealed class AchievementFinder
        {
            /// <summary>
            /// Both sides are cast to UnityEngine.Object so Unity's overloaded == is used; a
            /// destroyed Unity object compares equal to null, so with a null achievement a getter
            /// returning a destroyed object still matches, and otherwise two distinct live objects
            /// never match.
            /// </summary>
            internal Defense.Core.Assets.AchivAsset achievement;
            /// <summary>
            /// Calls SaveToCache to get the compared value, so whatever else that call does happens
            /// once for every element tested, whether or not it matches.
            /// </summary>
            internal bool MatchAchievement1(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.SaveToCache() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement2(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetValueText() == (UnityEngine.Object)achievement; }
            /// <summary>
            /// Compares the linked asset; MatchAchievement9, 13, 15 and 19 make the same
            /// comparison, so they agree for any input.
            /// </summary>
            internal bool MatchAchievement3(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetLinkedAsset() == (UnityEngine.Object)achievement; }
            /// <summary>
            /// MatchAchievement4 through 8 all compare the result of GetCachedValue, the getter
            /// most methods in this class read.
            /// </summary>
            internal bool MatchAchievement4(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetCachedValue() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement5(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetCachedValue() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement6(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetCachedValue() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement7(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetCachedValue() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement8(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetCachedValue() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement9(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetLinkedAsset() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement10(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetValueText() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement11(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetCachedValue() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement12(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetCachedValue() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement13(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetLinkedAsset() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement14(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetCachedValue() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement15(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetLinkedAsset() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement16(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.SaveToCache() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement17(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetValueText() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement18(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetCachedValue() == (UnityEngine.Object)achievement; }
            internal bool MatchAchievement19(AchievementLevelUp achievementLevelUp) { return (UnityEngine.Object)achievementLevelUp.GetLinkedAsset() == (UnityEngine.Object)achievement; }
        }
        /// <summary>
        /// Finds whether an AchievementLevelUp holds a given MissionLevelUp by asking a collection
        /// on the achievement whether it contains item; the 44 methods differ only in which member
        /// supplies that collection (the Missions property, GetMissions, GetMissionSequence,
        /// GetStoredJson, GetMissionCollection or MarkComplete).
        /// </summary>
        private sealed class CardFinder
        {
            /// <summary>
            /// Equality inside Contains belongs to the collection type, so whether two distinct
            /// MissionLevelUp instances can match depends on that type and any Equals override; a
            /// null item is passed straight to Contains.
            /// </summary>
            internal MissionLevelUp item;
            /// <summary>
            /// Reads the Missions property; if it is null the call throws NullReferenceException
            /// rather than returning false.
            /// </summary>
            internal bool MatchItems1(AchievementLevelUp achievement) { return achievement.Missions.Contains(item); }
            internal bool MatchItems2(AchievementLevelUp achievement) { return achievement.GetMissions().Contains(item); }
            internal bool MatchItems3(AchievementLevelUp achievement) { return achievement.GetMissionSequence().Contains(item); }
            /// <summary>
            /// Tests membership in the result of GetStoredJson, which is fetched again on every
            /// call, so the test reflects its current contents.
            /// </summary>
            internal bool MatchItems4(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems5(AchievementLevelUp achievement) { return achievement.GetMissions().Contains(item); }
            internal bool MatchItems6(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems7(AchievementLevelUp achievement) { return achievement.GetMissionCollection().Contains(item); }
            /// <summary>
            /// Calls MarkComplete and tests its result, so that call runs each time this method is
            /// evaluated, not only when a match is found.
            /// </summary>
            internal bool MatchItems8(AchievementLevelUp achievement) { return achievement.MarkComplete().Contains(item); }
            internal bool MatchItems9(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems10(AchievementLevelUp achievement) { return achievement.MarkComplete().Contains(item); }
            internal bool MatchItems11(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems12(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems13(AchievementLevelUp achievement) { return achievement.Missions.Contains(item); }
            internal bool MatchItems14(AchievementLevelUp achievement) { return achievement.Missions.Contains(item); }
            internal bool MatchItems15(AchievementLevelUp achievement) { return achievement.Missions.Contains(item); }
            internal bool MatchItems16(AchievementLevelUp achievement) { return achievement.MarkComplete().Contains(item); }
            internal bool MatchItems17(AchievementLevelUp achievement) { return achievement.GetMissionCollection().Contains(item); }
            internal bool MatchItems18(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems19(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems20(AchievementLevelUp achievement) { return achievement.GetMissionCollection().Contains(item); }
            internal bool MatchItems21(AchievementLevelUp achievement) { return achievement.GetMissionCollection().Contains(item); }
            internal bool MatchItems22(AchievementLevelUp achievement) { return achievement.GetMissions().Contains(item); }
            internal bool MatchItems23(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems24(AchievementLevelUp achievement) { return achievement.MarkComplete().Contains(item); }
            internal bool MatchItems25(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems26(AchievementLevelUp achievement) { return achievement.GetMissionCollection().Contains(item); }
            internal bool MatchItems27(AchievementLevelUp achievement) { return achievement.Missions.Contains(item); }
            internal bool MatchItems28(AchievementLevelUp achievement) { return achievement.Missions.Contains(item); }
            internal bool MatchItems29(AchievementLevelUp achievement) { return achievement.Missions.Contains(item); }
            internal bool MatchItems30(AchievementLevelUp achievement) { return achievement.GetMissions().Contains(item); }
            internal bool MatchItems31(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems32(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems33(AchievementLevelUp achievement) { return achievement.GetMissionSequence().Contains(item); }
            internal bool MatchItems34(AchievementLevelUp achievement) { return achievement.GetMissions().Contains(item); }
            internal bool MatchItems35(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems36(AchievementLevelUp achievement) { return achievement.GetMissions().Contains(item); }

            internal bool MatchItems37(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems38(AchievementLevelUp achievement) { return achievement.GetMissionCollection().Contains(item); }
            internal bool MatchItems39(AchievementLevelUp achievement) { return achievement.MarkComplete().Contains(item); }
            internal bool MatchItems40(AchievementLevelUp achievement) { return achievement.GetMissionSequence().Contains(item); }
            internal bool MatchItems41(AchievementLevelUp achievement) { return achievement.GetMissionSequence().Contains(item); }
            internal bool MatchItems42(AchievementLevelUp achievement) { return achievement.Missions.Contains(item); }
            internal bool MatchItems43(AchievementLevelUp achievement) { return achievement.GetStoredJson().Contains(item); }
            internal bool MatchItems44(AchievementLevelUp achievement) { return achievement.GetMissionCollection().Contains(item); }
        }
        /// <summary>
        /// Selects AmuletLevelUp entries whose asset has a given string key; the 35 methods read
        /// the key through different members of amulet.Asset and compare with ordinal string ==.
        /// </summary>
        private sealed class BoostNameFilter
        {
            /// <summary>
            /// A null key matches only assets whose chosen getter also returns null.
            /// </summary>
            internal string key;
            /// <summary>
            /// MatchKey1, 11, 24, 31 and 35 all read the Key property, so they are interchangeable;
            /// amulet.Asset is dereferenced without a check, so a null Asset throws
            /// NullReferenceException.
            /// </summary>
            internal bool MatchKey1(AmuletLevelUp amulet) { return amulet.Asset.Key == key; }
            internal bool MatchKey2(AmuletLevelUp amulet) { return amulet.Asset.GetRecordKey() == key; }
            /// <summary>
            /// Same comparison through JKPLNDJDLEF; MatchKey22 and MatchKey26 read it too.
            /// </summary>
            internal bool MatchKey3(AmuletLevelUp amulet) { return amulet.Asset.JKPLNDJDLEF() == key; }
            internal bool MatchKey4(AmuletLevelUp amulet) { return amulet.Asset.KAMCCKDCOAP() == key; }
            internal bool MatchKey5(AmuletLevelUp amulet) { return amulet.Asset.PGNOONMLFJJ() == key; }
            internal bool MatchKey6(AmuletLevelUp amulet) { return amulet.Asset.GetRecordKey() == key; }
            internal bool MatchKey7(AmuletLevelUp amulet) { return amulet.Asset.GetPrefsKey() == key; }
            internal bool MatchKey8(AmuletLevelUp amulet) { return amulet.Asset.GetEntryKey() == key; }
            internal bool MatchKey9(AmuletLevelUp amulet) { return amulet.Asset.GetPrefsKey() == key; }
            internal bool MatchKey10(AmuletLevelUp amulet) { return amulet.Asset.CODJDOKBJLK() == key; }
            internal bool MatchKey11(AmuletLevelUp amulet) { return amulet.Asset.Key == key; }
            internal bool MatchKey12(AmuletLevelUp amulet) { return amulet.Asset.PBGOLBOAEBP() == key; }
            internal bool MatchKey13(AmuletLevelUp amulet) { return amulet.Asset.KAMCCKDCOAP() == key; }
            internal bool MatchKey14(AmuletLevelUp amulet) { return amulet.Asset.GetSaveKey() == key; }
            internal bool MatchKey15(AmuletLevelUp amulet) { return amulet.Asset.GetSaveKey() == key; }
            internal bool MatchKey16(AmuletLevelUp amulet) { return amulet.Asset.PBGOLBOAEBP() == key; }
            internal bool MatchKey17(AmuletLevelUp amulet) { return amulet.Asset.CODJDOKBJLK() == key; }
            internal bool MatchKey18(AmuletLevelUp amulet) { return amulet.Asset.KAMCCKDCOAP() == key; }
            internal bool MatchKey19(AmuletLevelUp amulet) { return amulet.Asset.PBGOLBOAEBP() == key; }
            internal bool MatchKey20(AmuletLevelUp amulet) { return amulet.Asset.KAMCCKDCOAP() == key; }
            internal bool MatchKey21(AmuletLevelUp amulet) { return amulet.Asset.PGNOONMLFJJ() == key; }
            internal bool MatchKey22(AmuletLevelUp amulet) { return amulet.Asset.JKPLNDJDLEF() == key; }
            internal bool MatchKey23(AmuletLevelUp amulet) { return amulet.Asset.GetAssetKey() == key; }
            internal bool MatchKey24(AmuletLevelUp amulet) { return amulet.Asset.Key == key; }
            internal bool MatchKey25(AmuletLevelUp amulet) { return amulet.Asset.FCDLHHCLMDP() == key; }
            internal bool MatchKey26(AmuletLevelUp amulet) { return amulet.Asset.JKPLNDJDLEF() == key; }
            internal bool MatchKey27(AmuletLevelUp amulet) { return amulet.Asset.GetStorageKey() == key; }
            internal bool MatchKey28(AmuletLevelUp amulet) { return amulet.Asset.PGNOONMLFJJ() == key; }
            internal bool MatchKey29(AmuletLevelUp amulet) { return amulet.Asset.GetPrefsKey() == key; }
            internal bool MatchKey30(AmuletLevelUp amulet) { return amulet.Asset.FCDLHHCLMDP() == key; }
            internal bool MatchKey31(AmuletLevelUp amulet) { return amulet.Asset.Key == key; }
            internal bool MatchKey32(AmuletLevelUp amulet) { return amulet.Asset.GetRecordKey() == key; }
            internal bool MatchKey33(AmuletLevelUp amulet) { return amulet.Asset.GetRecordKey() == key; }
            internal bool MatchKey34(AmuletLevelUp amulet) { return amulet.Asset.GetEntryKey() == key; }
            internal bool MatchKey35(AmuletLevelUp amulet) { return amulet.Asset.Key == key; }
        }
        /// <summary>
        /// Tests whether an AmuletLevelUp refers to one given AmuletAsset, using Unity's == after
        /// casting both sides to UnityEngine.Object; the twelve methods differ only in the getter
        /// read.
        /// </summary>
        private sealed class AmuletMatcher
        {
            internal Defense.Core.Assets.AmuletAsset amulet;
            /// <summary>
            /// The cast to Telravo.LevelUp.LevelUpObject binds the getter call to that type's
            /// member, so a same-named member that AmuletLevelUp declares with new would be
            /// bypassed, while an override of a virtual member would still run.
            /// </summary>
            internal bool MatchAmulet1(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)amuletLevelUp).GetCachedValue() == (UnityEngine.Object)amulet; }
            internal bool MatchAmulet2(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)amuletLevelUp).SaveToCache() == (UnityEngine.Object)amulet; }
            internal bool MatchAmulet3(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)amuletLevelUp).GetStoredText() == (UnityEngine.Object)amulet; }
            internal bool MatchAmulet4(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)amuletLevelUp).GetStoredText() == (UnityEngine.Object)amulet; }
            internal bool MatchAmulet5(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)amuletLevelUp).SaveToCache() == (UnityEngine.Object)amulet; }
            internal bool MatchAmulet6(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)amuletLevelUp).SaveToCache() == (UnityEngine.Object)amulet; }
            internal bool MatchAmulet7(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)amuletLevelUp).GetValueText() == (UnityEngine.Object)amulet; }
            internal bool MatchAmulet8(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)amuletLevelUp).GetStoredText() == (UnityEngine.Object)amulet; }
            internal bool MatchAmulet9(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)amuletLevelUp).GetValueText() == (UnityEngine.Object)amulet; }
            internal bool MatchAmulet10(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)amuletLevelUp).GetValueText() == (UnityEngine.Object)amulet; }
            internal bool MatchAmulet11(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)amuletLevelUp).SaveToCache() == (UnityEngine.Object)amulet; }
            /// <summary>
            /// Only this method calls GetLinkedAsset on AmuletLevelUp without the cast to
            /// LevelUpObject, so it uses whichever GetLinkedAsset that type exposes.
            /// </summary>
            internal bool MatchAmulet12(AmuletLevelUp amuletLevelUp) { return (UnityEngine.Object)amuletLevelUp.GetLinkedAsset() == (UnityEngine.Object)amulet; }
        }


        private sealed partial class PriceSumAccumulator
        {
            /// <summary>
            /// Starts at 0 for a new instance and nothing here resets it, so reusing an instance
            /// adds onto the previous sum; int addition past int.MaxValue wraps to a negative value
            /// unless checked arithmetic is enabled.
            /// </summary>
            internal int total;
            /// <summary>
            /// Each AddScore method adds one element's value to total; for example, a fresh
            /// instance fed three weapons whose GetGradeTally returns 2, 5 and 3 ends with total
            /// 10.
            /// </summary>
            internal void AddScore1(WeaponLevelUp weapon)
            {
                total = total + weapon.GetGradeTally();
            }

            /// <summary>
            /// Amulet adders share total with the weapon adders, so calling this after the example
            /// above with an amulet whose GetGradeIndex is 4 gives 14.
            /// </summary>
            internal void AddScore2(AmuletLevelUp amulet)
            {
                total = total + amulet.GetGradeIndex();
            }

            internal void AddScore3(AmuletLevelUp amulet)
            {
                total = total + amulet.GetGradeTotal();
            }

            /// <summary>
            /// Adds the int returned by GetNewFlag, so a negative return lowers total.
            /// </summary>
            internal void AddScore4(WeaponLevelUp weapon)
            {
                total = total + weapon.GetNewFlag();
            }

            internal void AddScore5(WeaponLevelUp weapon)
            {
                total = total + weapon.ReadStoredValue();
            }

            internal void AddScore6(AmuletLevelUp amulet)
            {
                // Adds amulet.ReadStoredValue(), the same member AddScore5 reads from a weapon.
                total = total + amulet.ReadStoredValue();
            }

            internal void AddScore7(WeaponLevelUp weapon)
            {
                total = total + weapon.GetGradeIndex();
            }

            internal void AddScore8(WeaponLevelUp weapon)
            {
                total = total + weapon.GetGradeBase();
            }

            internal void AddScore9(WeaponLevelUp weapon)
            {
                total = total + weapon.GetGradeTally();
            }

            internal void AddScore10(WeaponLevelUp weapon)
            {
                total = total + weapon.GetGrade();
            }

            internal void AddScore11(WeaponLevelUp weapon)
            {
                total = total + weapon.GetGradeSlot();
            }

            /// <summary>
            /// Reads the CurrentGrade property directly, as AddScore15 does, so the two add the
            /// same value for a given weapon.
            /// </summary>
            internal void AddScore12(WeaponLevelUp weapon)
            {
                total = total + weapon.CurrentGrade;
            }

            /// <summary>
            /// Adds the return value of ClearSnapshot, so that call runs once for every weapon
            /// passed in.
            /// </summary>
            internal void AddScore13(WeaponLevelUp weapon)
            {
                total = total + weapon.ClearSnapshot();
            }

            internal void AddScore14(WeaponLevelUp weapon)
            {
                total = total + weapon.GetNewFlag();
            }

            internal void AddScore15(WeaponLevelUp weapon)
            {
                total = total + weapon.CurrentGrade;
            }

            /// <summary>
            /// Like the other adders it has no guard, so a null weapon throws
            /// NullReferenceException before the assignment and total stays unchanged.
            /// </summary>
            internal void AddScore16(WeaponLevelUp weapon)
            {
                total = total + weapon.GetGradeLive();
            }
        }
    }
}
