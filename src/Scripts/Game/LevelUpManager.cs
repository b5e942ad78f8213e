/*
 * Builds the level-up state for a game from a GamesAsset as a Unity coroutine, spread over three
 * frames, and calls OnComplete at the end. The first frame creates the StorageManager, then the
 * trigger, panel, event listeners, catalog and timers that all read from it. It then turns each
 * asset collection into a level-up object in its own list, and links worlds, levels and gates into
 * unlock chains through condition objects. The next frame starts or reloads timers and state that
 * are not yet running, and fills mission slots. The last frame applies first-run and tutorial item
 * setup before the callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Defense.Core.Assets;
using Defense.GUI;

using Telravo;
using Telravo.Serialized;
using Telravo.Soomla;
using Telravo.LevelUp;

namespace Defense.LevelUp
{
	public partial class LevelUpManager : Singleton<LevelUpManager>
	{
		private IEnumerator InitializeCoroutine(GamesAsset GameAsset, Action OnComplete)
		{
			GuiMessenger.ShowWarning("Неверный формат имени атласа: ", string.Empty);
			
			// The StorageManager must exist before any later line, because the trigger, panel,
			// catalog, timers and every entry built below take it as a constructor argument.
			SetStorageManager(new StorageManager(EntryKey));
			SetTrigger(new Trigger(StorageManager));
			ContentTrackerProperty = new LevelUpPanel(StorageManager, GameAsset);
			// Six handlers are added to the shared LevelUpEventManager here. If this coroutine
			// runs again, they are added a second time.
			LevelUpEventManager.PrimaryHandlers.AddListener(OnLevelUpObjectUnlocked);
			LevelUpEventManager.SecondaryHandlers.AddListener(OnLevelUpObjectGranted);
			LevelUpEventManager.TertiaryHandlers.AddListener(OnLevelUpObjectRewarded);
			LevelUpEventManager.QuaternaryHandlers.AddListener(HandleGemReward);
			LevelUpEventManager.QuinaryHandlers.AddListener(ShowContentCard);
			LevelUpEventManager.SenaryHandlers.AddListener(ShowLevelUpCard);
			
			// Every list is replaced with a new empty one before the loops below fill it, so
			// entries from an earlier run are not kept.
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
			// The catalog is set before the counters and the checks after the first yield, all of
			// which read Catalog.
			SetCatalog(new LevelUpConfig(StorageManager, GameAsset));

			this.Timer = new EventSettingTimerObject(this.StorageManager, GameAsset.eventSetting);
			this.RerollTimerProperty = new ItemAdsTimerObject(this.StorageManager, GameAsset.eventSetting);
			this.Rank = new CardShopTimer(this.StorageManager, GameAsset.eventSetting);
			this.Progression = new UnitLevelUp(this.StorageManager, GameAsset);
			this.Tier = new TimedLevelUp(this.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.firstOfferWaitTimer.GetSeconds());

			foreach (AchivAsset CurrentAchiv in GameAsset.achivs)
			{
				AchievementLevelUp AchivEntry = new AchievementLevelUp(this.StorageManager, CurrentAchiv);
				this.Achievements.Add(AchivEntry);
			}

			foreach (SocialAchivAsset CurrentSocialAchiv in GameAsset.socialAchives)
			{
				MultiMissionLevelUp SocialAchivEntry = new MultiMissionLevelUp(this.StorageManager, CurrentSocialAchiv);
				this.Trophies.Add(SocialAchivEntry);
			}

			foreach (SocialAchivAsset CurrentLeaderboard in GameAsset.socialLeaderboard)
			{
				SingleMissionLevelUp LeaderboardEntry = new SingleMissionLevelUp(this.StorageManager, CurrentLeaderboard);
				this.BonusProgressesProperty.Add(LeaderboardEntry);
			}

			foreach (RunaAsset CurrentRuna in GameAsset.runas)
			{
				RunaLevelUpObject RunaEntry = new RunaLevelUpObject(this.StorageManager, CurrentRuna);
				this.Quests.Add(RunaEntry);
			}

			foreach (AmuletAsset CurrentAmulet in GameAsset.amulets)
			{
				AmuletLevelUp AmuletEntry = new AmuletLevelUp(this.StorageManager, CurrentAmulet, GameAsset.eventSetting.amuletTimer.GetTotalSeconds());
				this.Boosts.Add(AmuletEntry);
			}

			// PreviousLevel carries over from one world to the next. Each world's link therefore
			// points at the last main level of the world before it, and for the first world it
			// points at null.
			StarLevelUp PreviousLevel = null;
			foreach (WorldAsset CurrentWorld in GameAsset.worlds)
			{
				ObjectGroupCondition WorldLink = new ObjectGroupCondition(PreviousLevel);
				WorldLevelUp WorldEntry = new WorldLevelUp(this.StorageManager, CurrentWorld, WorldLink);

				foreach (MissionAsset CurrentMission in CurrentWorld.missions)
				{
					MissionLevelUp MissionEntry = new MissionLevelUp(this.StorageManager, CurrentMission, WorldEntry);
					this.Missions.Add(MissionEntry);
				}

				foreach (LevelAsset CurrentLevel in CurrentWorld.levels)
				{
					// Each main level is conditioned on the previous main level and on its world.
					// Gate levels never update PreviousLevel, so the main chain skips them. For
					// example, with L1 holding gate G with levels g0, g1 and g2, the next main
					// level L2 still depends on L1.
					LevelUpCondition LevelCondition = new LevelUpCondition(PreviousLevel, WorldEntry);
					StarLevelUp LevelEntry = new StarLevelUp(this.StorageManager, CurrentLevel, LevelCondition, WorldEntry, false);
					PreviousLevel = LevelEntry;
					this.LevelProgresses.Add(LevelEntry);

					foreach (GateAsset CurrentGate in CurrentLevel.gates)
					{
						// The gate timer depends on the level that holds the gate, and the first
						// gate level depends on that timer. Every gate must have at least one
						// level, because levels[0] is read without a check.
						ObjectGroupCondition GateLink = new ObjectGroupCondition(LevelEntry);
						GateTimerObject GateEntry = new GateTimerObject(this.StorageManager, CurrentGate, GateLink, CurrentGate.timer.GetDuration());
						this.Buffs.Add(GateEntry);

						ObjectGroupCondition GateLevelTrigger = new ObjectGroupCondition(GateEntry);
						StarLevelUp GateLevelEntry = new StarLevelUp(this.StorageManager, CurrentGate.levels[0], GateLevelTrigger, WorldEntry, false);
						this.LevelProgresses.Add(GateLevelEntry);
						StarLevelUp PreviousGateLevel = GateLevelEntry;

						// Gate levels after the first are chained one by one. In the example
						// above, g1 depends on g0 and g2 depends on g1.
						for (int LevelIndex = 1; LevelIndex < CurrentGate.levels.Count; LevelIndex += 1)
						{
							ObjectGroupCondition ChainLink = new ObjectGroupCondition(PreviousGateLevel);
							StarLevelUp NextGateLevelEntry = new StarLevelUp(this.StorageManager, CurrentGate.levels[LevelIndex], ChainLink, WorldEntry, false);
							this.LevelProgresses.Add(NextGateLevelEntry);
							PreviousGateLevel = NextGateLevelEntry;
						}
					}
				}

				// A world is added to Skills only after all its levels are built, so Skills keeps
				// the same order as GameAsset.worlds.
				this.Skills.Add(WorldEntry);
			}

			// The tutorial level is conditioned on a new LevelUpObject wrapping the tutorial asset
			// and is tied to the first world. At least one world is therefore required.
			ObjectGroupCondition TutorialLink = new ObjectGroupCondition(new LevelUpObject(GameAsset.tutorial));
			this.LevelProgresses.Add(new StarLevelUp(this.StorageManager, GameAsset.tutorial, TutorialLink, this.Skills[0], false));

			foreach (ChestAsset CurrentChest in GameAsset.chests)
			{
				ChestLevelUpObject ChestEntry = new ChestLevelUpObject(this.StorageManager, CurrentChest);
				this.ChestProgressesProperty.Add(ChestEntry);
			}

			foreach (HeroesAsset CurrentHero in GameAsset.heroes)
			{
				WeaponTreeSkillUpgrade HeroEntry = new WeaponTreeSkillUpgrade(this.StorageManager, CurrentHero);
				this.Perks2.Add(HeroEntry);

				// Each hero adds one entry to Perks2, and its base, middle and ultra skill trees
				// are appended to Perks in that order. The tutorial hero is added after all
				// heroes, so it is the last entry in Perks2.
				foreach (SkillTreesAsset CurrentBaseSkillTree in CurrentHero.base_skillTrees)
				{
					SkillTreesLevelUpObject BaseSkillTreeEntry = new SkillTreesLevelUpObject(this.StorageManager, CurrentBaseSkillTree);
					this.Perks.Add(BaseSkillTreeEntry);
				}

				foreach (SkillTreesAsset CurrentMiddleSkillTree in CurrentHero.middle_skillTrees)
				{
					SkillTreesLevelUpObject MiddleSkillTreeEntry = new SkillTreesLevelUpObject(this.StorageManager, CurrentMiddleSkillTree);
					this.Perks.Add(MiddleSkillTreeEntry);
				}

				foreach (SkillTreesAsset CurrentUltraSkillTree in CurrentHero.ultra_skillTrees)
				{
					SkillTreesLevelUpObject UltraSkillTreeEntry = new SkillTreesLevelUpObject(this.StorageManager, CurrentUltraSkillTree);
					this.Perks.Add(UltraSkillTreeEntry);
				}
			}

			WeaponTreeSkillUpgrade TutorialHeroEntry = new WeaponTreeSkillUpgrade(this.StorageManager, GameAsset.tutorial_hero);
			this.Perks2.Add(TutorialHeroEntry);

			foreach (WeaponTreeAsset CurrentWeaponTree in GameAsset.weaponTree)
			{
				WeaponTreeLevelUp WeaponTreeEntry = new WeaponTreeLevelUp(this.StorageManager, CurrentWeaponTree);
				this.Upgrades.Add(WeaponTreeEntry);

				// Each weapon collection may be null and is then skipped. Broken, started and
				// regular weapons go to Weapons, while started shields and shields go to
				// WeaponCatalog.
				if (CurrentWeaponTree.brokenWeapon != null)
					foreach (WeaponAsset CurrentBrokenWeapon in CurrentWeaponTree.brokenWeapon)
					{
						WeaponLevelUp BrokenWeaponEntry = new WeaponLevelUp(this.StorageManager, CurrentBrokenWeapon);
						this.Weapons.Add(BrokenWeaponEntry);
					}

				if (CurrentWeaponTree.startedWeapon != null)
					foreach (WeaponAsset CurrentStartedWeapon in CurrentWeaponTree.startedWeapon)
					{
						WeaponLevelUp StartedWeaponEntry = new WeaponLevelUp(this.StorageManager, CurrentStartedWeapon);
						this.Weapons.Add(StartedWeaponEntry);
					}
				if (CurrentWeaponTree.startedShields != null)
					foreach (WeaponAsset CurrentStartedShield in CurrentWeaponTree.startedShields)
					{
						WeaponLevelUp StartedShieldEntry = new WeaponLevelUp(this.StorageManager, CurrentStartedShield);
						this.WeaponCatalog.Add(StartedShieldEntry);
					}

				if (CurrentWeaponTree.weapons != null)
					foreach (WeaponAsset CurrentWeapon in CurrentWeaponTree.weapons)
					{
						WeaponLevelUp WeaponEntry = new WeaponLevelUp(this.StorageManager, CurrentWeapon);
						this.Weapons.Add(WeaponEntry);
					}
				if (CurrentWeaponTree.shields != null)
					foreach (WeaponAsset CurrentShield in CurrentWeaponTree.shields)
					{
						WeaponLevelUp ShieldEntry = new WeaponLevelUp(this.StorageManager, CurrentShield);
						this.WeaponCatalog.Add(ShieldEntry);
					}
			}

			foreach (ItemAsset CurrentItem2 in GameAsset.items)
			{
				ItemLevelUp ItemEntry = new ItemLevelUp(this.StorageManager, CurrentItem2);
				this.Upgrades2.Add(ItemEntry);
			}

			foreach (TalentAsset CurrentTalent in GameAsset.talents)
			{
				TalentEntry TalentEntry = new TalentEntry(this.StorageManager, CurrentTalent);
				this.Talents.Add(TalentEntry);
			}

			Profile = new WaveProgressTimerObject(StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.avalibleTimer.GetTimeSpan());
			Gems = new AssetTimerLevelUp(StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.timeToSpawnKey.GetInterval());
			// This has to come after the world loop, because the last available world is looked up
			// among the entries already built. The chest timer's wait time comes from that world's
			// asset.
			WorldLevelUp LastAvailableWorld = GetLastAvalibleWorld();
			WorldAsset LastAvailableWorldAsset = LastAvailableWorld.GetValueText() as WorldAsset;
			SetChestTimer(new ChestTimerObject(this.StorageManager, GameAsset.eventSetting, LastAvailableWorldAsset.chestTimerToOpen.GetWaitTime()));

			talentPoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetProtectedKey());
			availablePoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetEncryptedKeyLiteral());
			amuletTable = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetDecryptedText());
			// Yielding here ends the first frame after the counters are built. The checks below
			// run on the next frame.
			yield return null;

			if(Gems.IsCompletedSnapshot(false) && Gems.ReadWasGet6())
				ReloadAsset();

			if(Catalog.IsRewardDiamondOn() && !Relics.OnDatabaseLost())
				ReloadStateIfNeeded();

			if(Catalog.IsRewardDiamondUnlocked() && !Gems.OnDatabaseLost())
				ReloadAsset();

			// A timer that has not started yet is started here with a zero offset. A timer that is
			// already running is left as it is.
			if(!Timer.IsStarted())
				StartTimer(TimeSpan.Zero);

			if(!RerollTimerProperty.IsStarted())
				CommitLevelState();
			 
			// Inside the event branch, world progress is applied when the last level is not yet
			// passed, or when the Profile timer reports a completed snapshot.
			if(Catalog.IsEventAvailable())
			{
				if(!GetLastLevel().IsPassed() || Profile.IsCompletedSnapshot(true))
					ApplyWorldProgress();
			}

			// The Rank timer is restarted only if it never started. When it reports completion,
			// ApplyRank runs in the same pass.
			if(!this.Rank.IsStarted())
				Rank.Restart();
				
			if(Rank.IsCompleted(true))
				ApplyRank();
				
			FillMissionSlots();
			// IsPreviewing is set only after the mission slots are filled. The yield that follows
			// delays the first-run block by one more frame.
			IsPreviewing = true;
			yield return null;

			// When NoFirstFlag is false, the second item (Upgrades2[1]) gets AddFifth(0), the flag
			// setter is called, an error message is shown, and pending storage values are flushed.
			// This needs at least two items in GameAsset.items.
			if(!Catalog.NoFirstFlag)
			{
				Upgrades2[1].AddFifth(0);
				Catalog.SetNoFirstBase(false);
				GuiMessenger.ShowError("Иконка для ГУИ должна быть назначена", string.Empty);
				StorageManager.FlushDirtyValuesIterator();
			}

			// When the level-0 trigger has fired, the first two tutorial items get slots 0 and 1.
			// The first is keyed by its name and the second by its key, so tutorialItems must hold
			// at least two entries.
			if(PlayerStateChecks.IsTriggered(GameAsset.level0Trigger))
			{
				Catalog.SetItemKeyBase(GameAsset.tutorialItems[0].GetName(), 0);
				Catalog.SetItemKey(GameAsset.tutorialItems[1].GetKey(), 1);
			}

			// OnComplete runs only here, so callers get it no sooner than two frames after the
			// coroutine starts.
			OnComplete();
		}
	}
}
