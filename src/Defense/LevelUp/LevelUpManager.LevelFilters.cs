/*
 * Nested classes that LevelUpManager uses to pick level-up and talent entries by comparing one
 * value against each entry. Each class keeps a single value in a field: a LevelAsset, a
 * TalentAsset or a string. It also has many one-line methods that take an entry and read one
 * accessor of it, sometimes followed by a second call on that result. The method then compares the
 * result with the stored value using ==. Every method takes an entry and returns bool, which fits
 * a predicate delegate, and the field must be set on an instance before any method is called. The
 * field is read again on every call, so reusing one instance with a new value changes what later
 * calls match, and the classes share no state with each other or with the manager.
 */
using Defense.Core.Assets;
using Telravo;
using Telravo.LevelUp;
using UnityEngine;
namespace Defense.LevelUp
{
	public partial class LevelUpManager : Singleton<LevelUpManager>
	{
		private sealed partial class LevelAssetFilter
		{
			/// <summary>
			/// The level that every method below compares against. It is read at each call rather
			/// than captured once, so it must be assigned before the first match.
			/// </summary>
			internal LevelAsset Level;

			/// <summary>
			/// Compares the result of GetLinkedAsset with Level. MatchesLevelDenary and
			/// MatchesLevelUndenary read the same accessor and compare it the same way.
			/// </summary>
			internal bool MatchesLevelPrimary(StarLevelUp entry)
			{
				return entry.GetLinkedAsset() == this.Level;
			}

			/// <summary>
			/// Compares the object returned by GetStoredText with Level itself, as
			/// MatchesLevelSenary also does.
			/// </summary>
			internal bool MatchesLevelSecondary(StarLevelUp entry)
			{
				return entry.GetStoredText() == this.Level;
			}

			/// <summary>
			/// GetValueText is the accessor here and also in MatchesLevelSeptenary,
			/// MatchesLevelNonary and MatchesLevelDuodenary.
			/// </summary>
			internal bool MatchesLevelTertiary(StarLevelUp entry)
			{
				return entry.GetValueText() == this.Level;
			}

			/// <summary>
			/// Uses the return of SaveToCache as the value compared with Level. MatchesLevelQuinary
			/// has the identical body.
			/// </summary>
			internal bool MatchesLevelQuaternary(StarLevelUp entry)
			{
				return entry.SaveToCache() == this.Level;
			}

			internal bool MatchesLevelQuinary(StarLevelUp entry)
			{
				return entry.SaveToCache() == this.Level;
			}

			internal bool MatchesLevelSenary(StarLevelUp entry)
			{
				return entry.GetStoredText() == this.Level;
			}

			internal bool MatchesLevelSeptenary(StarLevelUp entry)
			{
				return entry.GetValueText() == this.Level;
			}

			/// <summary>
			/// This is the only level check that reads GetCachedValue.
			/// </summary>
			internal bool MatchesLevelOctonary(StarLevelUp entry)
			{
				return entry.GetCachedValue() == this.Level;
			}

			internal bool MatchesLevelNonary(StarLevelUp entry)
			{
				return entry.GetValueText() == this.Level;
			}

			internal bool MatchesLevelDenary(StarLevelUp entry)
			{
				return entry.GetLinkedAsset() == this.Level;
			}

			internal bool MatchesLevelUndenary(StarLevelUp entry)
			{
				return entry.GetLinkedAsset() == this.Level;
			}

			internal bool MatchesLevelDuodenary(StarLevelUp entry)
			{
				return entry.GetValueText() == this.Level;
			}
		}

		/// <summary>
		/// Matches StarLevelUp entries by a string found two calls deep. First, one accessor
		/// (GetStoredText, GetCachedValue, GetValueText, GetLinkedAsset or SaveToCache) picks an
		/// object. Then a second member of that object yields the value compared with Text.
		/// </summary>
		private sealed class AssetIdFilter
		{
			/// <summary>
			/// The identifier every step compares against. It is read on each call, so it must be
			/// set before the instance is used.
			/// </summary>
			internal string Text;

			/// <summary>
			/// Step1 and Step17 end in the same second call, ActionValidation43, but start from
			/// different accessors (GetStoredText here, GetCachedValue there), so they can disagree
			/// for one entry.
			/// </summary>
			internal bool MatchesChainedValueStep1(StarLevelUp entry)
			{
				return entry.GetStoredText().ActionValidation43() == this.Text;
			}

			internal bool MatchesChainedValueStep2(StarLevelUp entry)
			{
				return entry.GetStoredText().ActionValidation38() == this.Text;
			}

			internal bool MatchesChainedValueStep3(StarLevelUp entry)
			{
				return entry.GetStoredText().ActionValidation10() == this.Text;
			}

			internal bool MatchesChainedValueStep4(StarLevelUp entry)
			{
				// Step4 and Step18 have identical bodies, both calling GetCachedValue and then
				// ActionValidation24.
				return entry.GetCachedValue().ActionValidation24() == this.Text;
			}

			internal bool MatchesChainedValueStep5(StarLevelUp entry)
			{
				return entry.GetLinkedAsset().GetIdAlias() == this.Text;
			}

			internal bool MatchesChainedValueStep6(StarLevelUp entry)
			{
				return entry.GetValueText().ActionValidation10() == this.Text;
			}

			internal bool MatchesChainedValueStep7(StarLevelUp entry)
			{
				return entry.GetValueText().ActionValidation32() == this.Text;
			}

			internal bool MatchesChainedValueStep8(StarLevelUp entry)
			{
				return entry.GetCachedValue().GetIdText() == this.Text;
			}

			internal bool MatchesChainedValueStep9(StarLevelUp entry)
			{
				return entry.GetStoredText().GetIdText() == this.Text;
			}

			internal bool MatchesChainedValueStep10(StarLevelUp entry)
			{
				return entry.GetStoredText().ActionValidation30() == this.Text;
			}

			internal bool MatchesChainedValueStep11(StarLevelUp entry)
			{
				// Reads the id member of GetValueText's result directly. If that result is null,
				// the member access throws a NullReferenceException instead of returning false.
				return entry.GetValueText().id == this.Text;
			}

			internal bool MatchesChainedValueStep12(StarLevelUp entry)
			{
				// Step12 and Step25 share this body, and Step13 and Step24 share GetCachedValue
				// followed by ActionValidation30.
				return entry.GetLinkedAsset().ActionValidation32() == this.Text;
			}

			internal bool MatchesChainedValueStep13(StarLevelUp entry)
			{
				return entry.GetCachedValue().ActionValidation30() == this.Text;
			}

			internal bool MatchesChainedValueStep14(StarLevelUp entry)
			{
				// SaveToCache's result is the source object here and in Step16, Step26 and Step30,
				// each followed by a different second call.
				return entry.SaveToCache().GetIdLabel() == this.Text;
			}

			internal bool MatchesChainedValueStep15(StarLevelUp entry)
			{
				return entry.GetLinkedAsset().GetIdValue() == this.Text;
			}

			internal bool MatchesChainedValueStep16(StarLevelUp entry)
			{
				return entry.SaveToCache().GetIdCode() == this.Text;
			}

			internal bool MatchesChainedValueStep17(StarLevelUp entry)
			{
				return entry.GetCachedValue().ActionValidation43() == this.Text;
			}

			internal bool MatchesChainedValueStep18(StarLevelUp entry)
			{
				return entry.GetCachedValue().ActionValidation24() == this.Text;
			}

			internal bool MatchesChainedValueStep19(StarLevelUp entry)
			{
				return entry.GetLinkedAsset().GetIdLabel() == this.Text;
			}

			internal bool MatchesChainedValueStep20(StarLevelUp entry)
			{
				return entry.GetCachedValue().ActionValidation42() == this.Text;
			}

			internal bool MatchesChainedValueStep21(StarLevelUp entry)
			{
				// Like Step11, this reads id straight off an accessor's result, here
				// GetLinkedAsset. A null linked asset therefore throws rather than failing the
				// match.
				return entry.GetLinkedAsset().id == this.Text;
			}

			internal bool MatchesChainedValueStep22(StarLevelUp entry)
			{
				return entry.GetStoredText().GetIdCode() == this.Text;
			}

			internal bool MatchesChainedValueStep23(StarLevelUp entry)
			{
				return entry.GetValueText().ActionValidation42() == this.Text;
			}

			internal bool MatchesChainedValueStep24(StarLevelUp entry)
			{
				return entry.GetCachedValue().ActionValidation30() == this.Text;
			}

			internal bool MatchesChainedValueStep25(StarLevelUp entry)
			{
				return entry.GetLinkedAsset().ActionValidation32() == this.Text;
			}

			internal bool MatchesChainedValueStep26(StarLevelUp entry)
			{
				return entry.SaveToCache().ActionValidation06() == this.Text;
			}

			internal bool MatchesChainedValueStep27(StarLevelUp entry)
			{
				return entry.GetLinkedAsset().ActionValidation12() == this.Text;
			}

			internal bool MatchesChainedValueStep28(StarLevelUp entry)
			{
				return entry.GetValueText().ActionValidation39() == this.Text;
			}

			internal bool MatchesChainedValueStep29(StarLevelUp entry)
			{
				return entry.GetCachedValue().GetIdName() == this.Text;
			}

			internal bool MatchesChainedValueStep30(StarLevelUp entry)
			{
				// Step29 and Step30 both end in GetIdName, but they start from GetCachedValue and
				// SaveToCache respectively.
				return entry.SaveToCache().GetIdName() == this.Text;
			}
		}

		/// <summary>
		/// Matches StarLevelUp entries by a name read from the entry's Asset member. The name comes
		/// either from one of several key accessors or from the Key member itself.
		/// </summary>
		private sealed class LevelNameFilter
		{
			/// <summary>
			/// The name compared by every step. It is read anew on each call, so it must be
			/// assigned before use.
			/// </summary>
			internal string Name;

			/// <summary>
			/// Step1 and Step2 have identical bodies using GetKeyAlias. Step7 and Step11 likewise
			/// share GetItemKey.
			/// </summary>
			internal bool MatchesNameViaStep1(StarLevelUp entry)
			{
				return entry.Asset.GetKeyAlias() == this.Name;
			}

			internal bool MatchesNameViaStep2(StarLevelUp entry)
			{
				return entry.Asset.GetKeyAlias() == this.Name;
			}

			internal bool MatchesNameViaStep3(StarLevelUp entry)
			{
				// Step3, Step4 and Step6 read Asset.Key directly. An entry whose Asset is null
				// therefore throws a NullReferenceException here instead of returning false.
				return entry.Asset.Key == this.Name;
			}

			internal bool MatchesNameViaStep4(StarLevelUp entry)
			{
				return entry.Asset.Key == this.Name;
			}

			internal bool MatchesNameViaStep5(StarLevelUp entry)
			{
				return entry.Asset.GetStoreKey() == this.Name;
			}

			internal bool MatchesNameViaStep6(StarLevelUp entry)
			{
				return entry.Asset.Key == this.Name;
			}

			internal bool MatchesNameViaStep7(StarLevelUp entry)
			{
				return entry.Asset.GetItemKey() == this.Name;
			}

			internal bool MatchesNameViaStep8(StarLevelUp entry)
			{
				return entry.Asset.GetKeyText() == this.Name;
			}

			internal bool MatchesNameViaStep9(StarLevelUp entry)
			{
				return entry.Asset.GetKeyValue() == this.Name;
			}

			internal bool MatchesNameViaStep10(StarLevelUp entry)
			{
				return entry.Asset.GetKeyName() == this.Name;
			}

			internal bool MatchesNameViaStep11(StarLevelUp entry)
			{
				return entry.Asset.GetItemKey() == this.Name;
			}

			internal bool MatchesNameViaStep12(StarLevelUp entry)
			{
				return entry.Asset.GetKeyId() == this.Name;
			}

			internal bool MatchesNameViaStep13(StarLevelUp entry)
			{
				return entry.Asset.GetKeyString() == this.Name;
			}
		}

		/// <summary>
		/// The TalentEntry counterpart of LevelAssetFilter. Each step compares the object returned
		/// by one of five accessors of the entry with Talent.
		/// </summary>
		private sealed class TalentAssetFilter
		{
			/// <summary>
			/// The talent compared on every call. It must be set before the first match, and
			/// reassigning it affects all later calls on this instance.
			/// </summary>
			internal TalentAsset Talent;

			internal bool MatchesTalentStep1(TalentEntry entry)
			{
				return entry.GetStoredText() == this.Talent;
			}

			internal bool MatchesTalentStep2(TalentEntry entry)
			{
				return entry.GetStoredText() == this.Talent;
			}

			internal bool MatchesTalentStep3(TalentEntry entry)
			{
				return entry.GetStoredText() == this.Talent;
			}

			internal bool MatchesTalentStep4(TalentEntry entry)
			{
				// The cast makes GetValueText resolve against LevelUpObject's members rather than
				// TalentEntry's. Every GetValueText and GetCachedValue step in this class goes
				// through that cast, while GetStoredText, SaveToCache and GetLinkedAsset are
				// called on TalentEntry directly.
				return ((LevelUpObject)entry).GetValueText() == this.Talent;
			}

			internal bool MatchesTalentStep5(TalentEntry entry)
			{
				return ((LevelUpObject)entry).GetValueText() == this.Talent;
			}

			internal bool MatchesTalentStep6(TalentEntry entry)
			{
				// SaveToCache serves as a plain value source here, as it does in Step14, Step16,
				// Step18, Step24, Step25, Step26 and Step34.
				return entry.SaveToCache() == this.Talent;
			}

			internal bool MatchesTalentStep7(TalentEntry entry)
			{
				// GetLinkedAsset is uncast here, as in every other talent step that reads it.
				return entry.GetLinkedAsset() == this.Talent;
			}

			internal bool MatchesTalentStep8(TalentEntry entry)
			{
				return ((LevelUpObject)entry).GetCachedValue() == this.Talent;
			}

			internal bool MatchesTalentStep9(TalentEntry entry)
			{
				return entry.GetLinkedAsset() == this.Talent;
			}

			internal bool MatchesTalentStep10(TalentEntry entry)
			{
				return ((LevelUpObject)entry).GetCachedValue() == this.Talent;
			}

			internal bool MatchesTalentStep11(TalentEntry entry)
			{
				return entry.GetStoredText() == this.Talent;
			}

			internal bool MatchesTalentStep12(TalentEntry entry)
			{
				return entry.GetStoredText() == this.Talent;
			}

			internal bool MatchesTalentStep13(TalentEntry entry)
			{
				return entry.GetLinkedAsset() == this.Talent;
			}

			internal bool MatchesTalentStep14(TalentEntry entry)
			{
				return entry.SaveToCache() == this.Talent;
			}

			internal bool MatchesTalentStep15(TalentEntry entry)
			{
				return entry.GetStoredText() == this.Talent;
			}

			internal bool MatchesTalentStep16(TalentEntry entry)
			{
				return entry.SaveToCache() == this.Talent;
			}

			internal bool MatchesTalentStep17(TalentEntry entry)
			{
				return entry.GetLinkedAsset() == this.Talent;
			}

			internal bool MatchesTalentStep18(TalentEntry entry)
			{
				return entry.SaveToCache() == this.Talent;
			}

			internal bool MatchesTalentStep19(TalentEntry entry)
			{
				return entry.GetLinkedAsset() == this.Talent;
			}

			internal bool MatchesTalentStep20(TalentEntry entry)
			{
				return entry.GetLinkedAsset() == this.Talent;
			}

			internal bool MatchesTalentStep21(TalentEntry entry)
			{
				return ((LevelUpObject)entry).GetCachedValue() == this.Talent;
			}

			internal bool MatchesTalentStep22(TalentEntry entry)
			{
				return entry.GetStoredText() == this.Talent;
			}

			internal bool MatchesTalentStep23(TalentEntry entry)
			{
				return entry.GetStoredText() == this.Talent;
			}

			internal bool MatchesTalentStep24(TalentEntry entry)
			{
				return entry.SaveToCache() == this.Talent;
			}

			internal bool MatchesTalentStep25(TalentEntry entry)
			{
				return entry.SaveToCache() == this.Talent;
			}

			internal bool MatchesTalentStep26(TalentEntry entry)
			{
				return entry.SaveToCache() == this.Talent;
			}

			internal bool MatchesTalentStep27(TalentEntry entry)
			{
				return entry.GetLinkedAsset() == this.Talent;
			}

			internal bool MatchesTalentStep28(TalentEntry entry)
			{
				return ((LevelUpObject)entry).GetValueText() == this.Talent;
			}

			internal bool MatchesTalentStep29(TalentEntry entry)
			{
				return entry.GetLinkedAsset() == this.Talent;
			}

			internal bool MatchesTalentStep30(TalentEntry entry)
			{
				return entry.GetStoredText() == this.Talent;
			}

			internal bool MatchesTalentStep31(TalentEntry entry)
			{
				return entry.GetStoredText() == this.Talent;
			}

			internal bool MatchesTalentStep32(TalentEntry entry)
			{
				return ((LevelUpObject)entry).GetCachedValue() == this.Talent;
			}

			internal bool MatchesTalentStep33(TalentEntry entry)
			{
				return ((LevelUpObject)entry).GetValueText() == this.Talent;
			}

			internal bool MatchesTalentStep34(TalentEntry entry)
			{
				return entry.SaveToCache() == this.Talent;
			}

			internal bool MatchesTalentStep35(TalentEntry entry)
			{
				return ((LevelUpObject)entry).GetCachedValue() == this.Talent;
			}

			internal bool MatchesTalentStep36(TalentEntry entry)
			{
				return entry.GetStoredText() == this.Talent;
			}

			internal bool MatchesTalentStep37(TalentEntry entry)
			{
				// Like every GetStoredText step in this class, Step37 compares the returned object
				// itself with Talent.
				return entry.GetStoredText() == this.Talent;
			}
		}

		private sealed partial class ItemKeyFilter
		{
			/// <summary>
			/// Label is compared with a string read from entry.Asset through one of many key or
			/// item accessors. Several steps share an accessor: GetItemId is used in Step1, Step6,
			/// Step25, Step34 and Step36, so those steps always agree.
			/// </summary>
			internal string Label;

			internal bool MatchesLabelStep1(TalentEntry entry)
			{
				return entry.Asset.GetItemId() == this.Label;
			}

			internal bool MatchesLabelStep2(TalentEntry entry)
			{
				return entry.Asset.GetStoreKey() == this.Label;
			}

			internal bool MatchesLabelStep3(TalentEntry entry)
			{
				return entry.Asset.GetKeyName() == this.Label;
			}

			internal bool MatchesLabelStep4(TalentEntry entry)
			{
				return entry.Asset.GetKeyValue() == this.Label;
			}

			internal bool MatchesLabelStep5(TalentEntry entry)
			{
				return entry.Asset.GetKeyString() == this.Label;
			}

			internal bool MatchesLabelStep6(TalentEntry entry)
			{
				return entry.Asset.GetItemId() == this.Label;
			}

			internal bool MatchesLabelStep7(TalentEntry entry)
			{
				return entry.Asset.GetKeyName() == this.Label;
			}

			internal bool MatchesLabelStep8(TalentEntry entry)
			{
				return entry.Asset.GetStoreKey() == this.Label;
			}

			internal bool MatchesLabelStep9(TalentEntry entry)
			{
				return entry.Asset.GetKeyValue() == this.Label;
			}

			internal bool MatchesLabelStep10(TalentEntry entry)
			{
				return entry.Asset.GetKeyName() == this.Label;
			}

			internal bool MatchesLabelStep11(TalentEntry entry)
			{
				return entry.Asset.GetItemName() == this.Label;
			}

			internal bool MatchesLabelStep12(TalentEntry entry)
			{
				return entry.Asset.GetKeyString() == this.Label;
			}

			internal bool MatchesLabelStep13(TalentEntry entry)
			{
				return entry.Asset.GetKeyName() == this.Label;
			}

			internal bool MatchesLabelStep14(TalentEntry entry)
			{
				return entry.Asset.GetKeyId() == this.Label;
			}

			internal bool MatchesLabelStep15(TalentEntry entry)
			{
				return entry.Asset.GetItemKey() == this.Label;
			}

			internal bool MatchesLabelStep16(TalentEntry entry)
			{
				return entry.Asset.GetKeyId() == this.Label;
			}

			internal bool MatchesLabelStep17(TalentEntry entry)
			{
				return entry.Asset.GetKeyText() == this.Label;
			}

			internal bool MatchesLabelStep18(TalentEntry entry)
			{
				return entry.Asset.GetKeyText() == this.Label;
			}

			internal bool MatchesLabelStep19(TalentEntry entry)
			{
				return entry.Asset.GetKeyString() == this.Label;
			}

			internal bool MatchesLabelStep20(TalentEntry entry)
			{
				return entry.Asset.GetItemCode() == this.Label;
			}

			internal bool MatchesLabelStep21(TalentEntry entry)
			{
				return entry.Asset.GetKeyId() == this.Label;
			}

			internal bool MatchesLabelStep22(TalentEntry entry)
			{
				return entry.Asset.GetStoreKey() == this.Label;
			}

			internal bool MatchesLabelStep23(TalentEntry entry)
			{
				return entry.Asset.GetKeyId() == this.Label;
			}

			internal bool MatchesLabelStep24(TalentEntry entry)
			{
				// Step24 and Step28 read Asset.Key directly. A null Asset therefore throws a
				// NullReferenceException here instead of returning false.
				return entry.Asset.Key == this.Label;
			}

			internal bool MatchesLabelStep25(TalentEntry entry)
			{
				return entry.Asset.GetItemId() == this.Label;
			}

			internal bool MatchesLabelStep26(TalentEntry entry)
			{
				return entry.Asset.GetItemName() == this.Label;
			}

			internal bool MatchesLabelStep27(TalentEntry entry)
			{
				return entry.Asset.GetKeyText() == this.Label;
			}

			internal bool MatchesLabelStep28(TalentEntry entry)
			{
				return entry.Asset.Key == this.Label;
			}

			internal bool MatchesLabelStep29(TalentEntry entry)
			{
				return entry.Asset.GetKeyString() == this.Label;
			}

			internal bool MatchesLabelStep30(TalentEntry entry)
			{
				return entry.Asset.GetItemCode() == this.Label;
			}

			internal bool MatchesLabelStep31(TalentEntry entry)
			{
				// Step31 is the only label check that uses GetKeyAlias.
				return entry.Asset.GetKeyAlias() == this.Label;
			}

			internal bool MatchesLabelStep32(TalentEntry entry)
			{
				return entry.Asset.GetItemKey() == this.Label;
			}

			internal bool MatchesLabelStep33(TalentEntry entry)
			{
				return entry.Asset.GetItemName() == this.Label;
			}

			internal bool MatchesLabelStep34(TalentEntry entry)
			{
				return entry.Asset.GetItemId() == this.Label;
			}

			internal bool MatchesLabelStep35(TalentEntry entry)
			{
				return entry.Asset.GetItemCode() == this.Label;
			}

			internal bool MatchesLabelStep36(TalentEntry entry)
			{
				// Step36 repeats the GetItemId comparison of Step1, Step6, Step25 and Step34.
				return entry.Asset.GetItemId() == this.Label;
			}
		}

	}
}
