/*
 * Part of a singleton asset manager that keeps its game configuration across scene loads and
 * answers queries by combining that configuration with the level-up manager's state. The queries
 * cover level values, wave energy coefficients, amulet talents and the player's available items.
 * GetAvailableItems builds its list from two fixed items, the active runas converted to items, and
 * the runa combos that those runas match through AssetMatchCollector. ActiveGames is static shared
 * state filled from Games in PersistAcrossScenes, and the static members that read it depend on
 * that step having run first.
 */
using Defense.Core.Assets;
using Defense.LevelUp;
using System.Collections.Generic;
using UnityEngine;

namespace Defense
{
	public partial class AssetDataBaseManager : Telravo.Singleton<AssetDataBaseManager>
	{
		void PersistAcrossScenes()
		{
			{
				DontDestroyOnLoad(this.gameObject);
				// Only the first instance to persist sets ActiveGames; later instances leave the
				// existing value in place.
				if(ActiveGames == null)
					ActiveGames = Games;
			}
		}

        internal float GetOverrideDeceleration()
        {
            return GetCurrentLevel().overrideDeceleration;
        }

        /// <summary>
        /// The wave number is used directly as an index, so it must lie within the table's bounds.
        /// </summary>
        public static float GetWaveEnergyCoefficient2(int wave) => ActiveGames.wavesEnegryKoef[wave];

        private void ApplyTalentFromLevelUp(AmuletLevelUp levelUp)
		{
			// The amulet's current grade selects which entry of its talent data is applied.
			int id = levelUp.CurrentGrade;
			var armulet = levelUp.GetLinkedAsset() as AmuletAsset;

            // The selected grade's data is summed into the accumulated talentData rather than
            // replacing it.
            talentData = TalentData.Sum(talentData, armulet.talent.data[id]);
		}

		internal AmuletAsset GetAmuletForLevelUp(int id)
		{
		    var levelUpObject= Telravo.Singleton<LevelUpManager>.Instance2.FindSlotItem(id);
			// Returns null when no slot item exists for the id.
			return levelUpObject == null ? null : levelUpObject.GetValueText() as AmuletAsset;
		}

		/// <summary>
		/// Both converters are created lazily on first use and then reused by every later call.
		/// </summary>
		private static System.Converter<RunaLevelUpObject, ItemAsset> CardItemConverter;
		private static System.Converter<RunaComboAsset, ItemAsset> RunaComboItemConverter;

		internal List<ItemAsset> GetAvailableItems()
		{
            // The result order is the two fixed items, then the active runas in the manager's
            // order, then the matched combos.
            List<ItemAsset> result = new List<ItemAsset>() { FirstItem2, SecondItem };
            var abilityAssets =  Telravo.Singleton<LevelUpManager>.Instance2.GetActiveRunas();
            if (CardItemConverter == null)
                CardItemConverter = new System.Converter<RunaLevelUpObject, ItemAsset>(GetRunaItem);
            result.AddRange(abilityAssets.ConvertAll<ItemAsset>(CardItemConverter));
            if (RunaComboItemConverter == null)
                RunaComboItemConverter = new System.Converter<RunaComboAsset, ItemAsset>(GetRunaComboItem);
			result.AddRange(GetMatchingRunaCombos(abilityAssets).ConvertAll<ItemAsset>(RunaComboItemConverter));
			return result;
		}

		internal List<RunaComboAsset> GetMatchingRunaCombos(List<RunaLevelUpObject> abilityAssets)
		{
            AssetMatchCollector collector = new AssetMatchCollector();
            collector.LevelUpItems = abilityAssets;
            collector.MatchedAssets = new List<RunaComboAsset>();
            // Every configured combo is passed once to the collector, which keeps only those that
            // the active runas match.
            ActiveGames.runasCombo.ForEach(collector.AddIfLevelUpMatches11);
			return collector.MatchedAssets;
		}
		
		internal LevelAsset GetCurrentLevelAsset()
		{
            StarLevelUp levelUpObject = Telravo.Singleton<LevelUpManager>.Instance2.FindLevelProgress(GetCurrentLevel());
			// The asset returned belongs to the entry that follows the current level's progress
			// entry, not to that entry itself.
			levelUpObject = Telravo.Singleton<LevelUpManager>.Instance2.GetNextItem(levelUpObject);
			return levelUpObject.GetLinkedAsset() as LevelAsset;
		}

        /// <summary>
        /// Each predicate in these matcher classes is true when the asset's id exactly equals Key.
        /// </summary>
        private sealed class SkillTreeKeyMatcher
        {
            internal string Key;

            internal bool MatchesTreeKey05(SkillTreesAsset asset)
            {
                return asset.id == Key;
            }

            internal bool MatchesTreeKey13(SkillTreesAsset asset)
            {
                return asset.id == Key;
            }
        }

        private sealed class SkillTreeLookup
        {
            internal string Key;

            internal bool MatchesLookupKey32(SkillTreesAsset asset)
            {
                return asset.id == Key;
            }

            internal bool MatchesLookupKey37(SkillTreesAsset asset)
            {
                return asset.id == Key;
            }

            internal bool MatchesLookupKey39(SkillTreesAsset asset)
            {
                return asset.id == Key;
            }
        }

        private sealed class SkillTreeTagMatcher
        {
            internal string Key;

            internal bool MatchesTagKey09(SkillTreesAsset asset)
            {
                return asset.id == Key;
            }
        }

        private sealed partial class AssetMatchCollector
        {
            internal List<RunaLevelUpObject> LevelUpItems;
            internal List<RunaComboAsset> MatchedAssets;

            internal void AddIfLevelUpMatches11(RunaComboAsset comboAsset)
            {
                ComboColorMatcher matcher = new ComboColorMatcher();
                matcher.Collector = this;
                matcher.ComboAsset = comboAsset;
                // The combo is added once when at least one active runa satisfies the matcher,
                // however many runas match.
                if (LevelUpItems.Find(matcher.FirstLeftOrFirstRightAlt) != null)
                    MatchedAssets.Add(matcher.ComboAsset);
            }
        }
    }
}
