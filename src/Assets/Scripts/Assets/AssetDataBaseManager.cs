/*
 * Keeps one persistent manager that serves the game's configured data asset and picks the player's
 * current hero, level, weapon tree, skill trees, amulets and chests by matching that asset against
 * progress records held by LevelUpManager. Awake copies the inspector-assigned Games into the
 * static ActiveGames only while ActiveGames is still null, and nearly every getter reads
 * ActiveGames, so that copy must happen before they are called. Most lookups fall back to the
 * first entry of a configured list when progress holds no key or an unknown key. While the level-0
 * trigger is active, the hero and level getters return the tutorial assets instead. The current
 * level is cached in CurrentLevel, and talent data is built up in talentData by the Apply methods
 * until ClearTalents resets it.
 */
using UnityEngine;
using Defense.Core.Assets;
using Defense.LevelUp;
using System.Collections.Generic;
using Telravo;
using Telravo.LevelUp;
using System;

namespace Defense
{
	public partial class AssetDataBaseManager : Singleton<AssetDataBaseManager>
    {
		#region PUBLIC VARIABLES
        /// <summary>
        /// Asset assigned on this component; it reaches the getters only after it has been copied
        /// into ActiveGames.
        /// </summary>
        public GamesAsset Games;
        #endregion

        #region PRIVATE VARIABLES
        /// <summary>
        /// Static, so it is shared by every instance and can be read by the static wave method; it
        /// is set by the first Awake or KeepAliveOnLoad that finds it null and is not replaced
        /// afterwards.
        /// </summary>
        static GamesAsset ActiveGames;
		#endregion

        #region INNER LOGIC

        #region SKILL TREES
        internal List<AchiveCategoryAsset> GetAchiveCategories() {
            return ActiveGames.achiveCategory;
        }
        /// <summary>
        /// Walks the selected hero's trees for the slot in the hero's own order and keeps each one
        /// that has a matching record among the unselected perks, matched by Equals on the linked
        /// asset.
        /// </summary>
        internal List<SkillTreesAsset> GetUnlockedSkillTrees(SkillSlot slot)
        {
            var results = new List<SkillTreesAsset>();
            var skilltrees = Singleton<LevelUpManager>.Instance2.GetUnselectedPerks();
            foreach (var item in GetSkillTreesFor(slot))
            {
                var skillTree = skilltrees.Find(j =>
                    j.GetLinkedAsset().Equals(item));
                if (skillTree != null)
                {
                    results.Add(skillTree.GetLinkedAsset() as SkillTreesAsset);
                }
            }
            return results;
        }
        /// <summary>
        /// Same filtering as GetUnlockedSkillTrees, but it matches against the selected perks
        /// instead of the unselected ones.
        /// </summary>
        internal List<SkillTreesAsset> GetUnlockedSkillTreesFromList(SkillSlot slot)
        {
            var results = new List<SkillTreesAsset>();
            var skilltrees = Singleton<LevelUpManager>.Instance2.GetSelectedPerks();
            foreach (var item in GetSkillTreesFor(slot))
            {
                var skillTree = skilltrees.Find(j =>
                    j.GetLinkedAsset().Equals(item));
                if (skillTree != null)
                {
                    results.Add(skillTree.GetLinkedAsset() as SkillTreesAsset);
                }
            }
            return results;
        }
        /// <summary>
        /// Returns the hero's own list for the slot, not a new list; any slot other than Base,
        /// Middle or Ultra gives null.
        /// </summary>
        internal List<SkillTreesAsset> GetSkillTreesFor(SkillSlot slot)
        {
            switch (slot)
            {
                case SkillSlot.Base:
                    return GetSelectedHero().base_skillTrees;
                case SkillSlot.Middle:
                    return GetSelectedHero().middle_skillTrees;
                case SkillSlot.Ultra:
                    return GetSelectedHero().ultra_skillTrees;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Maps a slot to the property that resolves the player's chosen tree for it; any other
        /// slot gives null.
        /// </summary>
        internal SkillTreesAsset GetSkillTreeByGame(SkillSlot slot)
        {
            switch (slot)
            {
                case SkillSlot.Base:
                    return BaseSkillTree;
                case SkillSlot.Middle:
                    return MiddleSkillTree;
                case SkillSlot.Ultra:
                    return UltraSkillTree;
                default:
                    return null;
            }
        }
        #endregion
        #endregion
        internal List<FXAsset> GetEffects() {
            // Builds a new two-element list on each call, always in this order: broken-weapon
            // effect first, then drop-soul effect.
            return new List<FXAsset> {
                ActiveGames.weaponBrokenEffect,
                ActiveGames.dropSoulEffect,
            };
        }

        public List<ItemAsset> GetAllItems()
        {
            // Items come in the order LevelUpManager returns them; each is cast from GetStoredText
            // with "as", so an entry that is not an ItemAsset becomes null in the list.
            return Singleton<LevelUpManager>.Instance2.GetUpgradesByPriceDescending()
                .ConvertAll<ItemAsset>(ConvertCardToItem);
        }
        static ItemAsset ConvertCardToItem(ItemLevelUp item)
        {
            return item.GetStoredText() as ItemAsset;
        }
        
        internal WeaponAsset GetStartedShield()
        {
            // Takes the first started shield of the current weapon tree and resolves it to its
            // grade through GetWeaponGradeOf, so the tree needs at least one started shield.
            var result = GetWeaponTree().startedShields[0];
            return GetWeaponGradeOf(result);
        }
        internal WeaponAsset GetBrokenWeapon()
        {
            // Returns the configured broken weapon as is, with no grade resolution.
            return GetWeaponTree().brokenWeapon[0];
        }

        internal float GetOverrideAcceleration()
        {
            // Read from GetCurrentLevel, so the tutorial level's value is returned while the
            // level-0 trigger is active.
            return GetCurrentLevel().overrideAcceleration;
        }
        internal float GetOverrideDeceleration2()
        {
            return GetCurrentLevel().overrideDeceleration;
        }
        internal int GetAchiveDiamonds(int index)
        {
            // Indexes 0, 1 and 2 map to the three achievement rewards; any other index, including
            // a negative one, gives 0.
            switch (index)
            {
                case 0:
                    return ActiveGames.Achive1Diamonds;
                case 1:
                    return ActiveGames.Achive2Diamonds;
                case 2:
                    return ActiveGames.Achive3Diamonds;
                default:
                    return 0;
            }
        }
        
        internal WeaponAsset GetSecondStartedShield()
        {
            // Same as GetStartedShield but takes the second entry, so startedShields needs at
            // least two items.
            var result = GetWeaponTree().startedShields[1];
            return GetWeaponGradeOf(result);
        }
        internal KeyAsset FindKey(string key)
        {
            // Linear search by key; a key with no match, including null, falls back to the first
            // configured key, so the keys list must not be empty.
            var result = ActiveGames.keys.Find(j=>j.
                GetKey().Equals(key));
            if (result == null) {
                result = ActiveGames.keys[0]; 
            }
            return result;
        }

        void KeepAliveOnLoad()
        {
            // Same body as Awake: survives scene loads and fills ActiveGames only when it is still
            // empty.
            DontDestroyOnLoad(gameObject);
            if (ActiveGames == null)
            {
                ActiveGames = Games;
            }
        }

        internal List<PuchasedAsset> GetPurchasedItems()
        {
            return ActiveGames.puchasedAndroid;
        }

        internal int GetRemainingRewards()
        {
            // The result is 3 minus the gap between the last available level's reward index and
            // the current one, clamped to 1..3. For example, current 4 and last 5 gives 3 - 1 = 2;
            // equal indexes give 3; a gap of 2 or more gives 1; a negative gap is clamped down to
            // 3.
            int currentRewardIndex = GetCurrentLevel().progressRewardIndex;

            LevelAsset lastLevel = Singleton<LevelUpManager>.Instance2.GetLastAvalibleLevel()
                .GetLinkedAsset() as LevelAsset;

            int lastRewardIndex = lastLevel.progressRewardIndex;

            return Mathf.Clamp(3 - (lastRewardIndex - currentRewardIndex), 1, 3);
        }
        internal ContentAsset GetNotInternetContent()
        {
            return ActiveGames.notInternetContent;
        }

        internal List<PuchasedAsset> GetPurchasedAssets()
        {
            return ActiveGames.puchasedAndroid;
        }

        void Awake()
        {
            // DontDestroyOnLoad keeps this object across scene loads, and the null check means a
            // later instance's Games never replaces the asset already in use.
            DontDestroyOnLoad(gameObject);
            if (ActiveGames == null)
            {
                ActiveGames = Games;
            }
        }

        internal ContentAsset GetBetaByeContent2()
        {
            return ActiveGames.betaBye;
        }

        internal float GetTimeForKillsCombo()
        {
            return ActiveGames.timeForKillsCombo;
        }

        /// <summary>
        /// Returns the same field as GetTimeForKillsCombo.
        /// </summary>
        internal float GetKillsComboTime()
        {
            return ActiveGames.timeForKillsCombo;
        }
        
        void ApplyTalent(TalentEntry entry)
        {
            var talent = entry.GetTalentAsset() as TalentAsset;
            var index = entry.GetTalentIndex();
            // An index of -1 means the entry carries no talent data, so nothing is appended;
            // otherwise that element of the talent's data array is appended to the running
            // talentData.
            if (index != -1)
            {
                talentData = TalentData.Append(talentData, talent.data[index]);
            }
        }

        #region SKILL TREES
        public SkillTreesAsset BaseSkillTree
        {
            get
            {
                // Asks the selected hero's progress record for the chosen Base skill id and looks
                // it up by key in the hero's base trees; with no match it returns the first tree,
                // so that list must not be empty.
                var skillId = Singleton<LevelUpManager>.Instance2.
                    FindHero(GetSelectedHero()).
                    GetSkillIdForOption(SkillSlot.Base);
                var result = GetSelectedHero().base_skillTrees.Find(j => 
                    j.GetKey().Equals(skillId));

                if (result == null)
                {
                    return GetSelectedHero().base_skillTrees[0];
                }
                return result;
            }
        }
        public SkillTreesAsset MiddleSkillTree
        {
            get
            {
                // Same lookup as BaseSkillTree, but for the Middle slot and list.
                var skillId = Singleton<LevelUpManager>.Instance2.
                    FindHero(GetSelectedHero()).
                    GetSkillIdForOption(SkillSlot.Middle);
                var result = GetSelectedHero().middle_skillTrees.Find(j =>
                    j.GetKey().Equals(skillId));

                if (result == null)
                {
                    return GetSelectedHero().middle_skillTrees[0];
                }
                return result;
            }
        }
        public SkillTreesAsset UltraSkillTree
        {
            get
            {
                // Same lookup as BaseSkillTree, but for the Ultra slot and list.
                var skillId = Singleton<LevelUpManager>.Instance2.
                    FindHero(GetSelectedHero()).
                    GetSkillIdForOption(SkillSlot.Ultra);
                var result = GetSelectedHero().ultra_skillTrees.Find(j =>
                    j.GetKey().Equals(skillId));

                if (result == null)
                {
                    return GetSelectedHero().ultra_skillTrees[0];
                }
                return result;
            }
        }
        public SkillTreesAsset DefaultSkillTree()
        {
            // Like BaseSkillTree, but the id comes from GetSkillIdForTarget instead of
            // GetSkillIdForOption.
            var skillId = Singleton<LevelUpManager>.Instance2.
                FindHero(GetSelectedHero()).
                GetSkillIdForTarget(SkillSlot.Base);
            var result = GetSelectedHero().base_skillTrees.Find(j =>
                j.GetKey().Equals(skillId));

            if (result == null)
            {
                return GetSelectedHero().base_skillTrees[0];
            }
            return result;
        }
        public SkillTreesAsset UltraSkillTreeByProgress()
        {
            // Ultra lookup whose id comes from ResolveSkillId; like the properties, it falls back
            // to the first ultra tree.
            var skillId = Singleton<LevelUpManager>.Instance2.
                FindHero(GetSelectedHero()).
                ResolveSkillId(SkillSlot.Ultra);
            var result = GetSelectedHero().ultra_skillTrees.Find(j =>
                j.GetKey().Equals(skillId));

            if (result == null)
            {
                return GetSelectedHero().ultra_skillTrees[0];
            }
            return result;
        }
        #endregion


        static ItemAsset GetRunaItem(RunaLevelUpObject runa)
        {
            // Only the first equipment item of the rune's linked asset is used, so that list must
            // not be empty.
            return (runa.GetLinkedAsset() as RunaAsset).equipmentItems[0];
        }
        static ItemAsset GetRunaComboItem(RunaComboAsset combo)
        {
            return combo.equipmentItems[0];
        }

        public List<ItemAsset> AllItems
        {
            get
            {
                // Same source and order as GetAllItems, but each entry is cast from GetLinkedAsset
                // instead of GetStoredText; the list is rebuilt on every get.
                return Singleton<LevelUpManager>.Instance2.GetUpgradesByPriceDescending()
                    .ConvertAll<ItemAsset>(item =>
                {
                    return item.GetLinkedAsset() as ItemAsset;
                });
            }
        }
        
        public ItemAsset FirstItem()
        {
            return GetItemOrNull(0);
        }

        internal Defense.Core.Assets.WeaponAsset GetBrokenWeaponAlt()
        {
            return GetWeaponTree().brokenWeapon[0];
        }

        internal WeaponAsset GetNextWeaponGrade(WeaponAsset weapon)
        {
            // The weapon argument is replaced by the asset linked to its progress record. Grade g
            // is stored at gradesWeapons[g - 1]. With three grades, CurrentGrade 1 gives grade 2,
            // which is gradesWeapons[1]; CurrentGrade 3 gives 4, which is past the count, so the
            // base weapon itself is returned.
            WeaponLevelUp weaponLevel = Singleton<LevelUpManager>.Instance2.FindWeapon(weapon);
            weapon = weaponLevel.GetLinkedAsset() as WeaponAsset;
            int grade = weaponLevel.CurrentGrade;
            grade++;
            if (grade > weapon.gradesWeapons.Count)
            {
                return weapon;
            }

            return weapon.gradesWeapons[grade - 1];
        }

        internal List<HeroesAsset> GetHeroes()
        {
            return ActiveGames.heroes;
        }
        internal HeroesAsset GetSelectedHero()
        {
            // The tutorial check runs first. After that, an empty stored hero key or a key with no
            // progress record both fall back to the first configured hero.
            if (PlayerStateChecks.IsTriggerActive(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
            {
                return ActiveGames.tutorial_hero;
            }
            var heroKey = Singleton<LevelUpManager>.Instance2.Catalog.GetCurrentHeroKeyAlt();
            if (string.IsNullOrEmpty(heroKey))
            {
                return ActiveGames.heroes[0];
            }

            var result = Singleton<LevelUpManager>.Instance2.FindHeroByKey(heroKey);
            if (result == null)
            {
                return ActiveGames.heroes[0];
            }
            else
            {
                return result.GetLinkedAsset() as HeroesAsset;
            }
        }
        internal void RemoveHeroUnlock(HeroesAsset hero)
        {
            // Sets the current hero key to this hero's unlock key, not its hero key, through
            // ChangeHeroKeyWithRefresh.
            var player = LevelUpManager.Instance2.FindHero(hero);
            Singleton<LevelUpManager>.Instance2.Catalog.
                ChangeHeroKeyWithRefresh(player.Asset.GetUnlockKey());
        }
        internal void ReleaseHero(HeroesAsset hero)
        {
			// Stores the hero's own key as current through ChangeHeroKeyWithRefresh; GrantHero
			// stores the same key through SetHeroKeyAndNotify.
			WeaponTreeSkillUpgrade heroProgress = Singleton<LevelUpManager>.Instance2.FindHero(hero);
			Singleton<LevelUpManager>.Instance2.Catalog.ChangeHeroKeyWithRefresh(heroProgress.Asset.GetHeroKey());
        }
        
        #region LEVELS
        internal List<WorldAsset> GetWorlds2()
        {
            return ActiveGames.worlds;
        }
		/// <summary>
		/// Static and unchecked: waveIndex must be within wavesEnegryKoef, and ActiveGames must
		/// already be set.
		/// </summary>
		public static float GetWaveGeneratorKoefByWaveIndex(int waveIndex) {
			return ActiveGames.wavesEnegryKoef[waveIndex];
		}

        /// <summary>
        /// Lazily filled cache of the current level; it stays null until GetCurrentLevel or
        /// SetCurrentLevel assigns it.
        /// </summary>
        LevelAsset CurrentLevel;
        internal LevelAsset GetCurrentLevel()
        {
            // Checked before the cache, so the tutorial level is returned without reading or
            // filling CurrentLevel.
            if (PlayerStateChecks.IsTriggerActive(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
            {
                return ActiveGames.tutorial;
            }
            if (CurrentLevel == null)
            {
                // With the cache empty, the level is taken from the stored level id; an empty id
                // or an id with no progress record both fall back to the first level of the first
                // world.
                var levelKey = Singleton<LevelUpManager>.Instance2.Catalog.GetCurrentLevelId();
                if (!String.IsNullOrEmpty(levelKey))
                {
                    var levelProgress = Singleton<LevelUpManager>.Instance2.FindLevel(levelKey);
                    if (levelProgress != null)
                    {
                        SetCurrentLevel2(levelProgress.GetLinkedAsset() as LevelAsset);
                    }
                    else
                    {
                        SetCurrentLevel2(ActiveGames.worlds[0].levels[0]);
                    }
                }
                else
                {
                    SetCurrentLevel2(ActiveGames.worlds[0].levels[0]);
                }
            }
            return CurrentLevel;
        }
        internal LevelAsset GetNextLevel()
        {
            // Returns the asset linked to the record that GetPreviousLevel gives for the current
            // level's progress record.
            var levelProgress = Singleton<LevelUpManager>.Instance2.FindLevelProgress(GetCurrentLevel());
            levelProgress = Singleton<LevelUpManager>.Instance2.GetPreviousLevel(levelProgress);
            return levelProgress.GetLinkedAsset() as LevelAsset;
        }
        internal void SetCurrentLevel(LevelAsset level)
        {
            // The previous level's snapshot is reset before CurrentLevel is replaced, because
            // after the assignment the old level can no longer be found.
            if (CurrentLevel != null)
            {
                var previousLevelProgress = Singleton<LevelUpManager>.Instance2.FindLevelProgress(
                    CurrentLevel);
                previousLevelProgress.ResetSnapshot();
            }
            CurrentLevel = level;

            var currentLVLPlayer = Singleton<LevelUpManager>.Instance2.FindLevelProgress(
            level);
            Singleton<LevelUpManager>.Instance2.Catalog.SetCurrentLevelId(
                currentLVLPlayer.Asset.GetLevelKey());
            // Raised last, after the cache and the stored level id are updated, so listeners that
            // read the current level get the new one.
            LevelChanged.Invoke(level);
        }
        #endregion

        internal Defense.Core.Assets.WeaponTreeAsset FindWeaponTree(WeaponAsset weapon)
        {
            // Matches by the key of each tree's weapon asset; returns null when no tree matches.
            return ActiveGames.weaponTree.Find(j =>
            j.weaponAsset.GetKey().Equals(
                        weapon.GetKey()));
        }

        internal Defense.Core.Assets.WeaponTreeAsset GetWeaponTree()
        {
            // Resolves the hero's stored tree key; an empty key or one with no record gives the
            // hero's default tree.
            var treeKey = Singleton<LevelUpManager>.Instance2.
                FindHero(GetSelectedHero()).
                GetWeaponTreeKeyIdentifier();
            if (String.IsNullOrEmpty(treeKey))
            {
                return GetSelectedHero().weaponTreeDefault;
            }
            var result = Singleton<LevelUpManager>.Instance2.FindSkill(treeKey);
            if (result == null)
            {
                return GetSelectedHero().weaponTreeDefault;
            }
            else
            {
                return result.GetLinkedAsset() as WeaponTreeAsset;
            }
        }

		public bool IsLoaded;
        ActionController ActionSource;

        internal void ApplyWeaponTree(Defense.Core.Assets.WeaponTreeAsset tree)
        {
            var treeProgress = Singleton<LevelUpManager>.Instance2.FindWeaponTree(tree);

            var currentPlayer = Singleton<LevelUpManager>.Instance2.
                FindHero(GetSelectedHero());
            // Stores the tree's key on the selected hero's progress; GetWeaponTree later resolves
            // that key through FindSkill.
            currentPlayer.UpdateWeaponTreeKeyAndRefresh(treeProgress.Asset.GetTreeKey());
        }

        #region Blending
        /// <summary>
        /// Running talent total built by ApplyTalent and the amulet methods; it is null after
        /// ClearTalents.
        /// </summary>
        TalentData talentData;
        internal void ClearTalents()
        {
            talentData = null;
        }
        void ApplyAmuletTalentFromLevelUp(AmuletLevelUp amulet)
        {
            // The amulet's grade indexes the talent data array; the asset comes from GetValueText
            // and is combined with Blend.
            var grade = amulet.GetGrade();
            var amuletAsset = ((LevelUpObject)amulet).GetValueText() as AmuletAsset;
            talentData = TalentData.Blend(talentData, amuletAsset.talent.data[grade]);
        }
        #endregion
        void ApplyAmuletTalent(AmuletLevelUp amulet){
            // Same as ApplyAmuletTalentFromLevelUp, but the asset comes from GetCachedValue and is
            // combined with Merge.
            var grade = amulet.GetGrade();
            var amuletAsset = ((LevelUpObject)amulet).GetCachedValue() as AmuletAsset;
            talentData = TalentData.Merge(talentData, amuletAsset.talent.data[grade]);
        }

        internal void GrantHero(HeroesAsset hero)
        {
			WeaponTreeSkillUpgrade heroProgress = Singleton<LevelUpManager>.Instance2.FindHero(hero);
			Singleton<LevelUpManager>.Instance2.Catalog.SetHeroKeyAndNotify(heroProgress.Asset.GetHeroKey());
        }

        internal AmuletAsset GetAmulet(int slotIndex)
        {
            // An empty slot gives the first configured amulet, while FindAmulet returns null for
            // the same case.
            var amulet = Singleton<LevelUpManager>.Instance2.FindSlotItem(slotIndex);
            if (amulet == null)
            {
                return ActiveGames.amulets[0];
            }
            return amulet.GetLinkedAsset() as AmuletAsset;
        }

        internal AmuletAsset FindAmulet(int slotIndex)
        {
            var amulet = Singleton<LevelUpManager>.Instance2.FindSlotItem(slotIndex);
            if (amulet == null)
            {
                return null;
            }
            return amulet.GetLinkedAsset() as AmuletAsset;
        }

		internal ContentAsset GetApplyDiamondsContent()
		{
			return ActiveGames.applyDimonds;
		}
		
		internal ContentAsset GetNonDiamondsContent2()
		{
			return ActiveGames.nonDiamonds;
		}

		internal GamesAsset GetGamesAsset()
		{
			return ActiveGames;
		}

		internal TriggerAsset GetLevel0Trigger()
		{
			return ActiveGames.level0Trigger;
		}

		internal CardPrice GetCardPrice(int index)
		{
			// An index at or past the end of the table gives null instead of an error.
			if (index >= ActiveGames.cardPriceTable.Count)
			{
				return null;
			}
			return ActiveGames.cardPriceTable[index];
		}

		internal List<ChestAsset> GetChests2()
		{
			return ActiveGames.chests;
		}

		internal ChestAsset GetChestByIndex(int index)
		{
			// Indexes past the end use the last chest; for example, with three chests, index 5
			// gives chests[2].
			if (index >= ActiveGames.chests.Count)
			{
				return ActiveGames.chests[ActiveGames.chests.Count - 1];
			}
			return ActiveGames.chests[index];
		}

		internal ChestAsset GetChestOrLast(int index)
		{
			if (index >= ActiveGames.chests.Count)
			{
				return ActiveGames.chests[ActiveGames.chests.Count - 1];
			}
			return ActiveGames.chests[index];
		}

		#region ChestBonusLogic
		internal int GetBaseCurrency()
		{
			// Adds the start_currency from Talents to the configured base currency.
			return ActiveGames.base_currency + Talents.start_currency;
		}
		#endregion
    }
}
