/*
 * Holds the nested matcher classes of the LevelUpManager singleton. Each matcher stores one target
 * value in a field: an id, a mission asset, a runa asset, an item asset or a lookup key. Its
 * methods each take a single level-up entry and return true when a value read from that entry
 * equals the stored target. Because every method is a one-argument bool test, the matchers can be
 * bound as predicates over collections of gates, missions, runas or items. The target field has to
 * be set before any method runs, since each method only reads it and never assigns it.
 */
using UnityEngine;
using Telravo.LevelUp;
using Defense.Core.Assets;

namespace Defense.LevelUp
{
	public partial class LevelUpManager : Telravo.Singleton<LevelUpManager>
	{
		private sealed partial class IdMatcher
		{
			/// <summary>
			/// Reads the gate through GetStoredText and then GetCurrentValue, and compares the
			/// result with TargetId using whatever == the two types resolve to. The gate must not
			/// be null, because the first call is made on it directly and would throw a
			/// NullReferenceException.
			/// </summary>
			internal bool MatchesUpgrade01(GateTimerObject gate)
			{
				return gate.GetStoredText().GetCurrentValue() == TargetId;
			}

			/// <summary>
			/// Each MatchesUpgrade method uses the same pattern: an accessor on the gate, then a
			/// second accessor on its result, then a comparison with TargetId. Only the pair of
			/// calls differs, so choosing a method chooses which value of the gate is tested.
			/// </summary>
			internal bool MatchesUpgrade02(GateTimerObject gate)
			{
				return gate.SaveToCache().ActionValidation17() == TargetId;
			}

			internal bool MatchesUpgrade03(GateTimerObject gate)
			{
				return gate.SaveToCache().ActionValidation10() == TargetId;
			}

			/// <summary>
			/// Makes the same pair of calls as MatchesUpgrade22, so both methods give the same
			/// answer for the same gate and TargetId.
			/// </summary>
			internal bool MatchesUpgrade04(GateTimerObject gate)
			{
				return gate.GetValueText().GetEntryValue() == TargetId;
			}

			internal bool MatchesUpgrade05(GateTimerObject gate)
			{
				return gate.GetCachedValue().ActionValidation02() == TargetId;
			}

			internal bool MatchesUpgrade06(GateTimerObject gate)
			{
				return gate.GetStoredText().ActionValidation02() == TargetId;
			}

			internal bool MatchesUpgrade07(GateTimerObject gate)
			{
				return gate.SaveToCache().GetEntryValue() == TargetId;
			}

			internal bool MatchesUpgrade08(GateTimerObject gate)
			{
				return gate.GetCachedValue().ActionValidation03() == TargetId;
			}

			internal bool MatchesUpgrade09(GateTimerObject gate)
			{
				return gate.GetValueText().ReadStoredText() == TargetId;
			}

			internal bool MatchesUpgrade10(GateTimerObject gate)
			{
				return gate.GetCachedValue().ActionValidation28() == TargetId;
			}

			/// <summary>
			/// Makes the same pair of calls as MatchesUpgrade15 and MatchesUpgrade31, so all three
			/// return the same result for a given gate.
			/// </summary>
			internal bool MatchesUpgrade11(GateTimerObject gate)
			{
				return gate.SaveToCache().GetSavedValue() == TargetId;
			}

			internal bool MatchesUpgrade12(GateTimerObject gate)
			{
				return gate.GetValueText().GetCurrentValue() == TargetId;
			}

			/// <summary>
			/// Makes the same pair of calls as MatchesUpgrade23.
			/// </summary>
			internal bool MatchesUpgrade13(GateTimerObject gate)
			{
				return gate.GetStoredText().ActionValidation12() == TargetId;
			}

			internal bool MatchesUpgrade14(GateTimerObject gate)
			{
				return gate.SaveToCache().ActionValidation32() == TargetId;
			}

			internal bool MatchesUpgrade15(GateTimerObject gate)
			{
				return gate.SaveToCache().GetSavedValue() == TargetId;
			}

			/// <summary>
			/// Starts from GetLinkedAsset instead of the cached, stored or value-text accessors, so
			/// a different intermediate object is queried for ActionValidation12 than in
			/// MatchesUpgrade13 and MatchesUpgrade28.
			/// </summary>
			internal bool MatchesUpgrade16(GateTimerObject gate)
			{
				return gate.GetLinkedAsset().ActionValidation12() == TargetId;
			}

			internal bool MatchesUpgrade17(GateTimerObject gate)
			{
				return gate.GetCachedValue().ActionValidation38() == TargetId;
			}

			internal bool MatchesUpgrade18(GateTimerObject gate)
			{
				return gate.SaveToCache().ActionValidation39() == TargetId;
			}

			internal bool MatchesUpgrade19(GateTimerObject gate)
			{
				return gate.GetValueText().ActionValidation16() == TargetId;
			}

			internal bool MatchesUpgrade20(GateTimerObject gate)
			{
				return gate.GetStoredText().ActionValidation30() == TargetId;
			}

			internal bool MatchesUpgrade21(GateTimerObject gate)
			{
				return gate.GetCachedValue().GetCurrentValue() == TargetId;
			}

			internal bool MatchesUpgrade22(GateTimerObject gate)
			{
				return gate.GetValueText().GetEntryValue() == TargetId;
			}

			internal bool MatchesUpgrade23(GateTimerObject gate)
			{
				return gate.GetStoredText().ActionValidation12() == TargetId;
			}

			internal bool MatchesUpgrade24(GateTimerObject gate)
			{
				return gate.GetCachedValue().ActionValidation32() == TargetId;
			}

			internal bool MatchesUpgrade25(GateTimerObject gate)
			{
				return gate.GetStoredText().ActionValidation28() == TargetId;
			}

			internal bool MatchesUpgrade26(GateTimerObject gate)
			{
				return gate.GetCachedValue().ActionValidation39() == TargetId;
			}

			internal bool MatchesUpgrade27(GateTimerObject gate)
			{
				return gate.GetCachedValue().ActionValidation37() == TargetId;
			}

			internal bool MatchesUpgrade28(GateTimerObject gate)
			{
				return gate.GetValueText().ActionValidation12() == TargetId;
			}

			internal bool MatchesUpgrade29(GateTimerObject gate)
			{
				return gate.GetStoredText().ActionValidation37() == TargetId;
			}

			internal bool MatchesUpgrade30(GateTimerObject gate)
			{
				return gate.GetLinkedAsset().ActionValidation38() == TargetId;
			}

			internal bool MatchesUpgrade31(GateTimerObject gate)
			{
				return gate.SaveToCache().GetSavedValue() == TargetId;
			}

			/// <summary>
			/// Makes the same pair of calls as MatchesUpgrade37, so the two agree on every gate.
			/// </summary>
			internal bool MatchesUpgrade32(GateTimerObject gate)
			{
				return gate.SaveToCache().ActionValidation03() == TargetId;
			}

			internal bool MatchesUpgrade33(GateTimerObject gate)
			{
				return gate.GetLinkedAsset().ActionValidation10() == TargetId;
			}

			internal bool MatchesUpgrade34(GateTimerObject gate)
			{
				return gate.GetLinkedAsset().ActionValidation39() == TargetId;
			}

			internal bool MatchesUpgrade35(GateTimerObject gate)
			{
				return gate.GetStoredText().ActionValidation38() == TargetId;
			}

			internal bool MatchesUpgrade36(GateTimerObject gate)
			{
				return gate.GetStoredText().ActionValidation16() == TargetId;
			}

			internal bool MatchesUpgrade37(GateTimerObject gate)
			{
				return gate.SaveToCache().ActionValidation03() == TargetId;
			}

			/// <summary>
			/// Same second call as MatchesUpgrade09, but reached through GetCachedValue instead of
			/// GetValueText, so the two can disagree on the same gate.
			/// </summary>
			internal bool MatchesUpgrade38(GateTimerObject gate)
			{
				return gate.GetCachedValue().ReadStoredText() == TargetId;
			}
		}

		/// <summary>
		/// Matches mission entries against a single MissionAsset by reference identity, not by
		/// comparing ids or keys.
		/// </summary>
		private sealed class MissionFilter
		{
			/// <summary>
			/// Target asset for every MatchesMission method. If it is left null, Unity's equality
			/// makes a method return true for an entry whose accessor returns null or an already
			/// destroyed object.
			/// </summary>
			internal MissionAsset Mission;

			/// <summary>
			/// Both sides are cast to UnityEngine.Object, so == binds to Unity's overloaded
			/// operator. That operator treats a destroyed object as equal to null, while two live
			/// objects are equal only when they are the same instance.
			/// </summary>
			internal bool MatchesMission01(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetLinkedAsset() == (UnityEngine.Object)Mission;
			}

			/// <summary>
			/// Makes the same call as MatchesMission01, so it returns the same result for every
			/// mission.
			/// </summary>
			internal bool MatchesMission02(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetLinkedAsset() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission03(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetLinkedAsset() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission04(MissionLevelUp mission)
			{
				// Compares the object returned by SaveToCache, not GetLinkedAsset. Swapping this
				// method for another MatchesMission method changes which accessor of the mission
				// is tested.
				return (UnityEngine.Object)mission.SaveToCache() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission05(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetStoredText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission06(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission07(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetLinkedAsset() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission08(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetStoredText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission09(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission10(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission11(MissionLevelUp mission)
			{
				// Compares the result of GetCachedValue with the target asset. The explicit cast
				// throws InvalidCastException at run time if the returned object is not a
				// UnityEngine.Object.
				return (UnityEngine.Object)mission.GetCachedValue() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission12(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetLinkedAsset() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission13(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission14(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetStoredText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission15(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.SaveToCache() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission16(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetCachedValue() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission17(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetCachedValue() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission18(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission19(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetStoredText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission20(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission21(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.SaveToCache() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission22(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission23(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.SaveToCache() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission24(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.SaveToCache() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission25(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetCachedValue() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission26(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission27(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission28(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetLinkedAsset() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission29(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission30(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission31(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetCachedValue() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission32(MissionLevelUp mission)
			{
				return (UnityEngine.Object)mission.GetValueText() == (UnityEngine.Object)Mission;
			}

			internal bool MatchesMission33(MissionLevelUp mission)
			{
				// Last of the GetLinkedAsset-based mission tests. Like the others, it needs a
				// non-null mission argument, because the accessor is called on it directly.
				return (UnityEngine.Object)mission.GetLinkedAsset() == (UnityEngine.Object)Mission;
			}
		}

		/// <summary>
		/// Same reference-equality test as MissionFilter, applied to runa entries and a RunaAsset
		/// target.
		/// </summary>
		private sealed class RunaFilter
		{
			/// <summary>
			/// Target runa asset that each MatchesRuna method compares against. With a null target,
			/// a method reports a match when the chosen accessor returns null or a destroyed
			/// object.
			/// </summary>
			internal RunaAsset Runa;

			/// <summary>
			/// Casting both sides to UnityEngine.Object applies Unity's destroyed-object-aware ==.
			/// For example, if SaveToCache returns the very instance stored in Runa, the result is
			/// true; a different instance, even with identical data, gives false.
			/// </summary>
			internal bool MatchesRuna01(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.SaveToCache() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna02(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetValueText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna03(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetLinkedAsset() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna04(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetValueText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna05(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetStoredText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna06(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetLinkedAsset() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna07(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetValueText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna08(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetValueText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna09(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.SaveToCache() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna10(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetLinkedAsset() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna11(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetStoredText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna12(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetLinkedAsset() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna13(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.SaveToCache() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna14(RunaLevelUpObject runa)
			{
				// This is the only MatchesRuna method that reads GetCachedValue, so it may
				// disagree with the others for the same runa.
				return (UnityEngine.Object)runa.GetCachedValue() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna15(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetValueText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna16(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetLinkedAsset() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna17(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.SaveToCache() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna18(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetValueText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna19(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetStoredText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna20(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetStoredText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna21(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetStoredText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna22(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetCachedValue() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna23(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetStoredText() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna24(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.SaveToCache() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna25(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.GetLinkedAsset() == (UnityEngine.Object)Runa;
			}

			internal bool MatchesRuna26(RunaLevelUpObject runa)
			{
				return (UnityEngine.Object)runa.SaveToCache() == (UnityEngine.Object)Runa;
			}
		}

		/// <summary>
		/// Item version of the asset filters. Several methods first cast the entry to LevelUpObject
		/// before reading the cached value.
		/// </summary>
		private sealed class ItemFilter
		{
			/// <summary>
			/// Item asset compared by reference with the value each MatchesItem method reads from
			/// the entry.
			/// </summary>
			internal ItemAsset Item;

			/// <summary>
			/// The cast to LevelUpObject makes the call bind to the GetCachedValue visible on
			/// LevelUpObject, rather than any member of that name declared on ItemLevelUp itself. A
			/// hiding member on ItemLevelUp is therefore bypassed here, and the cast throws if the
			/// entry is not a LevelUpObject.
			/// </summary>
			internal bool MatchesItem01(ItemLevelUp item)
			{
				return (UnityEngine.Object)((LevelUpObject)item).GetCachedValue() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem02(ItemLevelUp item)
			{
				return (UnityEngine.Object)((LevelUpObject)item).GetCachedValue() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem03(ItemLevelUp item)
			{
				// No base cast here, so GetLinkedAsset binds to the member visible on ItemLevelUp.
				// The result then goes through Unity's == on UnityEngine.Object.
				return (UnityEngine.Object)item.GetLinkedAsset() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem04(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetStoredText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem05(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetValueText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem06(ItemLevelUp item)
			{
				return (UnityEngine.Object)((LevelUpObject)item).GetCachedValue() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem07(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetStoredText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem08(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetValueText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem09(ItemLevelUp item)
			{
				// Only MatchesItem method reading SaveToCache, so it tests a different value than
				// the GetCachedValue, GetStoredText, GetValueText and GetLinkedAsset variants.
				return (UnityEngine.Object)item.SaveToCache() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem10(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetStoredText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem11(ItemLevelUp item)
			{
				return (UnityEngine.Object)((LevelUpObject)item).GetCachedValue() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem12(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetValueText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem13(ItemLevelUp item)
			{
				return (UnityEngine.Object)((LevelUpObject)item).GetCachedValue() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem14(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetValueText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem15(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetValueText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem16(ItemLevelUp item)
			{
				return (UnityEngine.Object)((LevelUpObject)item).GetCachedValue() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem17(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetValueText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem18(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetStoredText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem19(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetStoredText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem20(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetLinkedAsset() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem21(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetStoredText() == (UnityEngine.Object)Item;
			}

			internal bool MatchesItem22(ItemLevelUp item)
			{
				return (UnityEngine.Object)item.GetLinkedAsset() == (UnityEngine.Object)Item;
			}
		}

		private sealed partial class EntryNameFilter
		{
			/// <summary>
			/// String that the MatchesKey methods compare with. If Asset.Key is a string, == is an
			/// ordinal, case-sensitive value comparison, and a null LookupKey matches only a null
			/// key.
			/// </summary>
			internal string LookupKey;

			/// <summary>
			/// Dereferences item.Asset before reading Key, so a null item or an item with a null
			/// Asset throws NullReferenceException instead of returning false.
			/// </summary>
			internal bool MatchesKey01(ItemLevelUp item)
			{
				return item.Asset.Key == LookupKey;
			}

			/// <summary>
			/// Makes the same comparison as MatchesKey01, so both return the same result for any
			/// item.
			/// </summary>
			internal bool MatchesKey02(ItemLevelUp item)
			{
				return item.Asset.Key == LookupKey;
			}

			internal bool MatchesKey03(ItemLevelUp item)
			{
				return item.Asset.Key == LookupKey;
			}

			internal bool MatchesKey04(ItemLevelUp item)
			{
				// Compares the value from GetKeyAlias instead of Key. An item whose alias differs
				// from its key can therefore match here and still fail MatchesKey01 to
				// MatchesKey03, or the other way round.
				return item.Asset.GetKeyAlias() == LookupKey;
			}
		}
	}
}
