/*
 * Builds lists of level-up candidates by matching asset keys and by gathering weapon-tree
 * upgrades. The two finder classes hold one value to compare against, and each of their methods
 * tests one key accessor on an entry's Asset, so callers can pass the method that fits the key
 * kind as a predicate. ForEachContext gathers results: each of its methods takes a tree node,
 * reads a WeaponTreeAsset from it, asks Owner.FilterWeapons for two result lists and appends both
 * to Entries.
 */
using System.Collections.Generic;


namespace Defense.LevelUp
{
	public partial class LevelUpManager : Telravo.Singleton<LevelUpManager>
	{
		private sealed partial class ItemKeyFilter
		{
			/// <summary>
			/// Each method here compares a single key of entry.Asset to Label with ==, so which
			/// method a caller passes decides which key the same Label is matched against.
			/// </summary>
			internal bool MatchesFirstKey(TalentEntry entry)
			{
				return entry.Asset.GetKeyA() == Label;
			}

			internal bool MatchesSecondKey(TalentEntry entry)
			{
				return entry.Asset.GetKeyB() == Label;
			}

			internal bool MatchesDirectKey(TalentEntry entry)
			{
				// Reads the Key member directly instead of a getter, unlike the other methods in
				// this class.
				return entry.Asset.Key == Label;
			}

			internal bool MatchesThirdKey(TalentEntry entry)
			{
				return entry.Asset.GetKeyC() == Label;
			}

			internal bool MatchesFourthKey(TalentEntry entry)
			{
				return entry.Asset.GetKeyD() == Label;
			}

			internal bool MatchesFifthKey(TalentEntry entry)
			{
				return entry.Asset.GetKeyE() == Label;
			}
		}

		/// <summary>
		/// Holds a TargetKey and offers one match method per key getter on card.Asset; several
		/// methods read the same getter (GetKeyG, GetKeyF, GetKeyB, GetKeyE and Key each appear
		/// more than once) and give the same result for the same card.
		/// </summary>
		private sealed class SkillNameFinder
		{
			/// <summary>
			/// Set this before passing any Matches method as a predicate; each method reads it at
			/// call time, so changing it between calls changes what later calls match.
			/// </summary>
			internal string TargetKey;

			internal bool MatchesTargetOne(CardUpgrade card)
			{
				return card.Asset.GetKeyF() == TargetKey;
			}

			internal bool MatchesTargetTwo(CardUpgrade card)
			{
				return card.Asset.GetKeyD() == TargetKey;
			}

			internal bool MatchesTargetThree(CardUpgrade card)
			{
				return card.Asset.GetKeyG() == TargetKey;
			}

			internal bool MatchesTargetFour(CardUpgrade card)
			{
				return card.Asset.GetKeyH() == TargetKey;
			}

			internal bool MatchesTargetFive(CardUpgrade card)
			{
				return card.Asset.GetKeyE() == TargetKey;
			}

			internal bool MatchesTargetSix(CardUpgrade card)
			{
				return card.Asset.GetKeyG() == TargetKey;
			}

			internal bool MatchesTargetSeven(CardUpgrade card)
			{
				return card.Asset.GetKeyF() == TargetKey;
			}

			internal bool MatchesTargetEight(CardUpgrade card)
			{
				return card.Asset.GetKeyB() == TargetKey;
			}

			internal bool MatchesTargetNine(CardUpgrade card)
			{
				return card.Asset.GetKeyB() == TargetKey;
			}

			internal bool MatchesTargetTen(CardUpgrade card)
			{
				// Compares the Key member itself, the same test as MatchesTargetThirteen.
				return card.Asset.Key == TargetKey;
			}

			internal bool MatchesTargetEleven(CardUpgrade card)
			{
				return card.Asset.GetKeyG() == TargetKey;
			}

			internal bool MatchesTargetTwelve(CardUpgrade card)
			{
				return card.Asset.GetKeyI() == TargetKey;
			}

			internal bool MatchesTargetThirteen(CardUpgrade card)
			{
				return card.Asset.Key == TargetKey;
			}

			internal bool MatchesTargetFourteen(CardUpgrade card)
			{
				return card.Asset.GetKeyE() == TargetKey;
			}

			internal bool MatchesTargetFifteen(CardUpgrade card)
			{
				return card.Asset.GetKeyA() == TargetKey;
			}

			internal bool MatchesTargetSixteen(CardUpgrade card)
			{
				return card.Asset.GetKeyJ() == TargetKey;
			}

			internal bool MatchesTargetSeventeen(CardUpgrade card)
			{
				return card.Asset.GetKeyK() == TargetKey;
			}
		}

		private sealed partial class ForEachContext
		{
			/// <summary>
			/// Target list that every Add method appends to; it must be assigned before any call,
			/// or AddRange fails on null.
			/// </summary>
			internal List<CardUpgrade> Entries;
			/// <summary>
			/// Supplies FilterWeapons to the Add methods; it must be assigned before any call.
			/// </summary>
			internal LevelUpManager Owner;

			/// <summary>
			/// Reads the tree through GetCachedValue and filters it twice with true, so Entries
			/// receives both result lists one after the other, and a repeated result appears twice.
			/// </summary>
			internal void AddPrimaryUpgradesAll(WeaponTreeLevelUp node)
			{
				// The as-cast yields null when the accessor returns something other than a
				// WeaponTreeAsset, and that null is passed on to FilterWeapons unchanged.
				var tree = node.GetCachedValue() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, true);
				var second = Owner.FilterWeapons(tree, true);
				// ConvertAll with an identity lambda retypes each filtered list as
				// List<CardUpgrade> so AddRange accepts it; first goes in before second, which
				// fixes the order in Entries.
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}

			/// <summary>
			/// Same pattern with SaveToCache as the accessor and the flags in the order false, then
			/// true.
			/// </summary>
			internal void AddSecondaryUpgradesMixed(WeaponTreeLevelUp node)
			{
				var tree = node.SaveToCache() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, false);
				var second = Owner.FilterWeapons(tree, true);
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}

			internal void AddPrimaryUpgradesPaired(WeaponTreeLevelUp node)
			{
				var tree = node.GetCachedValue() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, true);
				var second = Owner.FilterWeapons(tree, true);
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}

			/// <summary>
			/// With false used for both calls, Entries receives two result lists from the same
			/// filter setting.
			/// </summary>
			internal void AddSecondaryUpgradesUnpaired(WeaponTreeLevelUp node)
			{
				var tree = node.SaveToCache() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, false);
				var second = Owner.FilterWeapons(tree, false);
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}

			internal void AddSecondaryMixedFromAlt(WeaponTreeLevelUp node)
			{
				var tree = node.SaveToCache() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, true);
				var second = Owner.FilterWeapons(tree, false);
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}

			internal void AddSecondaryMixedAltTwo(WeaponTreeLevelUp node)
			{
				var tree = node.SaveToCache() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, true);
				var second = Owner.FilterWeapons(tree, false);
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}

			internal void AddSecondaryUnpairedAlt(WeaponTreeLevelUp node)
			{
				// Uses GetValueText as the accessor; a result of any other type becomes null
				// through the as-cast.
				var tree = node.GetValueText() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, false);
				var second = Owner.FilterWeapons(tree, false);
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}

			internal void AddRootUpgradesMixed(WeaponTreeLevelUp node)
			{
				// Reads the tree through GetStoredText, then appends the true-filtered list before
				// the false-filtered one.
				var tree = node.GetStoredText() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, true);
				var second = Owner.FilterWeapons(tree, false);
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}

			internal void AddSecondaryUpgradesAltThree(WeaponTreeLevelUp node)
			{
				var tree = node.GetValueText() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, false);
				var second = Owner.FilterWeapons(tree, true);
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}

			internal void AddPrimaryUpgradesUnpaired(WeaponTreeLevelUp node)
			{
				var tree = node.GetCachedValue() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, true);
				var second = Owner.FilterWeapons(tree, false);
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}

			internal void AddSecondaryUpgradesAltFour(WeaponTreeLevelUp node)
			{
				// The only method here that reads the tree through GetLinkedAsset; it appends the
				// false-filtered list before the true-filtered one.
				var tree = node.GetLinkedAsset() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, false);
				var second = Owner.FilterWeapons(tree, true);
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}

			/// <summary>
			/// Same as AddSecondaryUpgradesAltThree except that the flags run true, then false, so
			/// the two lists land in Entries in the opposite order.
			/// </summary>
			internal void AddSecondaryUpgradesAltFive(WeaponTreeLevelUp node)
			{
				var tree = node.GetValueText() as Core.Assets.WeaponTreeAsset;
				var first = Owner.FilterWeapons(tree, true);
				var second = Owner.FilterWeapons(tree, false);
				Entries.AddRange(first.ConvertAll<CardUpgrade>(x => x));
				Entries.AddRange(second.ConvertAll<CardUpgrade>(x => x));
			}
		}
	}
}
