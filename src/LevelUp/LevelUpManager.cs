/*
 * Central persistent singleton that holds the player's level-up progress lists (talents, missions,
 * weapons, items, perks, achievements, boosts, quests) and returns filtered views of them. When a
 * progress object is granted or rewarded, it enqueues a token, raises a typed event chosen by the
 * object's runtime type, and usually forces LevelUpEventManager to process events. Currency
 * methods read a balance, check it against the amount and write the new value back;
 * SetAvailablePoints also fires LevelUpConfig.EventChanged so listeners refresh. Slot-based boost
 * lookups depend on counts reported by Catalog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Defense.LevelUp
{
	using Core.Assets;
	using _Appodeal;
	using Telravo;
	using Telravo.LevelUp;
	using Telravo.Soomla;
	using UnityEngine;

	public partial class LevelUpManager : Singleton<LevelUpManager>
	{
		public List<WorldLevelUp> GetWorlds() { return skills; }
		
		public List<TalentEntry> Talents { get { return talentList; } private set { talentList = value; } }
		/// <summary>
		/// Returns a new list of the talents whose gate is closed, in their original order.
		/// </summary>
		internal List<TalentEntry> GetInactiveTalents() { return Talents.FindAll((TalentEntry item) => { return !item.IsGateOpenDefault(false); }); }

		public List<MissionLevelUp> Missions { get { return missionList; } private set { missionList = value; } }
		/// <summary>
		/// Keeps missions whose gate is open and that are not yet completed, so finished missions
		/// drop out as soon as they complete.
		/// </summary>
		internal List<MissionLevelUp> GetAvailableMissions() { return Missions.FindAll((MissionLevelUp item) => { return item.IsGateOpenDefault(false) && !item.IsCompletedOrSnapshot(false); }); }

		void SetOwnedWeapons(List<WeaponLevelUp> value) { ownedWeapons = value; }

		public List<WeaponLevelUp> WeaponCatalog { get { return weaponCatalog; } private set { weaponCatalog = value; } }

		public List<ItemLevelUp> Upgrades2 { get { return itemProgresses; } private set { itemProgresses = value; } }
		/// <summary>
		/// Keeps open items with a positive GetCountOrOne2, sorts ascending by that value, then
		/// reverses, so the highest comes first. Because OrderBy is stable, Reverse also flips
		/// ties: values 1, 3a, 2, 3b sort to 1, 2, 3a, 3b and come out as 3b, 3a, 2, 1.
		/// </summary>
		internal List<ItemLevelUp> GetUpgradesByPriceDescending() { return Upgrades2.FindAll((ItemLevelUp item) => { return item.IsGateOpenDefault(false) && item.GetCountOrOne2() > 0; }).OrderBy((ItemLevelUp item) => { return item.GetCountOrOne2(); } ).Reverse().ToList(); }
		/// <summary>
		/// True as soon as any entry in Weapons is flagged AsNew.
		/// </summary>
		internal bool HasNewWeapon() { return Weapons.Find((WeaponLevelUp item) => { return item.AsNew; }) != null; }
		private static bool IsUpgradeReady(ItemLevelUp item) { return item.GetNewFlag(); }

		public List<WeaponTreeSkillUpgrade> Perks2 { get { return perkList; } private set { perkList = value; } }
		/// <summary>
		/// Returns the first perk matched by the finder's key predicate, or null when none matches.
		/// </summary>
		internal WeaponTreeSkillUpgrade FindPerk(string key)
		{
			HeroNameFinder finder = new HeroNameFinder();
			finder.ExpectedKey = key;
			return Perks2.Find(finder.ObjectKeyPropertyMatchesAlt);
		}
		public List<AchievementLevelUp> Achievements { get { return achievementList; } private set { achievementList = value; } }
		internal bool HasNewAchievement() { return Achievements.Find((AchievementLevelUp item) => { return item.AsNew; }) != null; }

		public List<AmuletLevelUp> Boosts { get { return amuletProgresses; } private set { amuletProgresses = value; } }
		/// <summary>
		/// Same key lookup pattern as FindPerk, over Boosts; null when no boost matches.
		/// </summary>
		internal AmuletLevelUp FindBoost(string key)
		{
			BoostNameFilter filter = new BoostNameFilter();
			filter.key = key;
			return Boosts.Find(filter.MatchKey31);
		}
		internal List<AmuletLevelUp> ActiveBoosts { get { return activeBoosts; } private set { activeBoosts = value; } }
		/// <summary>
		/// Rebuilds the list from scratch on each call, so references to an earlier ActiveBoosts
		/// list go stale. Only slotted boosts with CountIncomplete above zero are kept, and each
		/// one gets ApplyBonusTime before it is added.
		/// </summary>
		internal void RefreshActiveBoosts()
		{
			ActiveBoosts = new List<AmuletLevelUp>();
			var avaliableToUpdate = GetBoostsFromCatalog();
			avaliableToUpdate.ForEach((AmuletLevelUp item) => 
			{
				if (item.CountIncomplete() > 0) 
				{
					item.ApplyBonusTime();
					ActiveBoosts.Add(item);
				}
			});
		}
		internal List<AmuletLevelUp> GetAvailableBoosts() { return Boosts.FindAll((AmuletLevelUp item) => { return item.IsGateOpenDefault(false); }); }
		internal List<AmuletLevelUp> GetInactiveBoosts() { return Boosts.FindAll((AmuletLevelUp item) => { return !item.IsGateOpenDefault(false); }); }
		internal bool HasNewBoost() { return Boosts.Find((AmuletLevelUp item) => { return item.AsNew; }) != null; }
		/// <summary>
		/// Walks slots 0 through CountAmuletSlotsActive() minus 1 and skips empty slots, so the
		/// result can be shorter than the slot count.
		/// </summary>
		internal List<AmuletLevelUp> GetBoostsFromCatalog()
		{
			List<AmuletLevelUp> boosts = new List<AmuletLevelUp>();
			for (int i = 0; i < Catalog.CountAmuletSlotsActive(); i++)
			{
				AmuletLevelUp boost = FindSlotItem(i);
				if (boost != null)
					boosts.Add(boost);
			}
			return boosts;
		}
		/// <summary>
		/// Starts at slot 1, so slot 0 is never included, and the bound comes from
		/// CountAmuletSlotsTwo; a count of 3 checks slots 1 and 2.
		/// </summary>
		internal List<AmuletLevelUp> GetBoostsExcludingFirst()
		{
			List<AmuletLevelUp> boosts = new List<AmuletLevelUp>();
			for (int i = 1; i < Catalog.CountAmuletSlotsTwo(); i++)
			{
				AmuletLevelUp boost = FindSlotItem(i);
				if (boost != null)
					boosts.Add(boost);
			}
			return boosts;
		}

		public List<RunaLevelUpObject> Quests { get { return extraProgresses; } private set { extraProgresses = value; } }

		public LevelUpConfig Catalog { get { return catalog; } private set { catalog = value; } }
		void SetActiveBundle(ChestTimerObject value) { activeBundle = value; }

		public EventSettingTimerObject Timer { get { return save; } private set { save = value; } }

		public StorageManager StorageManager { get { return storageManager; } private set { storageManager = value; } }
		void SetStorageManager(StorageManager value) { storageManager = value; }

		public TimedLevelUp Tier { get { return source; } private set { source = value; } }

		public CardShopTimer Rank { get { return rank; } private set { rank = value; } }

		public Trigger LevelTrigger { get { return activeTrigger; } private set { activeTrigger = value; } }

		/// <summary>
		/// Keeps the manager alive across scene loads so progress state is not lost.
		/// </summary>
		void Awake()
		{
			DontDestroyOnLoad(gameObject);
		}

		/// <summary>
		/// Level 0 is ignored; any other value pushes a DefenseUpgrade onto the event stack as
		/// ChoiceReady.
		/// </summary>
		internal void QueueLevelUpEvent(int level)
		{
			if (level == 0)
				return;
			LevelUpEventManager.Instance2.AddEventToStack(new DefenseUpgrade(level), LevelUpEventKind.ChoiceReady);
		}

		/// <summary>
		/// Writes the amount without validating it, then notifies every EventChanged listener.
		/// </summary>
		internal void SetAvailablePoints(int amount)
		{
			amuletTable.WriteValue(amount);
			LevelUpConfig.EventChanged.Invoke();
		}

		/// <summary>
		/// Each granted object first gets a token; then the first matching type branch wins, so if
		/// these types inherit from one another, their order decides which branch runs. The talent,
		/// mission and buff branches do not call ForseEvent.
		/// </summary>
		void OnLevelUpObjectGranted(LevelUpObject levelUpObject)
		{
			TokenManager.Instance2.EnqueueToken(TokenKind.FAHOPDHNJNP, new LevelUpToken(levelUpObject), false);
			if (levelUpObject is StarLevelUp)
			{
				this.RaiseTypedEvent<StarLevelUp>(LevelUnlocked, levelUpObject);
				LevelUpEventManager.Instance2.ForseEvent();
			}
			else if (levelUpObject is TalentLevelUpTimer)
			{
				this.RaiseTypedEvent<TalentLevelUpTimer>(OnSkillChanged, levelUpObject);
			}
			else if (levelUpObject is MissionLevelUp)
			{
				this.RaiseTypedEvent<MissionLevelUp>(MissionCompleted, levelUpObject);
				// Assumes every granted mission links to a MissionAsset. Social missions stop
				// here, ordinary missions refill the mission slots, and achievement missions mark
				// their achievement new and report it to analytics.
				MissionAsset missionAsset = levelUpObject.GetLinkedAsset() as MissionAsset;
				if (!missionAsset.socialMission)
				{
					if (!missionAsset.achiveMssion)
						FillMissionSlots();
					else
					{
						MissionLevelUp missions = (MissionLevelUp)levelUpObject;
						AchievementLevelUp record = FindCardEntry(missions);
						record.MarkNew();
						AnaliticManager.Instance2.SendEvent(new Defense.Analytic.AchievementCompletedEvent(record));
					}
				}
			}
			else if (levelUpObject is GateTimerObject)
			{
				this.RaiseTypedEvent<GateTimerObject>(OnBuffRefreshed, levelUpObject);
			}
			else if (levelUpObject is WaveProgressTimerObject)
			{
				// World progress is applied before the event is forced, so handlers see the
				// updated state.
				ApplyWorldProgress();
				LevelUpEventManager.Instance2.ForseEvent();
			}
			else if (levelUpObject is AssetTimerLevelUp)
			{
				this.RaiseTypedEvent<AssetTimerLevelUp>(ChapterUnlocked, levelUpObject);
				LevelUpEventManager.Instance2.ForseEvent();
			}
			else if (levelUpObject is ChestTimerObject)
			{
				this.RaiseTypedEvent<ChestTimerObject>(BundleOffered, levelUpObject);
				LevelUpEventManager.Instance2.ForseEvent();
			}
			else if (levelUpObject is MultiMissionLevelUp)
			{
				this.RaiseTypedEvent<MultiMissionLevelUp>(OnPerkGained, levelUpObject);
				LevelUpEventManager.Instance2.ForseEvent();
			}
			else if (levelUpObject is CardShopTimer)
			{
				ApplyRank();
				LevelUpEventManager.Instance2.ForseEvent();
			}
			else
				LevelUpEventManager.Instance2.ForseEvent();
		}
		/// <summary>
		/// Shows the upgrade message only when the linked asset is a ContentAsset; otherwise it
		/// does nothing.
		/// </summary>
		void ShowContent(LevelUpObject levelUpObject)
		{
			ContentAsset contentAsset = levelUpObject.GetLinkedAsset() as ContentAsset;
			if (contentAsset != null) Defense.GUI.GuiMessenger.Upgrade(contentAsset, null);
		}
		/// <summary>
		/// Counterpart of the grant handler for rewards: it uses a different token kind, and every
		/// branch ends with ForseEvent.
		/// </summary>
		void OnLevelUpObjectRewarded(LevelUpObject levelUpObject)
		{
			TokenManager.Instance2.EnqueueToken(TokenKind.HPONMFEGDBL, new LevelUpToken(levelUpObject), false);
			
			if (levelUpObject is StarLevelUp)
			{
				this.RaiseTypedEvent<StarLevelUp>(LevelRewarded, levelUpObject);
				LevelUpEventManager.Instance2.ForseEvent();
			}
			else if (levelUpObject is GateTimerObject)
			{
				this.RaiseTypedEvent<GateTimerObject>(OnBuffLost, levelUpObject);
				LevelUpEventManager.Instance2.ForseEvent();
			}
			else if (levelUpObject is SingleMissionLevelUp)
			{
				this.RaiseTypedEvent<SingleMissionLevelUp>(GiftReceived, levelUpObject);
				LevelUpEventManager.Instance2.ForseEvent();
			}
			else if (levelUpObject is WaveProgressTimerObject)
			{
				this.RaiseTypedEvent<WaveProgressTimerObject>(BoosterActivated, levelUpObject);
				LevelUpEventManager.Instance2.ForseEvent();
			}
			else
				LevelUpEventManager.Instance2.ForseEvent();
		}

		/// <summary>
		/// The order matters: Gems is reset, then given the generator key's id, and only then is
		/// its timer started.
		/// </summary>
		internal void ReloadAsset()
		{
			Gems.OnReset2();
			KeyAsset keyAsset = AssetDataBaseManager.Instance2.GetGeneratorKey();
			Gems.AssignAssetIdFifth(keyAsset.id);
			Gems.StartTimer();
		}

		/// <summary>
		/// The static predicate is created on first use and reused. The method returns true when
		/// any chest progress is new or Relics reports completion.
		/// </summary>
		internal bool HasPendingMilestones()
		{
			if (chestUnlockFilter == null)
				chestUnlockFilter = IsMilestoneNew;
			return ChestProgressesProperty.Find(chestUnlockFilter) != null || Relics.CheckCompletedState(false);
		}
		private static bool IsMilestoneNew(ChestLevelUpObject item) { return item.AsNew; }
		private static Predicate<ChestLevelUpObject> chestUnlockFilter;

		internal int GetAvailablePoints()
		{
			return availablePoints.ReadValue();
		}

		/// <summary>
		/// Ad readiness is queried even when the catalog flag or reroll timer would already block
		/// the ad; all three must hold.
		/// </summary>
		internal bool CanShowRewardedAd()
		{
			bool adButton = AppodealController.Instance2.IsRewardedVideoReady();
			bool ableBoost = Catalog.ItemAdsUnlocked && RerollTimerProperty.IsCompletedOrSnapshot(false) && adButton;
			return ableBoost;
		}


        /// <summary>
        /// A zero or negative amount, or a balance below the amount, returns false with nothing
        /// changed. For example, a balance of 10 minus 4 writes 6 and plays the soulSpend sound.
        /// </summary>
        internal bool TrySpendPoints2(int amount)
		{
			if (amount <= 0)
				return false;
			int soul = GetRelicPoints();
			if (soul < amount)
				return false;
			
			SetAvailablePoints(soul - amount);
			PlayerController.Instance2.PlayAudioAsset(AssetDataBaseManager.Instance2.GetGamesAsset2().soulSpend, false);
			return true;
		}

		/// <summary>
		/// Non-positive amounts are ignored; otherwise the sum is written back and the soulTake
		/// sound plays.
		/// </summary>
		internal void GainSouls(int amount)
		{
			if (amount <= 0)
				return;
			int soul = GetRelicPoints();
			SetAvailablePoints(soul + amount);
			PlayerController.Instance2.PlayAudioAsset(AssetDataBaseManager.Instance2.GetGamesAsset2().soulTake, false);
		}

		/// <summary>
		/// Passes the remaining balance, not the spent amount, to AddTalentPoints: 50 minus 20
		/// passes 30.
		/// </summary>
		internal bool TrySpendDiamonds(int amount)
		{
			if(amount <= 0)
				return false;
			
			int diamond = GetPointsAvailable();
			if (diamond < amount)
				return false;

			AddTalentPoints(diamond - amount);
			PlayerController.Instance2.PlayAudioAsset(AssetDataBaseManager.Instance2.GetGamesAsset2().dSpend, false);
			return true;
		}

		/// <summary>
		/// For each active talent, sums the prices of data entries 0 through its current level
		/// inclusive, so level 2 adds three prices; data must hold at least level+1 entries. Then
		/// weapon and boost totals are added through the accumulator.
		/// </summary>
		internal int GetTotalSpentPoints()
		{
			PriceSumAccumulator accumulator = new PriceSumAccumulator();
			accumulator.total = 0;
			List<TalentEntry> talents = GetActiveTalents();
			foreach (TalentEntry talent in talents)
			{
				TalentAsset talentAsset = talent.GetLinkedAsset() as TalentAsset;
				int level = talent.GetCurrentLevel();
				for (int i = 0; i < level + 1; i++)
					accumulator.total += talentAsset.data[i].price;
			}
			Weapons.ForEach(accumulator.AddScore15);
			WeaponCatalog.ForEach(accumulator.AddScore15);
			Boosts.ForEach(accumulator.AddScore2);
			return accumulator.total;
		}


		/// <summary>
		/// A null or empty list returns false; otherwise the result is true when any unlocked tree
		/// of this slot is flagged new. Each tree is expected to have a matching progress object.
		/// </summary>
		internal bool HasSkillTreeOfType(SkillSlot slot)
		{
			List<SkillTreesAsset> skillAssets = AssetDataBaseManager.Instance2.GetUnlockedSkillTreesFromList(slot);
			if (skillAssets == null || skillAssets.Count == 0)
				return false;
			foreach (SkillTreesAsset skillsAsset in skillAssets)
			{
				if (FindSkillTree(skillsAsset).AsNew)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Short-circuits left to right, so later checks are skipped once one is true.
		/// </summary>
		internal bool HasPendingNotifications()
		{
			return HasNewTalent() || HasNewSkill() || HasSkillTreeOfType(SkillSlot.FDGBHIJDJKN) || HasSkillTreeOfType(SkillSlot.AFKBIFDIJME) || HasSkillTreeOfType(SkillSlot.FEKANDMFKBJ) || HasNewItems();
		}




		/// <summary>
		/// Returns the first level whose asset id matches, or null.
		/// </summary>
		public StarLevelUp GetLevelByAssetId(string assetId)
		{
			AssetIdFilter filter = new AssetIdFilter();
			filter.Text = assetId;
			return LevelProgresses.Find(filter.MatchesChainedValueStep21);
		}
		internal StarLevelUp FindLevel(string key)
		{
			LevelNameFilter filter = new LevelNameFilter();
			filter.Name = key;
			return LevelProgresses.Find(filter.MatchesNameViaStep3);
		}
		/// <summary>
		/// FindLast returns the latest open and ready level in list order, or null.
		/// </summary>
		public StarLevelUp GetLastAvalibleLevel()
		{
			return LevelProgresses.FindLast((StarLevelUp item) => { return item.IsGateOpenDefault(false) && item.IsReady; });
		}

		/// <summary>
		/// Returns the last world that is open but not completed, or null when none qualifies.
		/// </summary>
		public WorldLevelUp GetLastAvalibleWorld()
		{
			return Skills.LastOrDefault((WorldLevelUp item) => { return item.IsGateOpenDefault(false) && !item.IsCompletedOrSnapshot(false); });
		}

		#region GetAssets
		internal SkillTreesLevelUpObject FindSkillTree(SkillTreesAsset asset)
		{
			SkillTreeFilter filter = new SkillTreeFilter();
			filter.SkillTrees = asset;
			return Perks.Find(filter.MatchesSkillSlot37);
		}
	
		/// <summary>
		/// The timer is reset only if it has completed, so a running timer is restarted with the
		/// new duration without a reset.
		/// </summary>
		internal void StartTimer(TimeSpan duration)
		{
			if (Timer.IsCompletedOrSnapshot(false))
				Timer.OnReset2();
			Timer.StartTimer(duration);
		}

		internal WeaponTreeLevelUp FindWeaponTree(WeaponTreeAsset asset)
		{
			WeaponTreeFilter filter = new WeaponTreeFilter();
			filter.WeaponTree = asset;
			return Upgrades.Find(filter.MatchesTreeSlot22);
		}
		internal WeaponTreeLevelUp FindSkill(string key)
		{
			KeyFilter filter = new KeyFilter();
			filter.Key = key;
			return Upgrades.Find(filter.MatchesKeySlot13);
		}
		internal bool HasNewSkill() { return Upgrades.Find((WeaponTreeLevelUp item) => { return item.AsNew; }) != null; }
		private static bool IsSkillActive(WeaponTreeLevelUp item) { return item.IsGateOpenDefault(false); }

		/// <summary>
		/// An instance asset is replaced by its first linked asset before the search. Weapons is
		/// searched first, then WeaponCatalog with a different predicate; the result is null if
		/// neither list matches.
		/// </summary>
		internal WeaponLevelUp FindWeapon(WeaponAsset weaponAsset)
		{
			WeaponFilter filter = new WeaponFilter();
			filter.Weapon = weaponAsset;
			if (filter.Weapon.instance)
				filter.Weapon = filter.Weapon.linkes[0] as WeaponAsset;
			
			WeaponLevelUp touple = Weapons.Find(filter.MatchWeaponCandidate46);
			if (touple == null)
				touple = WeaponCatalog.Find(filter.MatchesAssetSlot09);
			return touple;
		}

		/// <summary>
		/// Collects secondary upgrades from the displayed trees plus the available boosts, then
		/// drops entries that have no price for the current card.
		/// </summary>
		internal List<CardUpgrade> GetUnlockables()
		{
			ForEachContext context = new ForEachContext();
			context.Owner = this;
			context.Entries = new List<CardUpgrade>();
			List<WeaponTreeLevelUp> trees = GetUpgradesForDisplay();
			trees.ForEach(context.AddSecondaryUpgradesAltFour);
			List<AmuletLevelUp> boosts = GetAvailableBoosts();
			context.Entries.AddRange(boosts.ConvertAll<CardUpgrade>((AmuletLevelUp item) => { return item; }));
			return context.Entries.FindAll((CardUpgrade item) => { return !item.HasNoPriceForCurrentCard(); });
		}
		#endregion

		/// <summary>
		/// Resets the rank timer before restarting it, so each call begins a fresh period.
		/// </summary>
		internal void ApplyRank()
		{
			Rank.OnReset2();
			Rank.StartTimer();
		}

		/// <summary>
		/// Runs the inline bytes through LiteralDecryptor on every call; the result is not cached.
		/// </summary>
		internal string                                 GetEncryptedKeyLiteral()                       { return LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 99, 8, 24, 101, 185, 79, 234, 116, 218, 98, 185, 188, 107, 58, 0, 218, 153, 2, 79, 242, 108, 157, 234, 61, 212, 233, 243, 253, 79, 247, 34, 19, 140, 116, 182, 157, 84, 220, 69, 148, 216, 96, 220, 87, 8, 141, 33, 10, 132, 155, 218, 232, 183, 247, 130, 255, 229, 188, 50, 177, 65, 227, 197, 92, 14, 80, 155, 205, 47, 229, 58, 140, 191, 97, 184, 94, 6, 205, 79, 103, 48, 140, 37, 100, 220, 249, 74, 157, 133, 165, 205, 241, 23, 39, 93, 154, 132, 247, 203, 171, 226, 90, 206, 168, 70, 44, 230, 9, 194, 169, 129, 98, 131, 73, 179, 99, 15, 39, 232, 154, 190, 39, 58, 67, 74, 116, 76, 139 }, false); }

    }
}
