/*
 * Builds the progression model from a GamesAsset as a coroutine that runs over three frames, then
 * calls a completion callback. One StorageManager is created first and passed to every progress
 * object, timer and counter, so they all share one persistent store. The loops sort asset data
 * into typed lists and chain levels and gates through condition objects, so each unlocks after
 * what comes before it. After the first yield, stored timer states are checked and restarted or
 * re-applied. After the second yield, first-launch grants run and the storage changes are flushed
 * before OnComplete is invoked.
 */
using Defense.Core.Assets;
using Telravo;
using Telravo.LevelUp;
using Telravo.Soomla;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Defense.LevelUp
{
	public partial class LevelUpManager : Singleton<LevelUpManager>
	{
		private IEnumerator Initialize(GamesAsset GameAsset, Action OnComplete)
		{
			Defense.GUI.GuiMessenger.SetLoadingText("loading@resources", string.Empty);

			StorageManager = new StorageManager(EntryKey);

			LevelTrigger = new Trigger(StorageManager);

			ContentTrackerProperty = new LevelUpPanel(StorageManager, GameAsset);

			// The six event handlers are registered before any progress object is built.
			LevelUpEventManager.PrimaryHandlers.AddListener(HandleObjectCompleted);
			LevelUpEventManager.SecondaryHandlers.AddListener(OnLevelUpObjectGranted);
			LevelUpEventManager.TertiaryHandlers.AddListener(OnLevelUpObjectRewarded);
			LevelUpEventManager.QuaternaryHandlers.AddListener(HandleGemEarned);
			LevelUpEventManager.QuinaryHandlers.AddListener(ShowContentCard);
			LevelUpEventManager.SenaryHandlers.AddListener(ShowLevelUpCard);

			// The lists are replaced on every run, so calling this again drops the earlier entries
			// rather than adding to them.
			LevelProgresses = new List<StarLevelUp>();
			Skills = new List<WorldLevelUp>();
			Perks2 = new List<WeaponTreeSkillUpgrade>();
			Talents = new List<TalentEntry>();
			Missions = new List<MissionLevelUp>();
			Upgrades2 = new List<ItemLevelUp>();
			Weapons = new List<WeaponLevelUp>();
			WeaponCatalog = new List<WeaponLevelUp>();
			Buffs = new List<GateTimerObject>();
			Upgrades = new List<WeaponTreeLevelUp>();
			Perks = new List<SkillTreesLevelUpObject>();
			Achievements = new List<AchievementLevelUp>();
			ChestProgressesProperty = new List<ChestLevelUpObject>();
			Boosts = new List<AmuletLevelUp>();
			Quests = new List<RunaLevelUpObject>();
			Trophies = new List<MultiMissionLevelUp>();
			BonusProgressesProperty = new List<SingleMissionLevelUp>();

			Catalog = new LevelUpConfig(StorageManager, GameAsset);
			Timer = new EventSettingTimerObject(StorageManager, GameAsset.eventSetting);
			RerollTimerProperty = new ItemAdsTimerObject(StorageManager, GameAsset.eventSetting);
			Rank = new CardShopTimer(StorageManager, GameAsset.eventSetting);
			Progression = new UnitLevelUp(StorageManager, GameAsset);
			Tier = new TimedLevelUp(StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.firstOfferWaitTimer.ToTimeSpan());

			foreach (var CurrentAchiv in GameAsset.achivs)
			{
				AchievementLevelUp AchivEntry = new AchievementLevelUp(StorageManager, CurrentAchiv);
				Achievements.Add(AchivEntry);
			}

			foreach (var CurrentSocialAchiv in GameAsset.socialAchives)
			{
				MultiMissionLevelUp SocialAchivEntry = new MultiMissionLevelUp(StorageManager, CurrentSocialAchiv);
				Trophies.Add(SocialAchivEntry);
			}

			foreach (var CurrentLeaderboard in GameAsset.socialLeaderboard)
			{
				SingleMissionLevelUp LeaderboardEntry = new SingleMissionLevelUp(StorageManager, CurrentLeaderboard);
				BonusProgressesProperty.Add(LeaderboardEntry);
			}

			foreach (var CurrentRuna in GameAsset.runas)
			{
				RunaLevelUpObject RunaEntry = new RunaLevelUpObject(StorageManager, CurrentRuna);
				Quests.Add(RunaEntry);
			}
			foreach (var CurrentAmulet in GameAsset.amulets)
			{
				AmuletLevelUp AmuletEntry = new AmuletLevelUp(StorageManager, CurrentAmulet, GameAsset.eventSetting.amuletTimer.ToTimeSpan());
				Boosts.Add(AmuletEntry);
			}

			// PreviousLevel carries across worlds. A new world's link is the last main level of
			// the world before it, and it is null for the first world.
			StarLevelUp PreviousLevel = null;
			foreach (var CurrentWorld in GameAsset.worlds)
			{
				ObjectGroupCondition WorldLink = new ObjectGroupCondition(PreviousLevel);
				WorldLevelUp WorldEntry = new WorldLevelUp(StorageManager, CurrentWorld, WorldLink);

				// Missions are tied to their world entry before that world's levels are built.
				// They are not chained to the levels.
				foreach (var CurrentMission in CurrentWorld.missions)
				{
					MissionLevelUp MissionEntry = new MissionLevelUp(StorageManager, CurrentMission, WorldEntry);
					Missions.Add(MissionEntry);
				}

				foreach(var CurrentLevel in CurrentWorld.levels)
				{
					// Each main level depends on the previous main level and on its world. Gate
					// levels never update PreviousLevel, so the next main level still chains to
					// the main level before it.
					var LevelCondition = new LevelUpCondition(PreviousLevel, WorldEntry);
					var LevelEntry = new StarLevelUp(StorageManager, CurrentLevel, LevelCondition, WorldEntry, true);
					PreviousLevel = LevelEntry;
					LevelProgresses.Add(LevelEntry);
					// For a main level L1 with a gate G holding levels g1 and g2, G depends on L1,
					// g1 on G, and g2 on g1. The next main level L2 depends on L1, not on g2.
					foreach (var CurrentGate in CurrentLevel.gates)
					{
						ObjectGroupCondition GateLink = new ObjectGroupCondition(LevelEntry);
						GateTimerObject GateEntry = new GateTimerObject(StorageManager, CurrentGate, GateLink, CurrentGate.timer.ToTimeSpan());
						Buffs.Add(GateEntry);
						ObjectGroupCondition GateLevelTrigger = new ObjectGroupCondition(GateEntry);
						// Each gate must have at least one level, because levels[0] is read
						// without a check.
						StarLevelUp GateLevelEntry = new StarLevelUp(StorageManager, CurrentGate.levels[0], GateLevelTrigger, WorldEntry, false);
						LevelProgresses.Add(GateLevelEntry);
						var PreviousGateLevel = GateLevelEntry;

						// The loop starts at 1 because index 0 was built above with the gate
						// itself as its condition.
						for (int LevelIndex = 1; LevelIndex < CurrentGate.levels.Count; LevelIndex++)
						{
							var ChainLink = new ObjectGroupCondition(PreviousGateLevel);
							var NextGateLevelEntry = new StarLevelUp(StorageManager, CurrentGate.levels[LevelIndex], ChainLink, WorldEntry, false);
							LevelProgresses.Add(NextGateLevelEntry);
							PreviousGateLevel = NextGateLevelEntry;
						}
					}
				}
				
				// The world is added only after all its levels and gates are built, so Skills
				// keeps the order of GameAsset.worlds.
				Skills.Add(WorldEntry);
			}

			ObjectGroupCondition TutorialLink = new ObjectGroupCondition(new LevelUpObject(GameAsset.tutorial));
			// The tutorial level is bound to the first world, so GameAsset.worlds must not be
			// empty. It is added after all world and gate levels, so it is the last entry in
			// LevelProgresses.
			LevelProgresses.Add(new StarLevelUp(StorageManager, GameAsset.tutorial, TutorialLink, Skills[0], false));

			foreach(var CurrentChest in GameAsset.chests)
			{
				ChestLevelUpObject ChestEntry = new ChestLevelUpObject(StorageManager, CurrentChest);
				ChestProgressesProperty.Add(ChestEntry);
			}

			foreach (var CurrentHero in GameAsset.heroes)
			{
				WeaponTreeSkillUpgrade HeroEntry = new WeaponTreeSkillUpgrade(StorageManager, CurrentHero);
				Perks2.Add(HeroEntry);

				foreach(var CurrentBaseSkillTree in CurrentHero.base_skillTrees)
				{
					SkillTreesLevelUpObject BaseSkillTreeEntry = new SkillTreesLevelUpObject(StorageManager, CurrentBaseSkillTree);
					Perks.Add(BaseSkillTreeEntry);
				}

				foreach (var CurrentMiddleSkillTree in CurrentHero.middle_skillTrees)
				{
					SkillTreesLevelUpObject MiddleSkillTreeEntry = new SkillTreesLevelUpObject(StorageManager, CurrentMiddleSkillTree);
					Perks.Add(MiddleSkillTreeEntry);
				}

				foreach (var CurrentUltraSkillTree in CurrentHero.ultra_skillTrees)
				{
					SkillTreesLevelUpObject UltraSkillTreeEntry = new SkillTreesLevelUpObject(StorageManager, CurrentUltraSkillTree);
					Perks.Add(UltraSkillTreeEntry);
				}
			}

			// add tutortial hero
			WeaponTreeSkillUpgrade TutorialHeroEntry = new WeaponTreeSkillUpgrade(StorageManager, GameAsset.tutorial_hero);
			// The tutorial hero is added after all configured heroes, so it is the last entry in
			// Perks2.
			Perks2.Add(TutorialHeroEntry);

			foreach (var CurrentWeaponTree in GameAsset.weaponTree)
			{
				WeaponTreeLevelUp WeaponTreeEntry = new WeaponTreeLevelUp(StorageManager, CurrentWeaponTree);
				Upgrades.Add(WeaponTreeEntry);

				// Each sub-collection of a weapon tree can be null and is skipped when it is.
				// Weapons of the broken, started and regular kinds go into Weapons, while both
				// kinds of shield go into WeaponCatalog.
				if(CurrentWeaponTree.brokenWeapon != null)
				{
					foreach (var CurrentBrokenWeapon in CurrentWeaponTree.brokenWeapon)
					{
						WeaponLevelUp BrokenWeaponEntry = new WeaponLevelUp(StorageManager, CurrentBrokenWeapon);
						Weapons.Add(BrokenWeaponEntry);
					}
				}

				if (CurrentWeaponTree.startedWeapon != null)
				{
					foreach (var CurrentStartedWeapon in CurrentWeaponTree.startedWeapon)
					{
						WeaponLevelUp StartedWeaponEntry = new WeaponLevelUp(StorageManager, CurrentStartedWeapon);
						Weapons.Add(StartedWeaponEntry);
					}
				}

				if (CurrentWeaponTree.startedShields != null)
				{
					foreach (var CurrentStartedShield in CurrentWeaponTree.startedShields)
					{
						WeaponLevelUp StartedShieldEntry = new WeaponLevelUp(StorageManager, CurrentStartedShield);
						WeaponCatalog.Add(StartedShieldEntry);
					}
				}

				if (CurrentWeaponTree.weapons != null)
				{
					foreach (var CurrentWeapon in CurrentWeaponTree.weapons)
					{
						WeaponLevelUp WeaponEntry = new WeaponLevelUp(StorageManager, CurrentWeapon);
						Weapons.Add(WeaponEntry);
					}
				}

				if (CurrentWeaponTree.shields != null)
				{
					foreach (var CurrentShield in CurrentWeaponTree.shields)
					{
						WeaponLevelUp ShieldEntry = new WeaponLevelUp(StorageManager, CurrentShield);
						WeaponCatalog.Add(ShieldEntry);
					}
				}
			}

			foreach(var CurrentItem2 in GameAsset.items)
			{
				ItemLevelUp ItemEntry = new ItemLevelUp(StorageManager, CurrentItem2);
				Upgrades2.Add(ItemEntry);
			}

			foreach(var CurrentTalent in GameAsset.talents)
			{
				TalentEntry TalentEntry = new TalentEntry(StorageManager, CurrentTalent);
				Talents.Add(TalentEntry);
			}

			Profile = new WaveProgressTimerObject(StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.avalibleTimer.ToTimeSpan());
			Gems = new AssetTimerLevelUp(StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.timeToSpawnKey.ToTimeSpan());

			// This call must come after the world loop, because it reads the world entries built
			// there. The chest timer length is taken from the last available world's asset.
			var LastAvailableWorld = GetLastAvalibleWorld();
			WorldAsset LastAvailableWorldAsset = LastAvailableWorld.GetLinkedAsset() as WorldAsset;
			Relics = new ChestTimerObject(StorageManager, GameAsset.eventSetting, LastAvailableWorldAsset.chestTimerToOpen.ToTimeSpan());

			// All three counters use the same LevelUpConfig and are told apart only by the key
			// each helper returns.
			talentPoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetProtectedKey());
			availablePoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetEncryptedKeyLiteral());
			amuletTable = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetDecryptedText());

			// Construction is finished before this yield. The timer checks below run on the next
			// frame.
			yield return null;

			// The flow of the timers calls made after this line depends on state stored in earlier
			// sessions.
			if(Gems.IsCompletedOrSnapshot(false) && Gems.WasGet)
			{
				ReloadAsset();
			}

			if (Catalog.IsRewardDiamondOn() && !Relics.isAvalible())
			{
				ReloadStateIfNeeded();
			}

			if (Catalog.IsRewardDiamondOn() && !Gems.isAvalible())
			{
				ReloadAsset();
			}

			// A timer that is not available is started again with no delay.
			if (!Timer.isAvalible())
			{
				StartTimer(TimeSpan.Zero);
			}

			if (!RerollTimerProperty.isAvalible())
			{
				CommitLevelState();
			}

			// The profile timer is only checked while the event is open. Progress is applied when
			// the timer is unavailable or already completed.
			if(Catalog.IsEventOpen())
			{
				if (!Profile.isAvalible() || Profile.IsCompletedOrSnapshot(false))
				{
					ApplyWorldProgress();
				}
			}

			// Restarting an unavailable rank timer here means the completion check below reads a
			// fresh timer in that case.
			if (!Rank.isAvalible())
			{
				Rank.Restart();
			}

			if(Rank.IsCompletedOrSnapshot(false))
			{
				ApplyRank();
			}

			FillMissionSlots();

			// IsPreviewing is set only after the mission slots are filled.
			IsPreviewing = true;

			yield return null;

			// This block runs once per store. The flag is saved and the dirty values are flushed
			// right away, so the first item is not granted again on a later launch.
			// GameAsset.items must contain at least one entry.
			if(!Catalog.NoFirstFlag)
			{
				Upgrades2[0].AddFirst(1);
				Catalog.NoFirstFlag = true;
				Defense.GUI.GuiMessenger.SetLoadingText("loading@first_launch", string.Empty);
				StorageManager.FlushDirtyValuesForEach();
			}

			// When the level-0 trigger passes, the first two tutorial items are assigned to slots
			// 0 and 1, so tutorialItems must hold at least two entries.
			if (PlayerStateChecks.Trigger(GameAsset.level0Trigger))
			{
				Catalog.SetItemKey(GameAsset.tutorialItems[0].id, 0);
				Catalog.SetItemKey(GameAsset.tutorialItems[1].id, 1);
			}

			// The callback runs only after both yields have passed and every step above has
			// finished.
			OnComplete.Invoke();
		}
	}
}
