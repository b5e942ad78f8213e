/*
 * Builds the whole level-up model from a GamesAsset inside a coroutine, then calls onComplete. A
 * storage manager is created first, and every progress, timer and condition object is constructed
 * over that shared storage. Worlds, levels and gates are linked into an unlock chain through
 * condition objects that each point at the object that must come before them. After one frame the
 * coroutine restarts idle timers and applies reward and rank checks. After a second frame it runs
 * one-time first-launch grants and tutorial item setup.
 */
namespace Defense.LevelUp
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using Telravo.LevelUp;
	using Core.Assets;

	public partial class LevelUpManager : Telravo.Singleton<LevelUpManager>
	{
		private IEnumerator InitializeLevelUp(GamesAsset gamesAsset, LevelUpManager manager, Action onComplete)
		{
			// Clears the "text" GUI entry before any model objects are built.
			Defense.GUI.GuiMessenger.SetText("text", string.Empty);
			// Storage must exist before anything else, since every object built below takes
			// manager.StorageManager as its first argument.
			manager.InitStorage(new Telravo.Soomla.StorageManager(EntryKey));
			manager.LevelTrigger = new Trigger(manager.StorageManager);
			manager.ContentTrackerProperty = new LevelUpPanel(manager.StorageManager, gamesAsset);
			// The six listener registrations happen before the lists are created, so handlers are
			// attached to the event manager's static handler sets rather than to any object built
			// here.
			LevelUpEventManager.PrimaryHandlers.AddListener(manager.OnLevelUpObjectActivated);
			LevelUpEventManager.SecondaryHandlers.AddListener(manager.OnLevelUpObjectGranted);
			LevelUpEventManager.TertiaryHandlers.AddListener(manager.OnLevelUpObjectRewarded);
			LevelUpEventManager.QuaternaryHandlers.AddListener(manager.HandleGemReward);
			LevelUpEventManager.QuinaryHandlers.AddListener(manager.ShowContent);
			LevelUpEventManager.SenaryHandlers.AddListener(manager.ShowLevelUpCard);
			// Every collection gets a fresh empty list here, so running this again discards
			// earlier entries instead of appending duplicates.
			manager.LevelProgresses = new List<StarLevelUp>();
			manager.Skills = new List<WorldLevelUp>();
			manager.Perks2 = new List<WeaponTreeSkillUpgrade>();
			manager.Talents = new List<TalentEntry>();
			manager.Missions = new List<MissionLevelUp>();
			manager.Upgrades2 = new List<ItemLevelUp>();
			manager.Weapons = new List<WeaponLevelUp>();
			manager.WeaponCatalog = new List<WeaponLevelUp>();
			manager.Buffs = new List<GateTimerObject>();
			manager.Upgrades = new List<WeaponTreeLevelUp>();
			manager.Perks = new List<SkillTreesLevelUpObject>();
			manager.Achievements = new List<AchievementLevelUp>();
			manager.ChestProgressesProperty = new List<ChestLevelUpObject>();
			manager.Boosts = new List<AmuletLevelUp>();
			manager.Quests = new List<RunaLevelUpObject>();
			manager.Trophies = new List<MultiMissionLevelUp>();
			manager.BonusProgressesProperty = new List<SingleMissionLevelUp>();
			// The catalog must be set before the counters near the end of the method, which read
			// manager.Catalog.
			manager.SetCatalog(new LevelUpConfig(manager.StorageManager, gamesAsset));
			manager.Timer = new EventSettingTimerObject(manager.StorageManager, gamesAsset.eventSetting);
			manager.RerollTimerProperty = new ItemAdsTimerObject(manager.StorageManager, gamesAsset.eventSetting);
			manager.Rank = new CardShopTimer(manager.StorageManager, gamesAsset.eventSetting);
			manager.Progression = new UnitLevelUp(manager.StorageManager, gamesAsset);
			// Each timer takes its duration from a different eventSetting field.
			manager.Tier = new TimedLevelUp(manager.StorageManager, gamesAsset.eventSetting, gamesAsset.eventSetting.firstOfferWaitTimer.GetDuration());
			foreach (AchivAsset achiv in gamesAsset.achivs)
			{
				AchievementLevelUp achivObject = new AchievementLevelUp(manager.StorageManager, achiv);
				manager.Achievements.Add(achivObject);
			}
			foreach (SocialAchivAsset aheciv in gamesAsset.socialAchives)
			{
				MultiMissionLevelUp aheciverObject = new MultiMissionLevelUp(manager.StorageManager, aheciv);
				manager.Trophies.Add(aheciverObject);
			}
			foreach (SocialAchivAsset socialLBAsset in gamesAsset.socialLeaderboard)
			{
				SingleMissionLevelUp aheLeaderboard = new SingleMissionLevelUp(manager.StorageManager, socialLBAsset);
				manager.BonusProgressesProperty.Add(aheLeaderboard);
			}
			foreach (RunaAsset runa in gamesAsset.runas)
			{
				RunaLevelUpObject runaObj = new RunaLevelUpObject(manager.StorageManager, runa);
				manager.Quests.Add(runaObj);
			}
			foreach (AmuletAsset amulet in gamesAsset.amulets)
			{
				AmuletLevelUp amuletObj = new AmuletLevelUp(manager.StorageManager, amulet, gamesAsset.eventSetting.amuletTimer.GetDuration2());
				manager.Boosts.Add(amuletObj);
			}
			// Carries the most recently built ordinary level across worlds; it is null only while
			// the first world is built, so the first world's condition has no predecessor.
			StarLevelUp previousLevel = null;
			foreach (WorldAsset world in gamesAsset.worlds)
			{
				// A world's unlock condition points at the last ordinary level of the previous
				// world, since previousLevel is not reset between worlds.
				ObjectGroupCondition worldCondition = new ObjectGroupCondition(previousLevel);
				WorldLevelUp worldObject = new WorldLevelUp(manager.StorageManager, world, worldCondition);
				foreach (MissionAsset mission in world.missions)
				{
					MissionLevelUp missionObject = new MissionLevelUp(manager.StorageManager, mission, worldObject);
					manager.Missions.Add(missionObject);
				}
				foreach (LevelAsset level in world.levels)
				{
					// Each level depends on the previous ordinary level and on its own world. Gate
					// levels never update previousLevel, so the chain skips them: level A, its
					// gate levels, then level B depends on A.
					LevelUpCondition levelCondition = new LevelUpCondition(previousLevel, worldObject);
					StarLevelUp levelObject = new StarLevelUp(manager.StorageManager, level, levelCondition, worldObject, true);
					previousLevel = levelObject;
					manager.LevelProgresses.Add(levelObject);
					foreach (GateAsset gate in level.gates)
					{
						// A gate opens after its owning level, and the gate's first level opens
						// after the gate itself.
						ObjectGroupCondition gateCondition = new ObjectGroupCondition(levelObject);
						GateTimerObject gateObject = new GateTimerObject(manager.StorageManager, gate, gateCondition, gate.timer.GetDuration3());
						manager.Buffs.Add(gateObject);
						ObjectGroupCondition gateLevelCondition = new ObjectGroupCondition(gateObject);
						// Indexes levels[0] directly, so every gate must list at least one level.
						StarLevelUp gateLevelObject = new StarLevelUp(manager.StorageManager, gate.levels[0], gateLevelCondition, worldObject, true);
						manager.LevelProgresses.Add(gateLevelObject);
						StarLevelUp previousGateLevel = gateLevelObject;
						// Starts at 1 because levels[0] was built above. For three gate levels L0,
						// L1, L2, L1 depends on L0 and L2 depends on L1.
						for (var lvl = 1; lvl < gate.levels.Count; lvl++)
						{
							ObjectGroupCondition chainCondition = new ObjectGroupCondition(previousGateLevel);
							StarLevelUp nextGateLevel = new StarLevelUp(manager.StorageManager, gate.levels[lvl], chainCondition, worldObject, true);
							manager.LevelProgresses.Add(nextGateLevel);
							previousGateLevel = nextGateLevel;
						}
					}
				}
				// The world is added only after all its missions, levels and gates are built.
				manager.Skills.Add(worldObject);
			}
			// The tutorial level's condition wraps a plain LevelUpObject built from the tutorial
			// asset itself.
			ObjectGroupCondition tutorialCondition = new ObjectGroupCondition(new LevelUpObject(gamesAsset.tutorial));
			// Skills[0] is the first world, so gamesAsset.worlds must be non-empty or this
			// indexing throws.
			manager.LevelProgresses.Add(new StarLevelUp(manager.StorageManager, gamesAsset.tutorial, tutorialCondition, manager.Skills[0], true));
			foreach (ChestAsset chest in gamesAsset.chests)
			{
				ChestLevelUpObject chestObj = new ChestLevelUpObject(manager.StorageManager, chest);
				manager.ChestProgressesProperty.Add(chestObj);
			}
			// Each hero adds one entry to Perks2 and all of its base, middle and ultra skill trees
			// to Perks, in that order.
			foreach (HeroesAsset heroAsset in gamesAsset.heroes)
			{
				WeaponTreeSkillUpgrade heroObj = new WeaponTreeSkillUpgrade(manager.StorageManager, heroAsset);
				manager.Perks2.Add(heroObj);
				foreach (SkillTreesAsset skillA in heroAsset.base_skillTrees)
				{
					SkillTreesLevelUpObject skillO = new SkillTreesLevelUpObject(manager.StorageManager, skillA);
					manager.Perks.Add(skillO);
				}
				foreach (SkillTreesAsset skillA in heroAsset.middle_skillTrees)
				{
					SkillTreesLevelUpObject skillO = new SkillTreesLevelUpObject(manager.StorageManager, skillA);
					manager.Perks.Add(skillO);
				}
				foreach (SkillTreesAsset skillA in heroAsset.ultra_skillTrees)
				{
					SkillTreesLevelUpObject skillO = new SkillTreesLevelUpObject(manager.StorageManager, skillA);
					manager.Perks.Add(skillO);
				}
			}
			// The tutorial hero is added after all regular heroes, so it is the last entry in
			// Perks2.
			WeaponTreeSkillUpgrade tutorialHero = new WeaponTreeSkillUpgrade(manager.StorageManager, gamesAsset.tutorial_hero);
			manager.Perks2.Add(tutorialHero);
			foreach (WeaponTreeAsset weaponT in gamesAsset.weaponTree)
			{
				WeaponTreeLevelUp weaponO = new WeaponTreeLevelUp(manager.StorageManager, weaponT);
				manager.Upgrades.Add(weaponO);
				// Each weapon sub-array may be null and is skipped when it is. Broken, started and
				// regular weapons go to Weapons; started and regular shields go to WeaponCatalog.
				if (weaponT.brokenWeapon != null)
				{
					foreach (WeaponAsset weaponA in weaponT.brokenWeapon)
					{
						WeaponLevelUp weaponObj = new WeaponLevelUp(manager.StorageManager, weaponA);
						manager.Weapons.Add(weaponObj);
					}
				}
				if (weaponT.startedWeapon != null)
				{
					foreach (WeaponAsset weaponA in weaponT.startedWeapon)
					{
						WeaponLevelUp weaponObj = new WeaponLevelUp(manager.StorageManager, weaponA);
						manager.Weapons.Add(weaponObj);
					}
				}
				if (weaponT.startedShields != null)
				{
					foreach (WeaponAsset weaponA in weaponT.startedShields)
					{
						WeaponLevelUp weaponObj = new WeaponLevelUp(manager.StorageManager, weaponA);
						manager.WeaponCatalog.Add(weaponObj);
					}
				}
				if (weaponT.weapons != null)
				{
					foreach (WeaponAsset weaponA in weaponT.weapons)
					{
						WeaponLevelUp weaponObj = new WeaponLevelUp(manager.StorageManager, weaponA);
						manager.Weapons.Add(weaponObj);
					}
				}
				if (weaponT.shields != null)
				{
					foreach (WeaponAsset weaponA in weaponT.shields)
					{
						WeaponLevelUp weaponObj = new WeaponLevelUp(manager.StorageManager, weaponA);
						manager.WeaponCatalog.Add(weaponObj);
					}
				}
			}
			foreach (ItemAsset item in gamesAsset.items)
			{
				ItemLevelUp itemObj = new ItemLevelUp(manager.StorageManager, item);
				// Items are added through GetItemProgresses() rather than through a list assigned
				// above.
				manager.GetItemProgresses().Add(itemObj);
			}
			foreach (TalentAsset talentA in gamesAsset.talents)
			{
				TalentEntry talentO = new TalentEntry(manager.StorageManager, talentA);
				manager.Talents.Add(talentO);
			}
			manager.Profile = new WaveProgressTimerObject(manager.StorageManager, gamesAsset.eventSetting, gamesAsset.eventSetting.avalibleTimer.GetDuration4());
			manager.Gems = new AssetTimerLevelUp(manager.StorageManager, gamesAsset.eventSetting, gamesAsset.eventSetting.timeToSpawnKey.GetDuration5());
			// Depends on Skills already being filled. The world's stored value must be a
			// WorldAsset; otherwise the as-cast yields null and the next line throws.
			WorldLevelUp lastWorld = manager.GetLastAvalibleWorld();
			WorldAsset lastWorldAsset = lastWorld.GetStoredText() as WorldAsset;
			manager.Relics = new ChestTimerObject(manager.StorageManager, gamesAsset.eventSetting, lastWorldAsset.chestTimerToOpen.GetDuration6());
			// The three counters share the catalog and differ only in the key each is given.
			manager.talentPoints = new LevelUpCounter<LevelUpConfig, int>(manager.Catalog, manager.GetProtectedKey());
			manager.availablePoints = new LevelUpCounter<LevelUpConfig, int>(manager.Catalog, manager.GetProtectedText());
			manager.amuletTable = new LevelUpCounter<LevelUpConfig, int>(manager.Catalog, manager.GetDecryptedText());
			// Pauses the coroutine for one frame between building the model and running the state
			// checks.
			yield return null;
			// Each check reads persisted state, so on a fresh install the idle timers are started
			// here.
			if (manager.Gems.IsCompletedSnapshot(false) && manager.Gems.ReadWasGet4())
			{
				manager.ReloadAsset();
			}
			if (manager.Catalog.IsRewardDiamondOn() && !manager.Relics.IsRunning())
			{
				manager.ReloadStateIfNeeded();
			}
			if (manager.Catalog.IsRewardDiamondOn() && !manager.Gems.IsStarted())
			{
				manager.ReloadAsset();
			}
			// Timers that are not running are restarted: the main timer with zero delay, and the
			// reroll timer through CommitLevelState.
			if (!manager.Timer.IsRunning())
			{
				manager.StartTimer(TimeSpan.Zero);
			}
			if (!manager.RerollTimerProperty.IsRunning())
			{
				manager.CommitLevelState();
			}
			if (manager.Catalog.IsEventAvailable())
			{
				// Inside the event branch, world progress is applied when the profile timer is
				// idle or the active level reports completed.
				if (!manager.Profile.IsRunning() || manager.GetActiveLevel().CheckCompletedState(false))
				{
					manager.ApplyWorldProgress();
				}
			}
			// Rank is restarted when idle, then applied if its completion snapshot is true. This
			// may be the same pass that just restarted it.
			if (!manager.Rank.IsStarted())
			{
				manager.Rank.Restart();
			}
			if (manager.Rank.IsCompletedSnapshot(true))
			{
				manager.ApplyRank();
			}
			manager.FillMissionSlots();
			// IsPreviewing is cleared only after the mission slots are filled.
			manager.IsPreviewing = false;
			// A second frame passes before the first-launch and tutorial setup.
			yield return null;
			// First-launch block: it sets the flag so the block runs once, and flushes storage so
			// the grant and flag persist together.
			if (!manager.Catalog.NoFirstFlag)
			{
				// Indexes Upgrades2[1], so that list must hold at least two entries when this
				// runs.
				manager.Upgrades2[1].AddNinth2(1);
				manager.Catalog.SetNoFirstBase(true);
				Defense.GUI.GuiMessenger.SetValue("?null", string.Empty);
				manager.StorageManager.FlushDirtyValues();
			}
			if (TriggerChecker.IsTriggered(gamesAsset.level0Trigger))
			{
				// When the level-0 trigger has fired, the first tutorial item's primary key is set
				// to 1 and its secondary key to 0. This requires tutorialItems to be non-empty.
				manager.Catalog.SetItemKeyBase(gamesAsset.tutorialItems[0].GetKey(), 1);
				manager.Catalog.SetItemKeyBase(gamesAsset.tutorialItems[0].GetSecondaryKey(), 0);
			}
			// Reached only when every step above succeeds; an exception anywhere in the coroutine
			// means onComplete is never called.
			onComplete();
		}
	}
}
