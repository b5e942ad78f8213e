/*
 * Match predicates, nested in LevelUpManager, that each test one level-up candidate against a
 * target value stored on the filter instance. EntryNameFilter reads a key from an ItemLevelUp's
 * Asset and compares it with LookupKey. ChestFilter and WeaponFilter read a value from a chest or
 * weapon level-up object and compare it with their Chest or Weapon asset using Unity's object
 * equality. Every method takes a single candidate and returns a bool, so each fits a one-argument
 * predicate delegate. The target field must be set before any method runs. Each call reads the
 * field afresh, so changing the field changes what every delegate bound to that instance matches.
 */
using Telravo;
using Defense.Core.Assets;
using UnityEngine;
using System;

namespace Defense
{
	namespace LevelUp
	{
		public partial class LevelUpManager : Singleton<LevelUpManager>
		{
			private sealed partial class EntryNameFilter
			{
				/// <summary>
				/// Matches when the name key returned by the item's Asset equals LookupKey. The
				/// Asset is dereferenced without a check, so a null Asset makes the call throw
				/// instead of returning false.
				/// </summary>
				internal bool MatchesByName(ItemLevelUp item)
				{
					// The == below uses the equality defined for the key type. If the keys are
					// strings, this is an ordinal, case-sensitive comparison, so a target that
					// differs only in letter case does not match.
					return item.Asset.GetNameKey() == LookupKey;
				}
				/// <summary>
				/// Reads the Key property on the Asset directly rather than through a getter
				/// method, then compares it with LookupKey.
				/// </summary>
				internal bool MatchesByKey(ItemLevelUp item)
				{
					return item.Asset.Key == LookupKey;
				}
				/// <summary>
				/// Compares the Asset's title key with LookupKey. MatchesByTitleText and
				/// MatchesByAltName read the same title key.
				/// </summary>
				internal bool MatchesByTitle(ItemLevelUp item)
				{
					return item.Asset.GetTitleKey() == LookupKey;
				}
				/// <summary>
				/// Tests the same Asset.Key property as MatchesByKey, so swapping one for the other
				/// does not change which items match.
				/// </summary>
				internal bool MatchesByKeyValue(ItemLevelUp item)
				{
					return item.Asset.Key == LookupKey;
				}
				/// <summary>
				/// Compares the Asset's category key with LookupKey; no other method in this filter
				/// reads the category key.
				/// </summary>
				internal bool MatchesByCategory(ItemLevelUp item)
				{
					return item.Asset.GetCategoryKey() == LookupKey;
				}
				/// <summary>
				/// Compares the description key with LookupKey. MatchesByLabel and MatchesBySlot
				/// read this same description key.
				/// </summary>
				internal bool MatchesByDescription(ItemLevelUp item)
				{
					return item.Asset.GetDescriptionKey() == LookupKey;
				}
				/// <summary>
				/// Reads GetDescriptionKey, not a separate label key, so it matches exactly the
				/// items MatchesByDescription matches.
				/// </summary>
				internal bool MatchesByLabel(ItemLevelUp item)
				{
					return item.Asset.GetDescriptionKey() == LookupKey;
				}
				/// <summary>
				/// Compares the identifier key with LookupKey; MatchesByType reads the same
				/// identifier key.
				/// </summary>
				internal bool MatchesByIdentifier(ItemLevelUp item)
				{
					return item.Asset.GetIdentifierKey() == LookupKey;
				}
				/// <summary>
				/// Reads the title key, giving the same result as MatchesByTitle for any item.
				/// </summary>
				internal bool MatchesByTitleText(ItemLevelUp item)
				{
					return item.Asset.GetTitleKey() == LookupKey;
				}
				/// <summary>
				/// Also reads the title key; an item matches here exactly when it matches
				/// MatchesByTitle.
				/// </summary>
				internal bool MatchesByAltName(ItemLevelUp item)
				{
					return item.Asset.GetTitleKey() == LookupKey;
				}
				/// <summary>
				/// Compares the Asset's tag key with LookupKey; MatchesByTagName reads the same tag
				/// key.
				/// </summary>
				internal bool MatchesByTag(ItemLevelUp item)
				{
					return item.Asset.GetTagKey() == LookupKey;
				}
				/// <summary>
				/// Compares the group key with LookupKey; it is the only method here that reads the
				/// group key.
				/// </summary>
				internal bool MatchesByGroup(ItemLevelUp item)
				{
					return item.Asset.GetGroupKey() == LookupKey;
				}
				/// <summary>
				/// Reads GetIdentifierKey, not a type key, so its result equals
				/// MatchesByIdentifier's for the same item and target.
				/// </summary>
				internal bool MatchesByType(ItemLevelUp item)
				{
					return item.Asset.GetIdentifierKey() == LookupKey;
				}
				internal bool MatchesByTagName(ItemLevelUp item)
				{
					return item.Asset.GetTagKey() == LookupKey;
				}
				/// <summary>
				/// Reads GetDescriptionKey, so it matches the same items as MatchesByDescription.
				/// </summary>
				internal bool MatchesBySlot(ItemLevelUp item)
				{
					// For example, if LookupKey holds key K and an item's Asset reports K as its
					// description key, this returns true, and so do MatchesByDescription and
					// MatchesByLabel for that item.
					return item.Asset.GetDescriptionKey() == LookupKey;
				}
			}
			/// <summary>
			/// Holds one chest asset as the target. Each method reads one value from a
			/// ChestLevelUpObject, via GetValueText, SaveToCache, GetLinkedAsset, GetStoredText or
			/// GetCachedValue, and tests it against Chest.
			/// </summary>
			private sealed class ChestFilter
			{
				/// <summary>
				/// Target for every method in this class; it must be assigned before any of them
				/// runs. If left null, a candidate whose read value is null, or is a destroyed
				/// Unity object, still matches, because Unity's == treats a destroyed object as
				/// equal to null.
				/// </summary>
				internal Defense.Core.Assets.ChestAsset Chest;
				internal bool MatchChestCandidate01(ChestLevelUpObject chest)
				{
					// Both sides are cast to UnityEngine.Object so that Unity's overloaded == runs
					// instead of a plain reference comparison. It compares object identity, so a
					// different asset with identical contents does not match.
					return (UnityEngine.Object)chest.GetValueText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate02(ChestLevelUpObject chest)
				{
					// SaveToCache is called once for each candidate this predicate is applied to,
					// so whatever that call does is repeated per candidate.
					return (UnityEngine.Object)chest.SaveToCache() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate03(ChestLevelUpObject chest)
				{
					// Compares the chest's linked asset with Chest. For example, with Chest set to
					// asset A, a chest linked to A returns true, and a chest linked to another
					// asset B returns false even if B holds the same data.
					return (UnityEngine.Object)chest.GetLinkedAsset() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate04(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.SaveToCache() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate05(ChestLevelUpObject chest)
				{
					// Tests the value returned by GetStoredText against Chest under the same Unity
					// equality.
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate06(ChestLevelUpObject chest)
				{
					// Tests the value returned by GetCachedValue against Chest.
					return (UnityEngine.Object)chest.GetCachedValue() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate07(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate08(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetLinkedAsset() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate09(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate10(ChestLevelUpObject chest)
				{
					// Performs the same GetValueText read and comparison as MatchChestCandidate01.
					return (UnityEngine.Object)chest.GetValueText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate11(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.SaveToCache() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate12(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate13(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetLinkedAsset() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate14(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetLinkedAsset() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate15(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetValueText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate16(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.SaveToCache() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate17(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetLinkedAsset() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate18(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.SaveToCache() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate19(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetLinkedAsset() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate20(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetCachedValue() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate21(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.SaveToCache() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate22(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetCachedValue() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate23(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetLinkedAsset() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate24(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate25(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate26(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetLinkedAsset() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate27(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate28(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate29(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate30(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.SaveToCache() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate31(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetCachedValue() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate32(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetCachedValue() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate33(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.SaveToCache() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate34(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetLinkedAsset() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate35(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetValueText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate36(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetValueText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate37(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate38(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate39(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetValueText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate40(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetLinkedAsset() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate41(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate42(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetLinkedAsset() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate43(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate44(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate45(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetCachedValue() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate46(ChestLevelUpObject chest)
				{
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
				internal bool MatchChestCandidate47(ChestLevelUpObject chest)
				{
					// Reads GetStoredText. The result for the same chest can change between calls
					// if Chest is reassigned on this instance in the meantime.
					return (UnityEngine.Object)chest.GetStoredText() == (UnityEngine.Object)Chest;
				}
			}
			private sealed partial class WeaponFilter
			{
				/// <summary>
				/// Target weapon asset shared by every method in this class; assign it before
				/// passing any method as a predicate. Under Unity's == rules, a null target matches
				/// candidates whose read value is null or destroyed.
				/// </summary>
				internal Defense.Core.Assets.WeaponAsset Weapon;
				/// <summary>
				/// Each weapon predicate reads one value from the candidate and compares it with
				/// Weapon through UnityEngine.Object equality, so it matches only that same asset
				/// instance.
				/// </summary>
				internal bool MatchWeaponCandidate01(WeaponLevelUp weapon)
				{
					// The cast to Telravo.LevelUp.LevelUpObject makes the compiler bind
					// GetValueText to the member declared on that base type. A virtual override in
					// WeaponLevelUp still runs, but a member that WeaponLevelUp hides with new
					// would be bypassed.
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetValueText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate02(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetValueText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate03(WeaponLevelUp weapon)
				{
					// SaveToCache runs on every candidate this predicate tests, through the
					// base-type member selected by the cast.
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate04(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate05(WeaponLevelUp weapon)
				{
					// Reads GetStoredText through the base type and tests it against Weapon.
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetStoredText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate06(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate07(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetStoredText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate08(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetValueText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate09(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetStoredText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate10(WeaponLevelUp weapon)
				{
					// Calls GetLinkedAsset without the base-type cast, so the call binds to
					// whatever member WeaponLevelUp exposes under that name. That member may
					// differ from the LevelUpObject one if WeaponLevelUp declares its own.
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate11(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate12(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetValueText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate13(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate14(WeaponLevelUp weapon)
				{
					// Reads GetCachedValue through the base type. With Weapon set to asset A, a
					// weapon whose cached value is A yields true, and any other object yields
					// false.
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetCachedValue() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate15(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetStoredText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate16(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate17(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetValueText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate18(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate19(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetCachedValue() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate20(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetCachedValue() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate21(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetStoredText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate22(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetValueText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate23(WeaponLevelUp weapon)
				{
					// Another uncast GetLinkedAsset read, making the same call and comparison as
					// MatchWeaponCandidate10.
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate24(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetValueText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate25(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetStoredText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate26(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetCachedValue() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate27(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetStoredText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate28(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetCachedValue() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate29(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate30(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate31(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate32(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate33(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate34(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetValueText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate35(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate36(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate37(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetCachedValue() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate38(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetStoredText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate39(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate40(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetCachedValue() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate41(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate42(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetValueText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate43(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate44(WeaponLevelUp weapon)
				{
					// Reads GetCachedValue through the base type, the same read as
					// MatchWeaponCandidate14.
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetCachedValue() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate45(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetCachedValue() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate46(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate47(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate48(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate49(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate50(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetStoredText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate51(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).GetValueText() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate52(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate53(WeaponLevelUp weapon)
				{
					return (UnityEngine.Object)weapon.GetLinkedAsset() == (UnityEngine.Object)Weapon;
				}
				internal bool MatchWeaponCandidate54(WeaponLevelUp weapon)
				{
					// Calls SaveToCache through the base type, as MatchWeaponCandidate03 does, so
					// that call runs again on every candidate tested.
					return (UnityEngine.Object)((Telravo.LevelUp.LevelUpObject)weapon).SaveToCache() == (UnityEngine.Object)Weapon;
				}
			}
		}
	}
}
