/*
 * Resolves game content by combining the configuration held in ActiveGames (lists, tables, timers)
 * with player progress looked up through LevelUpManager.Instance2, whose Catalog stores keys for
 * the selected hero, level, items and amulet slots. Most getters find a progress record, follow
 * its link back to an asset, and fall back to the first configured entry when no key or record
 * exists. Talent and boost bonuses are merged once into a cached TalentData that stays until
 * ResetTalentData clears it. SetCurrentLevel2 updates CurrentLevel, the catalog and the
 * LevelChanged listeners in a fixed order. The weapon-tree, skill, hero and amulet setters store
 * asset keys through progress or catalog methods.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Events;

using Telravo;
using Telravo.LevelUp;
using Telravo.Serialized;

using Defense.Core.Assets;

using Defense.LevelUp;

namespace Defense
{
    public partial class AssetDataBaseManager : Singleton<AssetDataBaseManager>
    {

        /// <summary>
        /// Raised by SetCurrentLevel2 with the new level, after CurrentLevel and the catalog's
        /// current level id have been updated.
        /// </summary>
        internal OneArgEvent<LevelAsset> LevelChanged = new OneArgEvent<LevelAsset>();

        #region Profile

        /// <summary>
        /// Indexes the per-wave coefficient table directly, so waveIndex must lie within the
        /// table's bounds; no clamping or fallback is applied.
        /// </summary>
        public static float GetWaveEnergyCoefficient(int waveIndex)
        {
            return ActiveGames.wavesEnegryKoef[waveIndex];
        }

        #endregion

        #region Intersitial Integration

        /// <summary>
        /// Subscribes to LevelUpManager.OnSkillChanged so that ClearTalents runs on every skill
        /// change; the event's argument is ignored.
        /// </summary>
        void Start()
        {
            LevelUpManager.OnSkillChanged.AddListener((i) => {
                ClearTalents();
            });
        }

        #endregion

        #region Financial
        #region Data

        /// <summary>
        /// Builds the item list in a fixed order: the first and second items, then one item per
        /// active runa, then one equipment item per matching runa combo. Entries can be null:
        /// SecondItem returns null when its key has no progress record, and the 'as ItemAsset' cast
        /// yields null when a runa's cached value is not an item.
        /// </summary>
        internal List<ItemAsset> GetAllItems2()
        {
            var items = new List<ItemAsset>() { FirstItem(), SecondItem };

            var runas = LevelUpManager.Instance2.GetActiveRunas();
            items.AddRange(runas.ConvertAll((runa) => {
                return runa.GetCachedValue() as ItemAsset;
            }));

            // GetMatchingRunaCombos receives the same runa list. Each combo contributes the
            // equipment item at index 1 through GetRunaEquipmentItem.
            items.AddRange(GetMatchingRunaCombos(runas).ConvertAll((combo) => {
                return GetRunaEquipmentItem(combo);
            }));
            return items;
        }
        #endregion

        #endregion

        #region Upgrading

        /// <summary>
        /// Finds the selected hero's progress and stores skillTree.GetTreeKey() for the slot
        /// through UpdateSkillIdAndRefresh. SetSkillTreeId stores skillTree.id through StoreSkillId
        /// instead.
        /// </summary>
        internal void UpgradeSkillTree(SkillSlot slot, SkillTreesAsset skillTree)
        {
            var heroProgress = LevelUpManager.Instance2.FindHero(GetSelectedHero());
            heroProgress.UpdateSkillIdAndRefresh(slot, skillTree.GetTreeKey());
        }

        #endregion 

        #region Tips

        /// <summary>
        /// Returns a localized hint picked uniformly from ActiveGames.hintTags. When the tag list
        /// is null or empty, a fixed fallback message is returned instead.
        /// </summary>
        internal string GetRandomHint()
        {
            if (ActiveGames.hintTags == null || ActiveGames.hintTags.Count == 0)
                return "Геймдизайнер занят, и ничего не придумал :(";

            // Each call creates a new System.Random seeded from UnityEngine.Random, which ties the
            // pick to Unity's random state. Range(0, int.MaxValue) excludes its upper bound, so
            // the seed is never negative.
            System.Random random = new System.Random(UnityEngine.Random.Range(0, int.MaxValue));

            // Next(Count) yields 0 to Count-1, so the index is valid for the non-empty list.
            int hintIndex = random.Next(ActiveGames.hintTags.Count);
            return LocalizationManager.GetTextByTag(ActiveGames.hintTags[hintIndex], false);
        }

        #endregion

        #region Armor

        /// <summary>
        /// Looks up the weapon's progress, switches to its linked asset, and compares
        /// GetGradeTotal()+1 with gradesWeapons.Count. Example: with 3 grades and a total of 1,
        /// nextGrade is 2 and gradesWeapons[1] is returned. With a total of 3, nextGrade is 4,
        /// which exceeds 3, so the linked weapon itself is returned.
        /// </summary>
        internal WeaponAsset GetNextWeaponGrade2(WeaponAsset weapon)
        {
            WeaponLevelUp weaponProgress = LevelUpManager.Instance2.FindWeapon(weapon);
            // The grade list indexed below belongs to the asset linked to the progress record, not
            // to the argument.
            weapon = weaponProgress.GetLinkedAsset() as WeaponAsset;

            int nextGrade = weaponProgress.GetGradeTotal() + 1;
            if (nextGrade > weapon.gradesWeapons.Count) {
                return weapon;
            }
            return weapon.gradesWeapons[nextGrade - 1];
        }

        #endregion

        #region Amulets

        /// <summary>
        /// Returns the amulet recorded for a slot, or the first configured amulet when the slot has
        /// no progress record. A record whose cached value is not an AmuletAsset yields null.
        /// </summary>
        internal AmuletAsset GetAmuletByLevel(int slotIndex) {
            var amuletProgress = LevelUpManager.Instance2.FindSlotItem(slotIndex);
            if (amuletProgress == null) {
                return ActiveGames.amulets[0];
            }
            return ((LevelUpObject)amuletProgress).GetCachedValue() as AmuletAsset;
        }

        #endregion

        #region Weapon

        /// <summary>
        /// Matches mainWeapon by reference. List.Find returns null when no tree matches.
        /// </summary>
        internal WeaponTreeAsset FindWeaponTree2(WeaponAsset weapon)
        {
            return ActiveGames.weaponTree.Find((tree) => tree.mainWeapon == weapon);
        }

        internal WeaponTreeAsset FindWeaponTreeByName(string key)
        {
            // TreeKeyMatcher carries the key into a method-group predicate. The first tree whose
            // GetTreeKey() equals key is returned, or null if none does.
            var matcher = new TreeKeyMatcher();
            matcher.TargetKey = key;
            return ActiveGames.weaponTree.Find(matcher.MatchesTreeSlug);
        }

        /// <summary>
        /// Maps the current grade to a weapon asset: grade 0 is the linked base weapon, and grade n
        /// maps to gradesWeapons[n-1]. Example: CurrentGrade 2 returns gradesWeapons[1].
        /// CurrentGrade must not exceed gradesWeapons.Count.
        /// </summary>
        internal WeaponAsset GetWeaponGradeOf(WeaponAsset weapon)
        {
            WeaponLevelUp weaponProgress = LevelUpManager.Instance2.FindWeapon(weapon);
            weapon = weaponProgress.GetLinkedAsset() as WeaponAsset;

            int grade = weaponProgress.CurrentGrade;
            if (grade == 0) {
                return weapon;
            }
            return weapon.gradesWeapons[grade - 1];
        }

        #endregion

        #region Cards

        /// <summary>
        /// Returns the configured list object itself, so changes made by callers affect the shared
        /// configuration.
        /// </summary>
        internal List<CardAsset> GetCards()
        {
            return ActiveGames.cards;
        }
        #endregion

        #region Other

        /// <summary>
        /// Resolves the item in a catalog slot. An empty key, or a key with no progress record,
        /// falls back to items[0]; otherwise the linked asset is returned, or null if it is not an
        /// ItemAsset. GetItemOrNull differs only in returning null when the record is missing.
        /// </summary>
        ItemAsset GetItemByIndex(int index)
        {
            var catalog = LevelUpManager.Instance2.Catalog;
            var itemKey = catalog.GetItemKeyAlt(index);
            if (string.IsNullOrEmpty(itemKey)) {
                return ActiveGames.items[0];
            }
            var itemProgress = LevelUpManager.Instance2.FindObjectByKey(itemKey);
            if (itemProgress == null) {
                return ActiveGames.items[0];
            }

            return itemProgress.GetLinkedAsset() as ItemAsset;
        }

        /// <summary>
        /// Builds the combined bonuses lazily and caches them. Starting from an empty TalentData,
        /// each active talent merges in data at its level index, then each active boost merges in
        /// its amulet talent's data at CurrentGrade. The cache is kept until ResetTalentData sets
        /// it to null, so progress changes made earlier are not reflected before then.
        /// </summary>
        public TalentData Talents {
            get {
                if (talentData == null) {
                    talentData = new TalentData();

                    var talents = LevelUpManager.Instance2.GetActiveTalents();
                    talents.ForEach((talent) => {

                        TalentAsset talentAsset = talent.GetLinkedAsset() as TalentAsset;
                        int idx = talent.GetLevelIndex();
                        // Talents whose level index is -1 are skipped and contribute nothing.
                        if (idx != -1)
                            talentData = TalentData.Merge(talentData, talentAsset.data[idx]);

                    });

                    // When ActiveBoosts is null, only talents are merged. Boost indices are not
                    // filtered the way talent indices are, so CurrentGrade must be a valid index
                    // into the amulet talent's data.
                    if (LevelUpManager.Instance2.ActiveBoosts != null) {
                        LevelUpManager.Instance2.ActiveBoosts.ForEach((amulet) => {

                            int idx = amulet.CurrentGrade;
                            AmuletAsset amuletAsset = amulet.GetLinkedAsset() as AmuletAsset;

                            talentData = TalentData.Merge(talentData, amuletAsset.talent.data[idx]);
                        });
                    }
                }

                return talentData;
            }
        }

        /// <summary>
        /// Stores the chosen tree's Asset.Key on the selected hero through
        /// AssignWeaponTreeKeyAndSave. The tree's progress record must exist.
        /// </summary>
        internal void SelectWeaponTree(WeaponTreeAsset weaponTree)
        {
            var heroProgress = LevelUpManager.Instance2.FindHero(GetSelectedHero());
            var treeProgress = LevelUpManager.Instance2.FindWeaponTree(weaponTree);
            heroProgress.AssignWeaponTreeKeyAndSave(treeProgress.Asset.Key);
        }

        /// <summary>
        /// Returns the three trees in a fixed order: base, middle, ultra.
        /// </summary>
        internal List<SkillTreesAsset> GetSkillTrees()
        {
            return new List<SkillTreesAsset>() { BaseSkillTree, MiddleSkillTree, UltraSkillTree };
        }

        /// <summary>
        /// An empty key still falls back to items[0]; only a key with no progress record yields
        /// null.
        /// </summary>
        ItemAsset GetItemOrNull(int index)
        {
            var catalog = LevelUpManager.Instance2.Catalog;
            var itemKey = catalog.GetItemKeyAlt(index);
            if (string.IsNullOrEmpty(itemKey)) {
                return ActiveGames.items[0];
            }
            var itemProgress = LevelUpManager.Instance2.FindObjectByKey(itemKey);
            if (itemProgress == null) {
                return null;
            }

            return itemProgress.GetLinkedAsset() as ItemAsset;
        }


        /// <summary>
        /// Resolves catalog slot 0 through GetItemOrNull.
        /// </summary>
        public ItemAsset FirstItem2
        {
            get
            {
                return GetItemOrNull(0);
            }
        }
        /// <summary>
        /// Stores the tree's Asset.Key through StoreWeaponTreeKeyAndSave. DeselectWeaponTreeById
        /// passes GetIdKey() instead.
        /// </summary>
        internal void DeselectWeaponTree(WeaponTreeAsset weaponTree)
        {
            var heroProgress = LevelUpManager.Instance2.FindHero(GetSelectedHero());
            var treeProgress = LevelUpManager.Instance2.FindWeaponTree(weaponTree);
            heroProgress.StoreWeaponTreeKeyAndSave(treeProgress.Asset.Key);
        }
        internal List<AchiveCategoryAsset> GetAchieveCategories()
        {
            return ActiveGames.achiveCategory;
        }
        internal List<TalentCategoryAsset> GetTalentCategories()
        {
            return ActiveGames.talentsCategory;
        }

        /// <summary>
        /// Returns the selected hero's candidate trees for the slot; any other SkillSlot value
        /// gives null.
        /// </summary>
        internal List<SkillTreesAsset> GetSkillTreesByTier(SkillSlot slot)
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
        /// Base goes through DefaultSkillTree(), while Middle and Ultra read their properties
        /// directly. Unlisted slot values give null.
        /// </summary>
        internal SkillTreesAsset GetSkillTree(SkillSlot slot)
        {
            switch (slot)
            {
                case SkillSlot.Base:
                    return DefaultSkillTree();

                case SkillSlot.Middle:
                    return MiddleSkillTree;

                case SkillSlot.Ultra:
                    return UltraSkillTree;

                default:
                    return null;
            }
        }


        /// <summary>
        /// Indices at or past the end of the table give null; the index must not be negative.
        /// </summary>
        internal CardPrice GetCardPrice2(int index)
        {
            if (index >= ActiveGames.cardPriceTable.Count)
                return null;

            return ActiveGames.cardPriceTable[index];
        }

        internal List<PuchasedAsset> GetAndroidOffers()
        {

            return ActiveGames.puchasedOffersAndroid;
        }

        internal ContentAsset GetBetaByeContent()
        {
            return ActiveGames.betaBye;
        }

        /// <summary>
        /// Picks one GeneratorKey by weight from ActiveGames.generatorKeys and returns the first
        /// KeyAsset in its keys list.
        /// </summary>
        internal KeyAsset GetGeneratorKey()
        {
            return WeightedPicker.PickWeighted<GeneratorKey>(ActiveGames.generatorKeys, null).keys[0];
        }

        /// <summary>
        /// Same bounds rule as GetCardPrice2: an index at or past Count gives null.
        /// </summary>
        internal KIllsComboAsset GetKillsCombo(int comboIndex)
        {
            if (comboIndex >= ActiveGames.killsCombos.Count)
                return null;

            return ActiveGames.killsCombos[comboIndex];
        }

        /// <summary>
        /// Negative levels give 1. A null or empty table throws in debug builds and gives 1
        /// otherwise. Levels past the end give 0. Example: with the table [100, 250], level 1 gives
        /// 250 and level 2 gives 0.
        /// </summary>
        internal int GetExperienceToNextLevel(int level)
        {

            if (level < 0)
                return 1;

            if (ActiveGames.expirience_table == null || ActiveGames.expirience_table.Count == 0)
            {
                if (Debug.isDebugBuild)
                    throw new Exception("N/A");

                return 1;
            }
                

            if (level < ActiveGames.expirience_table.Count)
                return ActiveGames.expirience_table[level];
            else
                return 0;
        }

        internal ContentAsset GetBetaByeContentSecondary()
        {
            return ActiveGames.betaBye;
        }

        internal List<AchiveCategoryAsset> GetAchieveCategoryList()
        {
            return ActiveGames.achiveCategory;
        }

        internal float GetCurrentOverrideAcceleration()
        {
            return GetCurrentLevel().overrideAcceleration;
        }
        internal float GetOverrideAcceleration2()
        {
            return GetCurrentLevel().overrideAcceleration;
        }

        /// <summary>
        /// Starts from 7 and subtracts how many reward indices the last available level is ahead of
        /// the current one, clamped to 1..7. Example: current index 4 and last index 6 give
        /// 7-(6-4)=5. If the current index is higher, the difference is negative and the clamp caps
        /// the result at 7.
        /// </summary>
        internal int GetProgressRewardDelta()
        {

            var currentRewardIndex = GetCurrentLevel().progressRewardIndex;
            // The last available level is read through SaveToCache() here, whereas
            // GetRemainingLevelsBonus reads it through GetValueText(). Both results are cast to
            // LevelAsset.
            LevelAsset lastLevel = LevelUpManager.Instance2.GetLastAvalibleLevel().SaveToCache() as LevelAsset;
            var lastRewardIndex = lastLevel.progressRewardIndex;

            return Mathf.Clamp(7 - (lastRewardIndex - currentRewardIndex), 1, 7);
        }


        /// <summary>
        /// Same as GetProgressRewardDelta but starting from 5, with the clamp still 1..7. Example:
        /// current 4 and last 6 give 3. Results above 5 occur only when the current index exceeds
        /// the last one.
        /// </summary>
        internal int GetRemainingLevelsBonus()
        {
            var currentRewardIndex = GetCurrentLevel().progressRewardIndex;
            LevelAsset lastLevel = LevelUpManager.Instance2.GetLastAvalibleLevel().GetValueText() as LevelAsset;
            var lastRewardIndex = lastLevel.progressRewardIndex;

            return Mathf.Clamp(5 - (lastRewardIndex -  currentRewardIndex), 1, 7);
        }

        /// <summary>
        /// Takes the first starting weapon of the current weapon tree and maps it to its current
        /// grade through GetWeaponGradeOf. startedWeapon must not be empty.
        /// </summary>
        internal WeaponAsset GetStartingWeapon()
        {
            var startedWeapon = GetWeaponTree().startedWeapon[0];
            return GetWeaponGradeOf(startedWeapon);
        }

        internal WeaponAsset GetStartingWeaponAlt()
        {
            var startedWeapon = GetWeaponTree().startedWeapon[0];
            return GetWeaponGradeOf(startedWeapon);
        }


        /// <summary>
        /// An empty key falls back to items[1] and a missing progress record to items[0]. Otherwise
        /// the result comes from GetStoredText() cast to ItemAsset.
        /// </summary>
        ItemAsset GetSecondaryItem(int index)
        {
            var catalog = LevelUpManager.Instance2.Catalog;
            var itemKey = catalog.GetItemKeyAlt(index);
            if (string.IsNullOrEmpty(itemKey))
            {
                return ActiveGames.items[1];
            }
            var itemProgress = LevelUpManager.Instance2.FindObjectByKey(itemKey);
            if (itemProgress == null)
            {
                return ActiveGames.items[0];
            }

            return itemProgress.GetStoredText() as ItemAsset;
        }





        #region Runa


        /// <summary>
        /// A null amulet clears the slot by writing an empty key; otherwise the amulet's progress
        /// record supplies Asset.Key. This method uses SetAmuletKeyRefresh for both cases.
        /// AssignAmuletSlot uses it only for clearing and uses SetAmuletKeyAndReset when assigning.
        /// ClearAmuletSlot uses SetAmuletKeyBase and GetKeyString().
        /// </summary>
        internal void SetAmuletSlot(int slotIndex, AmuletAsset amulet)
        {

            if (amulet == null)
            {
                LevelUpManager.Instance2.Catalog.SetAmuletKeyRefresh(slotIndex, string.Empty);
                return;
            }
            AmuletLevelUp amuletProgress = LevelUpManager.Instance2.FindAmuletProgress(amulet);
            LevelUpManager.Instance2.Catalog.SetAmuletKeyRefresh(slotIndex, amuletProgress.Asset.Key);
        }


        internal void ClearAmuletSlot(int slotIndex, AmuletAsset amulet)
        {

            if (amulet == null)
            {
                LevelUpManager.Instance2.Catalog.SetAmuletKeyBase(slotIndex, string.Empty);
                return;
            }
            AmuletLevelUp amuletProgress = LevelUpManager.Instance2.FindAmuletProgress(amulet);
            LevelUpManager.Instance2.Catalog.SetAmuletKeyAndReset(slotIndex, amuletProgress.Asset.GetKeyString());
        }


        internal void AssignAmuletSlot(int slotIndex, AmuletAsset amulet)
        {

            if (amulet == null)
            {
                LevelUpManager.Instance2.Catalog.SetAmuletKeyRefresh(slotIndex, string.Empty);
                return;
            }
            AmuletLevelUp amuletProgress = LevelUpManager.Instance2.FindAmuletProgress(amulet);
            LevelUpManager.Instance2.Catalog.SetAmuletKeyAndReset(slotIndex, amuletProgress.Asset.Key);
        }



        #endregion


        /// <summary>
        /// Order matters: the outgoing level's snapshot is reset before CurrentLevel is replaced,
        /// then the catalog stores the new level's key, and only then is LevelChanged raised, so
        /// listeners see the updated state. The first call, made while CurrentLevel is null, skips
        /// the reset.
        /// </summary>
        internal void SetCurrentLevel2(LevelAsset level)
        {
            if (CurrentLevel != null)
            {
                var previousProgress = LevelUpManager.Instance2.FindLevelProgress(CurrentLevel);
                previousProgress.ResetSnapshot();
            }

            CurrentLevel = level;
            var levelProgress = LevelUpManager.Instance2.FindLevelProgress(level);
            LevelUpManager.Instance2.Catalog.SetCurrentLevelId(levelProgress.Asset.Key);
            LevelChanged.Invoke(level);
        }
        #endregion
        internal ContentAsset GetNonDiamondsContent()
        {
            return ActiveGames.nonDiamonds;
        }

        /// <summary>
        /// Returns the first table row whose cardChooseType equals chooseType, or null.
        /// FindCardChooseTypeByKind uses an identical comparison.
        /// </summary>
        internal CardChooseTypeTable FindCardChooseType(CardChooseType chooseType)
        {
            var filter = new CardChooseFilter();
            filter.ExpectedChooseType = chooseType;
            return ActiveGames.cardChooseTypeTable.Find(filter.CardChooseTypeMatches35);
        }

        /// <summary>
        /// Derives the world from the current level's progress record through
        /// GetSourceValue().GetCachedValue(), falling back to the first configured world when there
        /// is no record. GetCurrentWorld follows GetAssignedContext().GetLinkedAsset() instead.
        /// </summary>
        internal WorldAsset GetWorldForCurrentLevel()
        {
            StarLevelUp levelProgress = LevelUpManager.Instance2.FindLevelProgress(GetCurrentLevel());
            if (levelProgress != null)
            {
                return levelProgress.GetSourceValue().GetCachedValue() as WorldAsset;
            }
            

            return ActiveGames.worlds[0];
        }

        internal void DeselectWeaponTreeById(WeaponTreeAsset weaponTree)
        {
            var heroProgress = LevelUpManager.Instance2.FindHero(GetSelectedHero());
            var treeProgress = LevelUpManager.Instance2.FindWeaponTree(weaponTree);
            heroProgress.StoreWeaponTreeKeyAndSave(treeProgress.Asset.GetIdKey());
        }

        internal List<PuchasedAsset> GetAndroidPurchases()
        {
            return ActiveGames.puchasedAndroid;
        }

        /// <summary>
        /// Clears the cached Talents value so that the next read rebuilds it from current progress.
        /// </summary>
        internal void ResetTalentData()
        {
            talentData = null;
        }

        internal ContentAsset GetBetaHelloyContent()
        {
            return ActiveGames.betaHelloy;
        }

        internal WorldAsset GetCurrentWorld()
        {
            StarLevelUp levelProgress = LevelUpManager.Instance2.FindLevelProgress(GetCurrentLevel());
            if (levelProgress != null)
            {
                return levelProgress.GetAssignedContext().GetLinkedAsset() as WorldAsset;
            }

            return ActiveGames.worlds[0];
        }

        internal List<ChestAsset> GetChests()
        {
            return ActiveGames.chests;
        }

        /// <summary>
        /// Maps a talent level to its timer asset. -1 has its own timer, and levels 8 and 9 both
        /// return talent8_timer. Any other value logs an error and returns null.
        /// </summary>
        internal TimerAsset GetTalentTimer(int level)
        {
            switch (level) {
                case -1:
                    return ActiveGames.talent_1_timer;
                case 0:
                    return ActiveGames.talent0_timer;
                case 1:
                    return ActiveGames.talent1_timer;
                case 2:
                    return ActiveGames.talent2_timer;
                case 3:
                    return ActiveGames.talent3_timer;
                case 4:
                    return ActiveGames.talent4_timer;
                case 5:
                    return ActiveGames.talent5_timer;
                case 6:
                    return ActiveGames.talent6_timer;
                case 7:
                    return ActiveGames.talent7_timer;
                case 8:
                    return ActiveGames.talent8_timer;
                case 9:
                    return ActiveGames.talent8_timer;

                default:
                    Debug.LogError("Index " + level + " out of range");
                    break;
            }

            return null;
        }

        /// <summary>
        /// Same lookup as GetExperienceToNextLevel, except that negative levels and a missing table
        /// give 0 instead of 1.
        /// </summary>
        internal int GetExperienceAtLevel(int level)
        {
            if (level < 0)
                return 0;

            if (ActiveGames.expirience_table == null || ActiveGames.expirience_table.Count == 0)
            {
                if (Debug.isDebugBuild)
                    throw new Exception("Таблица опыта должна быть определенна в игре");

                return 0;
            }
               

            if (level < ActiveGames.expirience_table.Count)
                return ActiveGames.expirience_table[level];
            else
                return 0;
        }

        internal List<WorldAsset> GetWorlds()
        {
            return ActiveGames.worlds;
        }

        internal GamesAsset GetGamesAsset2()
        {
            return ActiveGames;
        }

        /// <summary>
        /// Takes the combo's second equipment item, so equipmentItems needs at least two entries.
        /// </summary>
        static ItemAsset GetRunaEquipmentItem(RunaComboAsset combo)
        {
            return combo.equipmentItems[1];
        }

        internal CardChooseTypeTable FindCardChooseTypeByKind(CardChooseType chooseType)
        {
            var filter = new CardChooseFilter();
            filter.ExpectedChooseType = chooseType;
            return ActiveGames.cardChooseTypeTable.Find(filter.CardChooseTypeMatches11);
        }

        internal List<CardAsset> GetCardList()
        {
            return ActiveGames.cards;
        }

        /// <summary>
        /// Writes the hero's key to the catalog through SetHeroKeyAndNotify. The hero's progress
        /// record must exist.
        /// </summary>
        internal void LockHero(HeroesAsset hero)
        {
            var heroProgress = LevelUpManager.Instance2.FindHero(hero);
            LevelUpManager.Instance2.Catalog.SetHeroKeyAndNotify(heroProgress.Asset.Key);
        }

        /// <summary>
        /// Both colors are captured in ComboColorFilter, and MatchesUnordered serves as the
        /// predicate. The first matching combo is returned, or null if none matches.
        /// </summary>
        internal RunaComboAsset FindRunaCombo(AssetColor leftColor, AssetColor rightColor)
        {
            var filter = new ComboColorFilter();
            filter.LeftColor = leftColor;
            filter.RightColor = rightColor;
            return ActiveGames.runasCombo.Find(filter.MatchesUnordered);
        }

        /// <summary>
        /// Indices 0, 1 and 2 map to the three configured diamond rewards; any other index gives 0.
        /// </summary>
        internal int GetAchiveDiamonds2(int index)
        {
            if (index == 0)
                return ActiveGames.Achive1Diamonds;

            if (index == 1)
                return ActiveGames.Achive2Diamonds;

            if (index == 2)
                return ActiveGames.Achive3Diamonds;

            return 0;
        }

        public ItemAsset GetSecondItemValue()
        {
            return GetItemOrNull(1);
        }

        /// <summary>
        /// Steps from the current level's progress record to the next one through GetNextItem and
        /// returns that record's cached level asset.
        /// </summary>
        internal LevelAsset GetLastAvailableLevel()
        {
            var levelProgress = LevelUpManager.Instance2.FindLevelProgress(GetCurrentLevel());
            levelProgress = LevelUpManager.Instance2.GetNextItem(levelProgress);
            return levelProgress.GetCachedValue() as LevelAsset;
        }

        /// <summary>
        /// Clamps both indices into range, so out-of-range requests resolve to the nearest world
        /// and level. Example: worldIndex 9 with 3 worlds becomes 2, and levelIndex -1 becomes 0.
        /// Both lists must be non-empty.
        /// </summary>
        internal LevelAsset GetLevel(int levelIndex, int worldIndex)
        {
            worldIndex = Mathf.Clamp(worldIndex, 0, ActiveGames.worlds.Count - 1);
            var world = ActiveGames.worlds[worldIndex];

            levelIndex = Mathf.Clamp(levelIndex, 0, world.levels.Count - 1);
            var level = world.levels[levelIndex];

            return level;
        }

        public ItemAsset SecondItem
        {
            get
            {
                return GetItemOrNull(1);
            }
        }

        /// <summary>
        /// Stores skillTree.id for the slot, whereas UpgradeSkillTree passes GetTreeKey() to
        /// UpdateSkillIdAndRefresh.
        /// </summary>
        internal void SetSkillTreeId(SkillSlot slot, SkillTreesAsset skillTree)
        {
            var heroProgress = LevelUpManager.Instance2.FindHero(GetSelectedHero());
            heroProgress.StoreSkillId(slot, skillTree.id);
        }

        /// <summary>
        /// Carries the target key so the comparison can be passed to List.Find as a method-group
        /// predicate.
        /// </summary>
        private sealed class TreeKeyMatcher
        {
            internal string TargetKey;
            internal bool MatchesTreeSlug(WeaponTreeAsset tree) { return tree.GetTreeKey() == TargetKey; }
        }

        /// <summary>
        /// Both methods make the same comparison; FindCardChooseType and FindCardChooseTypeByKind
        /// each use one of them as a predicate.
        /// </summary>
        private sealed class CardChooseFilter
        {
            internal CardChooseType ExpectedChooseType;
            internal bool CardChooseTypeMatches11(CardChooseTypeTable table) { return table.cardChooseType == ExpectedChooseType; }
            internal bool CardChooseTypeMatches35(CardChooseTypeTable table) { return table.cardChooseType == ExpectedChooseType; }
        }
    }
}
