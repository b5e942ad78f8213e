/*
 * Builds ForEachContext's Entries list from a weapon tree level-up. Each Add method reads an
 * object from the WeaponTreeLevelUp and casts it to WeaponTreeAsset. It asks Owner.FilterWeapons
 * for two weapon lists using a pair of flags, then appends both lists in order after converting
 * each WeaponLevelUp to CardUpgrade. The converters live in two static fields that a method fills
 * only while they are null, so the first Add method to run fixes the converters for all later
 * calls on every instance. Every converter shown returns its argument unchanged, so Entries
 * receives the filtered weapons themselves, first batch then second.
 */
using System.Collections.Generic;
using Defense.Core.Assets;
namespace Defense.LevelUp
{
	public partial class LevelUpManager : Telravo.Singleton<LevelUpManager>
	{
		private sealed partial class ForEachContext
		{
			/// <summary>
			/// Reads the asset through GetValueText and passes false for both batches, so Entries
			/// gains the result of FilterWeapons(asset, false) twice. For example, if each call
			/// returns 3 weapons, 6 entries are added, with the first call's three ahead of the
			/// second call's three.
			/// </summary>
			internal void AddFirstTreeLists(WeaponTreeLevelUp treeLevelUp)
			{
				// The as cast yields null instead of throwing when the returned object is not a
				// WeaponTreeAsset, and that null is passed to FilterWeapons unchecked.
				WeaponTreeAsset asset = treeLevelUp.GetValueText() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, false);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, false);
				// The null check must come before ConvertAll, because List.ConvertAll throws
				// ArgumentNullException on a null converter. Since the field is static and keeps
				// its value, IdentityConvertI is used only if no earlier Add call has set it.
				if (FirstConverter == null)
				{
					FirstConverter = IdentityConvertI;
				}
				// AddRange appends at the end, so entries added by earlier Add calls stay ahead of
				// these.
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = IdentityConvertU;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			/// <summary>
			/// Returns the weapon typed as CardUpgrade. That implicit conversion is what lets this
			/// method serve as a List.ConvertAll converter; it is the fallback in
			/// AddTenthTreeMixed.
			/// </summary>
			private static CardUpgrade IdentityConvertA(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Uses GetStoredText and the flags false then true, so the batch filtered with false
			/// lands in Entries before the batch filtered with true.
			/// </summary>
			internal void AddSecondTreeMixed(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.GetStoredText() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, false);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, true);
				if (FirstConverter == null)
				{
					FirstConverter = IdentityConvertT;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					// Like every converter here, ReturnOctodenaryNode returns its input, so this
					// choice affects only which delegate the static field ends up holding.
					SecondConverter = ReturnOctodenaryNode;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			/// <summary>
			/// Set as the second-batch fallback only by AddFifthTreeNone.
			/// </summary>
			private static CardUpgrade IdentityConvertB(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Set as the second-batch fallback only by AddTwelfthTreeMixed.
			/// </summary>
			private static CardUpgrade IdentityConvertC(WeaponLevelUp weapon)
			{
				return weapon;
			}

			private static CardUpgrade IdentityConvertD(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Same steps as AddSecondTreeMixed, but with the flags swapped to true then false and
			/// GetValueText as the source.
			/// </summary>
			internal void AddThirdTreeMixed(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.GetValueText() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, true);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, false);
				if (FirstConverter == null)
				{
					FirstConverter = IdentityConvertT;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = ReturnRootNode;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			private static CardUpgrade IdentityConvertE(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Reads the asset through SaveToCache and passes true for both batches, so the
			/// true-filtered result appears in both batches.
			/// </summary>
			internal void AddFourthTreeBoth(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.SaveToCache() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, true);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, true);
				if (FirstConverter == null)
				{
					FirstConverter = ReturnQuattuordenaryNode;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = IdentityConvertH;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			/// <summary>
			/// Same source as AddFourthTreeBoth but passes false for both batches; IdentityConvertB
			/// is its second fallback.
			/// </summary>
			internal void AddFifthTreeNone(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.SaveToCache() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, false);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, false);
				if (FirstConverter == null)
				{
					FirstConverter = ReturnVigintiThreeNode;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = IdentityConvertB;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			/// <summary>
			/// Reads through GetCachedValue and passes true for both batches.
			/// </summary>
			internal void AddSixthTreeBoth(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.GetCachedValue() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, true);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, true);
				if (FirstConverter == null)
				{
					FirstConverter = ReturnVigintiSixNode;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = ReturnVigintiNode;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			/// <summary>
			/// Set as the second-batch fallback only by AddThirteenthTreeMixed.
			/// </summary>
			private static CardUpgrade IdentityConvertF(WeaponLevelUp weapon)
			{
				return weapon;
			}

			private static CardUpgrade IdentityConvertG(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Set as the second-batch fallback only by AddFourthTreeBoth.
			/// </summary>
			private static CardUpgrade IdentityConvertH(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Set as the first-batch fallback only by AddFirstTreeLists.
			/// </summary>
			private static CardUpgrade IdentityConvertI(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Reads through GetCachedValue with the flags true then false.
			/// </summary>
			internal void AddSeventhTreeMixed(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.GetCachedValue() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, true);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, false);
				if (FirstConverter == null)
				{
					FirstConverter = ReturnTrigintaNode;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = ReturnVigintiFiveNode;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			private static CardUpgrade IdentityConvertJ(WeaponLevelUp weapon)
			{
				return weapon;
			}

			private static CardUpgrade IdentityConvertK(WeaponLevelUp weapon)
			{
				return weapon;
			}

			private static CardUpgrade IdentityConvertL(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Reads through GetValueText and passes true for both batches.
			/// </summary>
			internal void AddEighthTreeBoth(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.GetValueText() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, true);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, true);
				if (FirstConverter == null)
				{
					FirstConverter = IdentityConvertS;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = ReturnSeptendenaryNode;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			/// <summary>
			/// Reads through GetCachedValue with the flags false then true; its second fallback
			/// matches AddSecondTreeMixed's.
			/// </summary>
			internal void AddNinthTreeMixed(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.GetCachedValue() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, false);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, true);
				if (FirstConverter == null)
				{
					FirstConverter = IdentityConvertR;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = ReturnOctodenaryNode;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			private static CardUpgrade IdentityConvertM(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Reads through SaveToCache with the flags true then false.
			/// </summary>
			internal void AddTenthTreeMixed(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.SaveToCache() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, true);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, false);
				if (FirstConverter == null)
				{
					FirstConverter = IdentityConvertA;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = ReturnUndenaryNode;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			/// <summary>
			/// Reads through GetStoredText with the flags true then false.
			/// </summary>
			internal void AddEleventhTreeMixed(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.GetStoredText() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, true);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, false);
				if (FirstConverter == null)
				{
					FirstConverter = IdentityConvertT;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = IdentityConvertP;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			private static CardUpgrade IdentityConvertN(WeaponLevelUp weapon)
			{
				return weapon;
			}

			private static CardUpgrade IdentityConvertO(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Set as the second-batch fallback only by AddEleventhTreeMixed.
			/// </summary>
			private static CardUpgrade IdentityConvertP(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Reads through SaveToCache with the flags false then true.
			/// </summary>
			internal void AddTwelfthTreeMixed(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.SaveToCache() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, false);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, true);
				if (FirstConverter == null)
				{
					FirstConverter = ReturnVigintiSixNode;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = IdentityConvertC;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			private static CardUpgrade IdentityConvertQ(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Uses the same source and flags as AddEleventhTreeMixed and differs only in its
			/// fallback converters, which all return the weapon unchanged.
			/// </summary>
			internal void AddThirteenthTreeMixed(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.GetStoredText() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, true);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, false);
				if (FirstConverter == null)
				{
					FirstConverter = ReturnQuattuordenaryNode;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = IdentityConvertF;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			/// <summary>
			/// Reads through GetCachedValue and passes false for both batches.
			/// </summary>
			internal void AddFourteenthTreeNone(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.GetCachedValue() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, false);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, false);
				if (FirstConverter == null)
				{
					FirstConverter = ReturnNonaryNode;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = ReturnVigintiFourNode;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			/// <summary>
			/// Set as the first-batch fallback only by AddNinthTreeMixed.
			/// </summary>
			private static CardUpgrade IdentityConvertR(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Uses the same source and flags as AddTwelfthTreeMixed and differs only in its
			/// fallback converters.
			/// </summary>
			internal void AddFifteenthTreeMixed(WeaponTreeLevelUp treeLevelUp)
			{
				WeaponTreeAsset asset = treeLevelUp.SaveToCache() as WeaponTreeAsset;
				List<WeaponLevelUp> firstWeapons = Owner.FilterWeapons(asset, false);
				List<WeaponLevelUp> secondWeapons = Owner.FilterWeapons(asset, true);
				if (FirstConverter == null)
				{
					FirstConverter = ReturnVigintiSevenNode;
				}
				Entries.AddRange(firstWeapons.ConvertAll(FirstConverter));
				if (SecondConverter == null)
				{
					SecondConverter = ReturnVigintiEightNode;
				}
				Entries.AddRange(secondWeapons.ConvertAll(SecondConverter));
			}

			/// <summary>
			/// Set as the first-batch fallback only by AddEighthTreeBoth.
			/// </summary>
			private static CardUpgrade IdentityConvertS(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Used as the first-batch fallback by three methods: AddSecondTreeMixed,
			/// AddThirdTreeMixed and AddEleventhTreeMixed.
			/// </summary>
			private static CardUpgrade IdentityConvertT(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// Set as the second-batch fallback only by AddFirstTreeLists.
			/// </summary>
			private static CardUpgrade IdentityConvertU(WeaponLevelUp weapon)
			{
				return weapon;
			}

			/// <summary>
			/// This field is static, not per instance: the first Add method to run on any
			/// ForEachContext assigns it. That delegate then converts the first batch of every
			/// later call until something sets the field back to null.
			/// </summary>
			private static System.Converter<WeaponLevelUp, CardUpgrade> FirstConverter;
			/// <summary>
			/// Every Add method checks both fields in the same call, so in practice this one is
			/// filled alongside FirstConverter. It converts only the second batch.
			/// </summary>
			private static System.Converter<WeaponLevelUp, CardUpgrade> SecondConverter;
			/// <summary>
			/// Each Return...Node helper, like each IdentityConvert method, returns the weapon as
			/// CardUpgrade; they differ only as separate delegate targets.
			/// </summary>
			private static CardUpgrade ReturnRootNode(WeaponLevelUp weapon) { return weapon; }
			private static CardUpgrade ReturnNonaryNode(WeaponLevelUp weapon) { return weapon; }
			private static CardUpgrade ReturnUndenaryNode(WeaponLevelUp weapon) { return weapon; }
			/// <summary>
			/// Used as the first-batch fallback by AddFourthTreeBoth and AddThirteenthTreeMixed.
			/// </summary>
			private static CardUpgrade ReturnQuattuordenaryNode(WeaponLevelUp weapon) { return weapon; }
			private static CardUpgrade ReturnSeptendenaryNode(WeaponLevelUp weapon) { return weapon; }
			/// <summary>
			/// Used as the second-batch fallback by AddSecondTreeMixed and AddNinthTreeMixed.
			/// </summary>
			private static CardUpgrade ReturnOctodenaryNode(WeaponLevelUp weapon) { return weapon; }
			private static CardUpgrade ReturnVigintiNode(WeaponLevelUp weapon) { return weapon; }
			private static CardUpgrade ReturnVigintiThreeNode(WeaponLevelUp weapon) { return weapon; }
			private static CardUpgrade ReturnVigintiFourNode(WeaponLevelUp weapon) { return weapon; }
			private static CardUpgrade ReturnVigintiFiveNode(WeaponLevelUp weapon) { return weapon; }
			/// <summary>
			/// Used as the first-batch fallback by AddSixthTreeBoth and AddTwelfthTreeMixed.
			/// </summary>
			private static CardUpgrade ReturnVigintiSixNode(WeaponLevelUp weapon) { return weapon; }
			private static CardUpgrade ReturnVigintiSevenNode(WeaponLevelUp weapon) { return weapon; }
			private static CardUpgrade ReturnVigintiEightNode(WeaponLevelUp weapon) { return weapon; }
			private static CardUpgrade ReturnTrigintaNode(WeaponLevelUp weapon) { return weapon; }
		}
	}
}
