/*
 * Sets up the level-up state at startup. It creates one storage manager, subscribes the level-up
 * event handlers and wraps every definition in the game asset (achievements, runes, amulets,
 * worlds, levels, gates, chests, heroes, skill trees, weapons, items, talents) in a progress
 * object bound to that storage. It then reconciles timers and first-run flags over the next two
 * frames before invoking the completion callback. Build order matters: level, gate and world
 * entries are chained through conditions built from entries created earlier in the same pass.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

using Telravo;
using Telravo.Serialized;
using Telravo.Soomla;

using Telravo.LevelUp;

using Defense.Core;
using Defense.Core.Assets;
using Defense.GUI;

namespace Defense.LevelUp
{
	public partial class LevelUpManager : Singleton<LevelUpManager>
	{
		/// <summary>
		/// Coroutine that yields twice, so setup spans three frames. OnComplete runs only when the
		/// final step is reached, so a caller waiting on it sees fully built and reconciled state.
		/// </summary>
		private IEnumerator Init(GameAsset GameAsset, Action OnComplete)
		{
			GuiMessenger.SetLocalizationPath("Localization/", string.Empty);

			// Every progress object below is constructed with this storage manager, so it must
			// exist before any of them.
			StorageManager = new StorageManager(EntryKey);
			SetTrigger(new Trigger(StorageManager));

			ContentTrackerProperty = new LevelUpPanel(StorageManager, GameAsset);

			LevelUpEventManager.PrimaryHandlers.AddListener(OnLevelUpObjectCompleted);
			LevelUpEventManager.SecondaryHandlers.AddListener(OnLevelUpObjectGranted);
			LevelUpEventManager.TertiaryHandlers.AddListener(OnLevelUpObjectRewarded);
			LevelUpEventManager.QuaternaryHandlers.AddListener(HandleGemReward);
			LevelUpEventManager.QuinaryHandlers.AddListener(ShowContentCard);
			LevelUpEventManager.SenaryHandlers.AddListener(ShowLevelUpCard);

			// All of these lists are replaced with fresh instances, so entries from an earlier
			// call are not kept in them.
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
			// Tier gets its length from the first-offer wait timer. The other timers above take
			// only the event settings.
			Tier = new TimedLevelUp(StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.firstOfferWaitTimer.GetDuration());

			foreach (Achiv CurrentAchiv in GameAsset.achivs)
			{
				AchievementLevelUp AchivEntry = new AchievementLevelUp(StorageManager, CurrentAchiv);
				Achievements.Add(AchivEntry);
			}

			foreach (SocialAchiv CurrentSocialAchiv in GameAsset.socialAchives)
			{
				MultiMissionLevelUp SocialAchivEntry = new MultiMissionLevelUp(StorageManager, CurrentSocialAchiv);
				Trophies.Add(SocialAchivEntry);
			}

			foreach (SocialLeaderboard CurrentLeaderboard in GameAsset.socialLeaderboard)
			{
				SingleMissionLevelUp LeaderboardEntry = new SingleMissionLevelUp(StorageManager, CurrentLeaderboard);
				BonusProgressesProperty.Add(LeaderboardEntry);
			}


			foreach (RunAs CurrentRuna in GameAsset.runas)
			{
				RunaLevelUpObject RunaEntry = new RunaLevelUpObject(StorageManager, CurrentRuna);
				Quests.Add(RunaEntry);
			}

			foreach (Amulet CurrentAmulet in GameAsset.amulets)
			{
				AmuletLevelUp AmuletEntry = new AmuletLevelUp(StorageManager, CurrentAmulet, GameAsset.eventSetting.amuletTimer.GetTimeSpan());
				Boosts.Add(AmuletEntry);
			}

			// Holds the most recently created main-path level across all worlds. For example, with
			// world A holding levels L1 and L2 and world B holding L3, B's world link and L3's
			// condition are both built from L2. It is null only for the first world and its first
			// level.
			StarLevelUp PreviousLevel = null;
			foreach (World CurrentWorld in GameAsset.worlds)
			{
				ObjectGroupCondition WorldLink = new ObjectGroupCondition(PreviousLevel);
				WorldLevelUp WorldEntry = new WorldLevelUp(StorageManager, CurrentWorld, WorldLink);

				foreach (MissionObject CurrentMission in CurrentWorld.missions)
				{
					// Missions attach to their world entry, not to a particular level.
					MissionLevelUp MissionEntry = new MissionLevelUp(StorageManager, CurrentMission, WorldEntry);
					Missions.Add(MissionEntry);
				}

				foreach (Level CurrentLevel in CurrentWorld.levels)
				{
					LevelUpCondition LevelCondition = new LevelUpCondition(PreviousLevel, WorldEntry);
					StarLevelUp LevelEntry = new StarLevelUp(StorageManager, CurrentLevel, LevelCondition, WorldEntry, true);
					// Updated before the gate loop, so gates hang off this level. Gate levels
					// never replace PreviousLevel, so the main chain runs from level to level and
					// skips every gate level.
					PreviousLevel = LevelEntry;
					LevelProgresses.Add(LevelEntry);

					// Each gate forms its own chain. The gate timer depends on the level, the
					// gate's first level on the gate timer, and each later gate level on the one
					// before it. For example, with three gate levels: g0 needs the gate, g1 needs
					// g0, g2 needs g1. levels[0] is read unconditionally, so each gate must have
					// at least one level.
					foreach (GateCluster CurrentGate in CurrentLevel.gates)
					{
						ObjectGroupCondition GateLink = new ObjectGroupCondition(LevelEntry);

						GateTimerObject GateEntry = new GateTimerObject(StorageManager, CurrentGate, GateLink, CurrentGate.timer.GetInterval());
						Buffs.Add(GateEntry);

						ObjectGroupCondition GateLevelTrigger = new ObjectGroupCondition(GateEntry);
						StarLevelUp GateLevelEntry = new StarLevelUp(StorageManager, CurrentGate.levels[0], GateLevelTrigger, WorldEntry, true);
						LevelProgresses.Add(GateLevelEntry);

						StarLevelUp PreviousGateLevel = GateLevelEntry;
						for (int LevelIndex = 1; LevelIndex < CurrentGate.levels.Count; LevelIndex++)
						{
							ObjectGroupCondition ChainLink = new ObjectGroupCondition(PreviousGateLevel);
							StarLevelUp NextGateLevelEntry = new StarLevelUp(StorageManager, CurrentGate.levels[LevelIndex], ChainLink, WorldEntry, true);
							LevelProgresses.Add(NextGateLevelEntry);
							PreviousGateLevel = NextGateLevelEntry;
						}
					}
				}
				// The world is registered only after all of its missions, levels and gates are
				// built.
				GetWorldEntries().Add(WorldEntry);
			}

			// The tutorial level depends on a standalone object wrapping the tutorial asset, not
			// on any level, and belongs to the first world. This requires at least one world.
			ObjectGroupCondition TutorialLink = new ObjectGroupCondition(new LevelUpObject(GameAsset.tutorial));
			LevelProgresses.Add(new StarLevelUp(StorageManager, GameAsset.tutorial, TutorialLink, GetWorlds()[0], true));

			foreach (Chest CurrentChest in GameAsset.chests)
			{
				ChestLevelUpObject ChestEntry = new ChestLevelUpObject(StorageManager, CurrentChest);
				ChestProgressesProperty.Add(ChestEntry);
			}

			foreach (Hero CurrentHero in GameAsset.heroes)
			{
				WeaponTreeSkillUpgrade HeroEntry = new WeaponTreeSkillUpgrade(StorageManager, CurrentHero);
				Perks2.Add(HeroEntry);

				// For each hero, skill trees are added in base, middle, ultra order, all into the
				// same Perks list.
				foreach (Skilltree CurrentBaseSkillTree in CurrentHero.base_skillTrees)
				{
					SkillTreesLevelUpObject BaseSkillTreeEntry = new SkillTreesLevelUpObject(StorageManager, CurrentBaseSkillTree);
					Perks.Add(BaseSkillTreeEntry);
				}

				foreach (Skilltree CurrentMiddleSkillTree in CurrentHero.middle_skillTrees)
				{
					SkillTreesLevelUpObject MiddleSkillTreeEntry = new SkillTreesLevelUpObject(StorageManager, CurrentMiddleSkillTree);
					Perks.Add(MiddleSkillTreeEntry);
				}

				foreach (Skilltree CurrentUltraSkillTree in CurrentHero.ultra_skillTrees)
				{
					SkillTreesLevelUpObject UltraSkillTreeEntry = new SkillTreesLevelUpObject(StorageManager, CurrentUltraSkillTree);
					Perks.Add(UltraSkillTreeEntry);
				}
			}

			// Added after the loop, so the tutorial hero is always the last entry in Perks2.
			WeaponTreeSkillUpgrade TutorialHeroEntry = new WeaponTreeSkillUpgrade(StorageManager, GameAsset.tutorial_hero);
			Perks2.Add(TutorialHeroEntry);

			foreach (WeaponTree CurrentWeaponTree in GameAsset.weaponTree)
			{
				WeaponTreeLevelUp WeaponTreeEntry = new WeaponTreeLevelUp(StorageManager, CurrentWeaponTree);
				Upgrades.Add(WeaponTreeEntry);

				// Any of the five weapon arrays may be null and is then skipped. Broken, started
				// and regular weapons go to Weapons, while both shield arrays go to WeaponCatalog.
				if (CurrentWeaponTree.brokenWeapon != null)
				{
					foreach (Weapon CurrentBrokenWeapon in CurrentWeaponTree.brokenWeapon)
					{
						WeaponLevelUp BrokenWeaponEntry = new WeaponLevelUp(StorageManager, CurrentBrokenWeapon);
						Weapons.Add(BrokenWeaponEntry);
					}
				}

				if (CurrentWeaponTree.startedWeapon != null)
				{
					foreach (Weapon CurrentStartedWeapon in CurrentWeaponTree.startedWeapon)
					{
						WeaponLevelUp StartedWeaponEntry =new WeaponLevelUp(StorageManager, CurrentStartedWeapon);
						Weapons.Add(StartedWeaponEntry);
					}
				}

				if (CurrentWeaponTree.startedShields != null)
				{
					foreach (Weapon CurrentStartedShield in CurrentWeaponTree.startedShields)
					{
						WeaponLevelUp StartedShieldEntry = new WeaponLevelUp(StorageManager, CurrentStartedShield);
						WeaponCatalog.Add(StartedShieldEntry);
					}
				}

				if (CurrentWeaponTree.weapons != null)
				{
					foreach (Weapon CurrentWeapon in CurrentWeaponTree.weapons)
					{
						WeaponLevelUp WeaponEntry =new WeaponLevelUp(StorageManager, CurrentWeapon);
						Weapons.Add(WeaponEntry);
					}
				}

				if (CurrentWeaponTree.shields != null)
				{
					foreach (Weapon CurrentShield in CurrentWeaponTree.shields)
					{
						WeaponLevelUp ShieldEntry = new WeaponLevelUp(StorageManager, CurrentShield);
						WeaponCatalog.Add(ShieldEntry);
					}
				}
			}

			foreach (Item CurrentItem2 in GameAsset.items)
			{
				ItemLevelUp ItemEntry = new ItemLevelUp(StorageManager, CurrentItem2);
				// Items are added through GetItemProgresses() rather than to the Upgrades2 list
				// created above.
				GetItemProgresses().Add(ItemEntry);
			}

			foreach (Talent CurrentTalent in GameAsset.talents)
			{
				TalentEntry TalentEntry = new TalentEntry(StorageManager, CurrentTalent);
				Talents.Add(TalentEntry);
			}

			Profile = new WaveProgressTimerObject(StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.avalibleTimer.GetDuration());
			Gems = new AssetTimerLevelUp(StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.timeToSpawnKey.GetSpan());
			// Runs after the world loop has registered the world entries. The chest open duration
			// is taken from the last available world's asset.
			var LastAvailableWorld = GetLastAvalibleWorld();
			WorldAsset LastAvailableWorldAsset = LastAvailableWorld.GetCachedValue() as WorldAsset;
			ChestTimerObject chestOpenTimer = new ChestTimerObject(StorageManager, GameAsset.eventSetting, LastAvailableWorldAsset.chestTimerToOpen.GetTimeSpan());
			SetChestTimer(chestOpenTimer);

			// The three counters share the same config and differ only in the key passed to them.
			talentPoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetProtectedKey());
			availablePoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetProtectedText());
			amuletTable = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetDecryptedText());

			// Construction ends here. The reconciliation checks below run on the following frame.
			yield return null;

			// Each check below inspects a timer or flag restored from storage and restarts,
			// reloads or applies it when its state calls for that.
			if (Gems.IsCompletedOrSnapshot(false) && Gems.ReadWasGet1())
			{
				ReloadAsset();
			}

			if (Catalog.IsRewardDiamondUnlocked() && Relics.IsRunning() == false)
			{
				ReloadStateIfNeeded();
			}

			if (Catalog.IsRewardDiamondUnlocked() && Gems.IsStarted() == false)
			{
				ReloadAsset();
			}

			// A timer that has never been started is started immediately with zero delay.
			if (Timer.IsStarted() == false)
			{
				StartTimer(TimeSpan.Zero);
			}

			if (RerollTimerProperty.IsRunning() == false)
			{
				CommitLevelState();
			}

			// World progress is applied only when OnPostSave() is true and the profile timer is
			// either not running or already complete.
			if (Catalog.OnPostSave())
			{
				if (Profile.IsRunning() == false || Profile.CheckCompletedState(true))
				{
					ApplyWorldProgress();
				}
			}

			// A never-started rank timer is restarted first. The next check then inspects its
			// completion right away.
			if (Rank.IsStarted() == false)
			{
				Rank.Restart();
			}

			if (Rank.IsCompletedOrSnapshot(true))
			{
				ApplyRank();
			}

			// Mission slots are filled before IsPreviewing is cleared.
			FillMissionSlots();
			IsPreviewing = false;

			// The second yield moves the first-run handling to yet another frame.
			yield return null;

			// One-time first-run block. Setting the flag and flushing dirty values persists it, so
			// the block does not repeat on later launches. Index 1 requires at least two item
			// entries.
			if (Catalog.GetNoFirstFlag() == false)
			{
				GetItemProgresses()[1].AddFifth2(0);
				Catalog.SetNoFirstBase(true);

				GuiMessenger.CrashRetain("/", string.Empty);
				StorageManager.FlushDirtyValues();
			}

			// When the level-0 trigger has fired, the first tutorial item is written under two
			// different keys, with values 1 and 0.
			if (PlayerStateChecks.IsTriggered(GameAsset.level0Trigger))
			{
				Catalog.SetItemKeyBase((GameAsset.tutorialItems[0] as Scriptable).GetScriptableKey(), 1);
				Catalog.SetItemKeyBase(GameAsset.tutorialItems[0].GetItemKey(), 0);
			}

			// Reached only after both yields and all reconciliation, so the callback sees the
			// final state.
			OnComplete();
		}
	}
}
