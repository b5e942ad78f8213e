/*
 * Tracks level-up progress objects and routes their completion to typed static events,
 * TokenManager tokens and the LevelUpEventManager singleton. Each completion handler wraps the
 * object in a LevelUpToken for TokenManager first, then branches on the object's runtime type to
 * pick the event to raise, and most branches finish by calling ForseEvent. Lookup and filter
 * methods build small helper objects that hold one target value and pass their match method to
 * List.Find or FindAll. Point totals live in value holders, and every write is followed by a
 * LevelUpConfig notification.
 */
using System;
using System.Collections.Generic;
using Telravo;
using Telravo.LevelUp;
using Defense.Core.Assets;
using UnityEngine;

namespace Defense.LevelUp
{
    // менеджер лвлап опций.

public partial class LevelUpManager : Telravo.Singleton<LevelUpManager> 
{

	/// <summary>
	/// Computed once, during static initialization, by passing the embedded byte array and the flag
	/// true to DecryptLiteral.
	/// </summary>
	public static readonly string EntryKey = LiteralDecryptor.Decrypt.DecryptLiteral (new byte[]{4, 54, 236, 116, 80, 142, 155, 183, 251, 103, 51, 128, 34, 96, 79, 134, 208, 1, 44, 177, 38, 155, 7, 206, 12, 211, 135, 228, 124, 49, 103, 125, 12, 55, 62, 99, 119, 249, 237, 124, 224, 184, 161, 121, 34, 154, 253, 38, 106, 213, 217, 35, 201, 105, 210, 127, 233, 252, 125, 222, 184, 28, 236, 86, 120, 59, 247, 15, 50, 28, 120, 126, 175, 55, 234, 230, 83, 150, 5, 242, 247, 32, 75, 1, 162, 43, 157, 69, 36, 35, 71, 209, 196, 240, 92, 109, 146, 255, 212, 63, 61, 236, 40, 130, 59, 118, 41, 31, 193, 185, 122, 222, 20, 106, 86, 13, 147, 251, 187, 165, 45, 165, 171, 48, 34, 129, 78, 58}, true);

    /// <summary>
    /// Queues the GemRewarded token, whereas the two handlers below raise theirs. AssetTimerLevelUp
    /// objects then get OnGemGained and no ForseEvent call; objects of every other type get only
    /// ForseEvent.
    /// </summary>
    private void HandleGemReward(LevelUpObject levelUpObject) 
    {
        Singleton<TokenManager>.Instance2.QueueToken (TokenKind.GemRewarded, new Defense.Core.Assets.LevelUpToken (levelUpObject), false);
        if (levelUpObject is AssetTimerLevelUp) {
            RaiseTypedEvent (OnGemGained, levelUpObject);
        } else {
            Singleton<Telravo.LevelUp.LevelUpEventManager>.Instance2.ForseEvent ();
        }
    }

    /// <summary>
    /// Raises the GemEarned token immediately. AssetTimerLevelUp objects also fire OnGemGained
    /// before ForseEvent, and both branches end with ForseEvent.
    /// </summary>
    private void HandleGemEarned(LevelUpObject levelUpObject) 
    {
        Singleton<TokenManager>.Instance2.RaiseToken (TokenKind.GemEarned, new Defense.Core.Assets.LevelUpToken (levelUpObject), false);
        if (levelUpObject is AssetTimerLevelUp) {
            RaiseTypedEvent (OnGemGained, levelUpObject);
            Singleton<Telravo.LevelUp.LevelUpEventManager>.Instance2.ForseEvent ();
        } else {
            Singleton<Telravo.LevelUp.LevelUpEventManager>.Instance2.ForseEvent ();
        }
    }

    /// <summary>
    /// Dispatches on the runtime type, and the first matching is-check wins. If one of these types
    /// derives from another, reordering the checks changes which event fires. The reward branch is
    /// the only one that skips ForseEvent; it applies the reward and lets the object signal its own
    /// completion.
    /// </summary>
    private void HandleObjectCompleted(LevelUpObject levelUpObject) 
    {
        Singleton<TokenManager>.Instance2.RaiseToken (TokenKind.LevelUpCompleted, new Defense.Core.Assets.LevelUpToken (levelUpObject), false);
        if (levelUpObject is StarLevelUp) {
            RaiseTypedEvent (OnItemUpgraded, levelUpObject);
            Singleton<Telravo.LevelUp.LevelUpEventManager>.Instance2.ForseEvent ();
        } else if (levelUpObject is RewardLevelUpObject) {
            RewardLevelUpObject reward = levelUpObject as RewardLevelUpObject;
            // The as-cast gives null when the linked asset is not a RewardAsset, and that null is
            // passed on to ApplyReward unchanged.
            RewardAsset asset = reward.GetLinkedAsset () as RewardAsset;
            ApplyReward (asset, true);
            RaiseTypedEvent (OnRewardClaimed, levelUpObject);
            // This runs after the reward is applied and OnRewardClaimed is raised, so listeners of
            // that event see the object before this call.
            reward.MarkCompleteAndNotify ();
        } else if (levelUpObject is GateTimerObject) {
            RaiseTypedEvent (OnBuffGained, levelUpObject);
            // Only a gate timer that reports IsCompleted(false) is pushed onto the event stack as
            // GradeReady. The push comes before ForseEvent.
            if (levelUpObject.IsCompleted (false))
                Singleton<Telravo.LevelUp.LevelUpEventManager>.Instance2.AddEventToStack (levelUpObject, LevelUpEventKind.GradeReady);
            Singleton<Telravo.LevelUp.LevelUpEventManager>.Instance2.ForseEvent ();
        } else if (levelUpObject is MissionLevelUp) {
            RaiseTypedEvent (OnCardEarned, levelUpObject);
            Singleton<Telravo.LevelUp.LevelUpEventManager>.Instance2.ForseEvent ();
        } else if (levelUpObject is DefenseUpgrade) {
            RaiseTypedEvent (OnChestOpened, levelUpObject);
            Singleton<Telravo.LevelUp.LevelUpEventManager>.Instance2.ForseEvent ();
        } else {
            Singleton<Telravo.LevelUp.LevelUpEventManager>.Instance2.ForseEvent ();
        }
    }

    #region events

    /// <summary>
    /// Static, so subscribers attach without holding a manager instance. Each event is typed to the
    /// level-up subtype it carries. The fields are not readonly, so any assignment replaces the
    /// event and drops its existing subscribers.
    /// </summary>
    public static OneArgEvent<StarLevelUp> LevelUnlocked = new OneArgEvent<StarLevelUp>();
    public static OneArgEvent<StarLevelUp> OnItemUpgraded = new OneArgEvent<StarLevelUp>();
    public static OneArgEvent<StarLevelUp> LevelRewarded = new OneArgEvent<StarLevelUp>();
    public static OneArgEvent<TalentLevelUpTimer> OnSkillChanged = new OneArgEvent<TalentLevelUpTimer>();

    public static OneArgEvent<RewardLevelUpObject> OnRewardClaimed = new OneArgEvent<RewardLevelUpObject>();

    public static OneArgEvent<MissionLevelUp> MissionCompleted = new OneArgEvent<MissionLevelUp>();
    public static OneArgEvent<MissionLevelUp> OnCardEarned = new OneArgEvent<MissionLevelUp>();

    public static OneArgEvent<GateTimerObject> OnBuffGained = new OneArgEvent<GateTimerObject>();
    public static OneArgEvent<GateTimerObject> OnBuffLost = new OneArgEvent<GateTimerObject>();
    public static OneArgEvent<GateTimerObject> OnBuffRefreshed = new OneArgEvent<GateTimerObject>();

    public static OneArgEvent<AssetTimerLevelUp> OnGemGained = new OneArgEvent<AssetTimerLevelUp>();
    public static OneArgEvent<AssetTimerLevelUp> ChapterUnlocked = new OneArgEvent<AssetTimerLevelUp>();

    public static OneArgEvent<ChestTimerObject> BundleOffered = new OneArgEvent<ChestTimerObject>();

    public static OneArgEvent<MultiMissionLevelUp> OnPerkGained = new OneArgEvent<MultiMissionLevelUp>();
    public static OneArgEvent<SingleMissionLevelUp> GiftReceived = new OneArgEvent<SingleMissionLevelUp>();
    public static OneArgEvent<DefenseUpgrade> OnChestOpened = new OneArgEvent<DefenseUpgrade>();
    public static OneArgEvent<DefenseUpgrade> OnChestClaimed = new OneArgEvent<DefenseUpgrade>();

    public static OneArgEvent<WaveProgressTimerObject> BoosterActivated = new OneArgEvent<WaveProgressTimerObject>();

    /// <summary>
    /// Casts with as, so a mismatched object reaches listeners as null instead of throwing. Every
    /// call site in this class checks the matching type before calling.
    /// </summary>
    private void RaiseTypedEvent<T>(OneArgEvent<T> targetEvent, LevelUpObject levelUpObject) where T : LevelUpObject
    {
        targetEvent.Invoke (levelUpObject as T);
    }
    #endregion

    /// <summary>
    /// A null or empty amulet key for the slot means the slot is empty, and null is returned
    /// without calling FindBoost.
    /// </summary>
    internal AmuletLevelUp FindSlotItem(int slot)
    {
        var ject = Catalog.GetAmuletKey (slot);
        if (string.IsNullOrEmpty (ject))
            return null;
        return FindBoost (ject);
    }

    /// <summary>
    /// Scans slots from 0 up to DefaultSlotCount but gives up with -1 once the index reaches the
    /// active slot count. Example: with 5 default slots, 3 active and slots 0–2 filled, i = 3 fails
    /// the active check and returns -1.
    /// </summary>
    internal int FindFirstEmptySlot()
    {
        for (int i = 0; i < GameConfig.DefaultSlotCount; i++) {
            if (i >= Catalog.CountAmuletSlotsActive ())
                return -1;
            AmuletLevelUp amulet = FindSlotItem (i);
            if (amulet == null)
                return i;
        }
        return -1;
    }

    #region ParametersLevelUp

    public WaveProgressTimerObject Profile { get { return profile; } private set { profile = value; } }
    public WaveProgressTimerObject GetCurrentWorld() { return Profile; }

    public List<WorldLevelUp> Skills
    {
        get { return skills; }
        private set { skills = value; }
    }

    public List<WeaponLevelUp> Weapons
    {
        get { return ownedWeapons; }
        private set { ownedWeapons = value; }
    }

    public List<GateTimerObject> Buffs
    {
        get { return buffs; }
        private set { buffs = value; }
    }

    public List<WeaponTreeLevelUp> Upgrades
    {
        get { return upgrades; }
        private set { upgrades = value; }
    }

    public List<SkillTreesLevelUpObject> Perks
    {
        get { return perks; }
        private set { perks = value; }
    }

    public List<MultiMissionLevelUp> Trophies
    {
        get { return extraProgressList; }
        private set { extraProgressList = value; }
    }

    /// <summary>
    /// This and GetSelectedPerks split Perks on the same IsGateOpenDefault(false) test, so each
    /// perk falls in exactly one of the two lists as long as the test answers the same way on both
    /// calls.
    /// </summary>
    internal System.Collections.Generic.List<SkillTreesLevelUpObject> GetUnselectedPerks()
    {
        return Perks.FindAll (item=> 
        {
            return !item.IsGateOpenDefault (false);
        });
    }
    internal System.Collections.Generic.List<SkillTreesLevelUpObject> GetSelectedPerks()
    {
        return Perks.FindAll (item=> {
            return item.IsGateOpenDefault (false);
        });
    }

    private static bool IsPerkActive(SkillTreesLevelUpObject item)
    {
        return item.IsGateOpen (true);
    }

    internal System.Collections.Generic.List<WeaponTreeLevelUp> GetUnlockableUpgrades()
    {
        return Upgrades.FindAll (item=> {
            return !item.IsGateOpenDefault (false);
        });
    }
    /// <summary>
    /// Cached delegate built from IsSkillActive on first use and then reused by both methods below.
    /// Because it is static, it is shared by every instance.
    /// </summary>
    private static Predicate<WeaponTreeLevelUp> upgradeFilter;
    internal System.Collections.Generic.List<WeaponTreeLevelUp> GetUpgradesForDisplay()
    {
        List<WeaponTreeLevelUp> list = Upgrades;
        if (upgradeFilter == null)
            upgradeFilter = IsSkillActive;
        return list.FindAll (upgradeFilter);
    }

    internal System.Collections.Generic.List<WeaponTreeLevelUp> GetAvailableUpgrades()
    {
        List<WeaponTreeLevelUp> list = Upgrades;
        if (upgradeFilter == null)
            upgradeFilter = IsSkillActive;
        return list.FindAll (upgradeFilter);
    }

    public ChestTimerObject Relics
    {
        get { return activeBundle; }
        private set { activeBundle = value; }
    }


    public AssetTimerLevelUp Gems
    {
        get { return config; }
        private set { config = value; }
    }

    internal System.Collections.Generic.List<ChestLevelUpObject> GetOpenChests()
    {
        return ChestProgressesProperty.FindAll (item=> 
        {
            return item.IsGateOpenDefault(false);
        });
    }

    private static bool IsChestReady(ChestLevelUpObject item)
    {
        return item.IsGateOpenStrict (true);
    }

    internal System.Collections.Generic.List<RunaLevelUpObject> GetActiveRunas()
    {
        return Quests.FindAll (item=>
        {
            return item.IsGateOpenDefault(false);
        });
    }

    public UnitLevelUp Progression
    {
        get { return counter; }
        private set { counter = value; }
    }

    /// <summary>
    /// Returns null for a null or empty candidate list, so WeightedPicker is only called with at
    /// least one entry.
    /// </summary>
    internal CardUpgrade PickRandomSkill()
    {
        var list = GetUnlockables ();
        if (list == null || list.Count == 0)
            return null;
        return Telravo.WeightedPicker.PickWeighted<CardUpgrade> (list, null);
    }

    /// <summary>
    /// Returns the first unlockable whose key matches, or null when none matches.
    /// </summary>
    internal CardUpgrade FindSkillByName(string key)
    {
        SkillNameFinder finder = new SkillNameFinder ();
        finder.TargetKey = key;
        return GetUnlockables ().Find (finder.MatchesTargetTen);
    }

    internal System.Collections.Generic.List<TalentEntry> GetActiveTalents()
    {
        return Talents.FindAll (item=>
        {
            return item.IsGateOpenDefault(false);
        });
    }

    /// <summary>
    /// Returns the first mission that is neither gate-open by default nor completed or snapshotted,
    /// or null when there is none.
    /// </summary>
    internal MissionLevelUp FindFirstFreeSkill()
    {
        return Missions.Find (item=>
        {
            return !item.IsGateOpenDefault(false) && !item.IsCompletedOrSnapshot(false);
        });
    }

    internal WeaponTreeSkillUpgrade FindHero(HeroesAsset asset)
    {
        HeroAssetFilter filter = new HeroAssetFilter ();
        filter.HeroAsset = asset;
        return Perks2.Find (filter.IsHeroAssetMatch10);
    }

    internal WeaponTreeSkillUpgrade FindHeroByKey(string key)
    {
        HeroNameFinder finder = new HeroNameFinder ();
        finder.ExpectedKey = key;
        return Perks2.Find (finder.ObjectKeyPropertyMatchesAlt);
    }

    /// <summary>
    /// The key is rejected before the composite lookup key is built, so null or empty text returns
    /// null. Otherwise the key joins the ItemLevelUp.LookupKey prefix and text through
    /// BuildSeparatedKey.
    /// </summary>
    internal ItemLevelUp FindObjectByKey(string text)
    {
        EntryNameFilter filter = new EntryNameFilter ();
        if (string.IsNullOrEmpty (text))
            return null;
        filter.LookupKey = LevelUpObject.BuildSeparatedKey (ItemLevelUp.LookupKey, text);
        return Upgrades2.Find (filter.MatchesKey03);
    }

    /// <summary>
    /// The useCatalog flag picks both the source list and the rule: WeaponCatalog is tested with
    /// AllowsShieldUnlock, and the owned Weapons list with AllowsWeaponUnlock. Either way FindAll
    /// returns a new list.
    /// </summary>
    internal System.Collections.Generic.List<WeaponLevelUp> FilterWeapons(WeaponTreeAsset weaponTree, bool useCatalog)
    {
        LevelUpFilter filter = new LevelUpFilter ();
        filter.WeaponTree = weaponTree;
        List<WeaponLevelUp> result = null;
        if (useCatalog) {
            result = WeaponCatalog.FindAll (filter.AllowsShieldUnlock);
        } else {
            result = Weapons.FindAll (filter.AllowsWeaponUnlock);
        }
        return result;
    }

    internal System.Collections.Generic.List<WeaponLevelUp> FilterWeaponsForTree(WeaponTreeAsset weaponTree, bool useCatalog)
    {
        TreeMembershipFilter filter = new TreeMembershipFilter ();
        filter.WeaponTree = weaponTree;
        List<WeaponLevelUp> result = null;
        if (useCatalog) {
            result = WeaponCatalog.FindAll (filter.IsShieldInTree);
        } else {
            result = Weapons.FindAll (filter.IsWeaponInTreeWhenOcncFalseDirect);
        }
        return result;
    }

    private sealed class HeroAssetFilter
    {
        internal HeroesAsset HeroAsset;
        internal bool IsHeroAssetMatch10(WeaponTreeSkillUpgrade p) { return p.GetLinkedAsset () == HeroAsset; }
    }

    private sealed class HeroNameFinder
    {
        internal string ExpectedKey;
        internal bool ObjectKeyPropertyMatchesAlt(WeaponTreeSkillUpgrade p) { return p.Asset.Key == ExpectedKey; }
    }

    private sealed class TreeMembershipFilter
    {
        internal WeaponTreeAsset WeaponTree;
        /// <summary>
        /// An entry counts when its linked asset appears in either the starting list or the full
        /// list of the tree. A linked asset that is not a WeaponAsset becomes null in the Contains
        /// checks.
        /// </summary>
        internal bool IsShieldInTree(WeaponLevelUp p) { return WeaponTree.startedShields.Contains (p.GetLinkedAsset () as WeaponAsset) || WeaponTree.shields.Contains (p.GetLinkedAsset () as WeaponAsset); }
        internal bool IsWeaponInTreeWhenOcncFalseDirect(WeaponLevelUp p) { return WeaponTree.startedWeapon.Contains (p.GetLinkedAsset () as WeaponAsset) || WeaponTree.weapons.Contains (p.GetLinkedAsset () as WeaponAsset); }
    }

    private sealed class CandidateCollector
    {
        internal List<MissionLevelUp> Results;
        /// <summary>
        /// Appends to the shared Results list, so CollectAchievementItems ends up with gate-closed
        /// missions concatenated in Achievements order.
        /// </summary>
        internal void AddExtraUnavailableMatches(AchievementLevelUp achievement) { Results.AddRange (achievement.Missions.FindAll (m => !m.IsGateOpenDefault (false))); }
    }

    #endregion

    internal RunaLevelUpObject FindRuna(RunaAsset runa)
    {
        RunaFilter filter = new RunaFilter ();
        filter.Runa = runa;
        return Quests.Find (filter.MatchesRuna25);
    }

    /// <summary>
    /// Passes value to SetValue and then invokes ChestChanged; no earlier total is read here.
    /// </summary>
    internal void AddTalentPoints(int value)
    {
        talentPoints.SetValue (value);
        LevelUpConfig.ChestChanged.Invoke ();
    }

    /// <summary>
    /// Rejects zero or negative amounts and amounts above the balance, leaving the points
    /// untouched. Example: with 10 available and value 3, AddSkillPoints(7) is called and true is
    /// returned; with value 12, false is returned.
    /// </summary>
    internal bool TrySpendPoints(int value)
    {
        if (value <= 0)
            return false;
        int availbleMP = this.GetAvailablePoints ();
        if (availbleMP < value)
            return false;
        // AddSkillPoints stores the value it is given, so the remaining balance is passed rather
        // than the amount spent.
        AddSkillPoints (availbleMP - value);
        return true;
    }

    internal void AddSkillPoints(int value)
    {
        availablePoints.SetValue (value);
        LevelUpConfig.MissionChanged.Invoke ();
    }

    internal int GetPointsAvailable()
    {
        return talentPoints.GetValue ();
    }

    internal int GetRelicPoints()
    {
        return amuletTable.GetValue ();
    }

    /// <summary>
    /// For each active talent, sums the prices of data[0] through data[level-1]. Example: level 3
    /// with prices 10, 20 and 40 adds 70. A level above data.Length makes the indexing throw.
    /// </summary>
    internal int CalculateTotalCost()
    {
        PriceSumAccumulator accumulator = new PriceSumAccumulator ();
        accumulator.total = 0;
        List<TalentEntry> talents = GetActiveTalents ();
        foreach (TalentEntry talent in talents) {
            TalentAsset asset = talent.GetLinkedAsset () as TalentAsset;
            int level = talent.GetLevel ();
            for (int i = 0; i < level; i++) {
                accumulator.total = accumulator.total + asset.data [i].price;
            }
        }
        // Each accumulator method adds its own list's contribution to the same running total that
        // the talent loop filled.
        Weapons.ForEach (accumulator.AddScore11);
        WeaponCatalog.ForEach (accumulator.AddScore1);
        Boosts.ForEach (accumulator.AddScore2);
        return accumulator.total;
    }

    /// <summary>
    /// Returns true as soon as one active talent's next price fits in the available points. Talents
    /// without a level timer are skipped. Example: with 15 points, a price of 20 fails and a later
    /// price of 10 returns true.
    /// </summary>
    internal bool CanAffordAnyTalent()
    {
        List<TalentEntry> talents = GetActiveTalents ();
        int points = GetAvailablePoints ();
        foreach (TalentEntry talent in talents) {
            TalentAsset asset = talent.GetLinkedAsset () as TalentAsset;
            TalentLevelUpTimer timer = talent.GetLevelTimer ();
            if (timer != null) {
                // Indexes prices by the timer's current Level, which must stay below data.Length.
                int price = asset.data [talent.GetLevelTimer ().Level].price;
                if (points >= price)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The timer is reset only when it is completed or snapshotted, but Restart always runs.
    /// </summary>
    internal void CommitLevelState()
    {
        if (RerollTimerProperty.IsCompletedOrSnapshot (false))
            RerollTimerProperty.OnReset2 ();
        RerollTimerProperty.Restart ();
    }

    /// <summary>
    /// Relics is reset and restarted on every call. Only on the first call, while FirstChestOpened
    /// is false, is the flag set and the timer skipped, and the flag is written before SkipTimer.
    /// </summary>
    internal void ReloadStateIfNeeded()
    {
        Relics.OnReset2 ();
        Relics.Restart ();
        if (!Catalog.FirstChestOpened) {
            Catalog.FirstChestOpened = true;
            Relics.SkipTimer ();
        }
    }

    /// <summary>
    /// Runs DecryptLiteral again on every call, with the flag false, and does not cache the result.
    /// </summary>
    internal string GetDecryptedText()
    {
        return LiteralDecryptor.Decrypt.DecryptLiteral (new byte[]{149, 250, 8, 73, 236, 172, 99, 56, 155, 114, 48, 226, 24, 245, 55, 137, 121, 84, 221, 109, 219, 214, 71, 53, 197, 163, 89, 195, 254, 76, 137, 143, 52, 119, 177, 189, 36, 76, 16, 42, 58, 60, 231, 111, 65, 81, 200, 207, 156, 75, 128, 226, 34, 36, 9, 18, 223, 48, 56, 138, 34, 215, 242, 105, 157, 25, 33, 212, 241, 57, 99, 62, 198, 202, 227, 233, 6, 231, 207, 15, 187, 66, 86, 46, 156, 208, 80, 56, 214, 10, 115, 74, 85, 224, 68, 202, 48, 16, 121, 146, 150, 162, 87, 228, 211, 8, 78, 198, 7, 235, 9, 234, 205, 150, 133, 204, 28, 99, 255, 0, 108, 235, 193, 201, 118, 253, 213, 241}, false);
    }


    #region StartLevelUp

    internal TalentEntry FindTalentEntry (TalentAsset asset)
    {
        TalentAssetFilter filter = new TalentAssetFilter ();
        filter.Talent = asset;
        return Talents.Find (filter.MatchesTalentStep29);
    }

    internal ChestLevelUpObject FindChestEntry(ChestAsset chest)
    {
        ChestFilter filter = new ChestFilter ();
        filter.Chest = chest;
        return ChestProgressesProperty.Find (filter.MatchChestCandidate03);
    }

    internal AchievementLevelUp FindCardEntry (MissionLevelUp mission)
    {
        CardFinder finder = new CardFinder ();
        finder.item = mission;
        return Achievements.Find (finder.MatchItems13);
    }

    internal AchievementLevelUp FindAchievementEntry(AchivAsset asset)
    {
        AchievementFinder finder = new AchievementFinder ();
        finder.achievement = asset;
        return Achievements.Find (finder.MatchAchievement15);
    }

    internal System.Collections.Generic.List<MissionLevelUp> CollectAchievementItems()
    {
        CandidateCollector collector = new CandidateCollector ();
        collector.Results = new List<MissionLevelUp> ();
        Achievements.ForEach (collector.AddExtraUnavailableMatches);
        return collector.Results;
    }

    /// <summary>
    /// Returns the entry after current in GetAvailableLevels, or current itself when it is missing
    /// or last. Example: for [A, B, C], B gives C and C gives C.
    /// </summary>
    internal StarLevelUp GetNextItem(StarLevelUp current)
    {
        var list = GetAvailableLevels ();

        int indx = list.IndexOf (current);

        if (indx == -1)
            return current;

        if (indx + 1 < list.Count) {
            return list [indx + 1];
        }
        return current;
    }
   
    /// <summary>
    /// True when at least one talent has AsNew set.
    /// </summary>
    internal bool HasNewTalent()
    {
        return !(Talents.Find (item => item.AsNew) == null);
    }

    /// <summary>
    /// Returns at once; Initialize runs as a coroutine on this component and receives onComplete.
    /// </summary>
    internal void RunLoadCoroutine(GamesAsset gameAsset, System.Action onComplete)
    {
        StartCoroutine (Initialize (gameAsset, onComplete));
    }

    private void SetCatalog(LevelUpConfig value)
    {
        catalog = value;
    }

    private void SetActiveTrigger(Trigger value)
    {
        activeTrigger = value;
    }
    #endregion
}
}
