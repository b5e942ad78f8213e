/*
 * Builds the level-up model at startup as a coroutine. It creates one shared storage manager,
 * registers six event handlers, then turns each asset list into progress objects that all read and
 * write through that storage. Worlds, levels and gates are chained so each new regular level
 * receives the previously created one as its condition input, giving one ordered sequence across
 * all worlds. After the first yield, timers and counters are checked and reloaded or restarted as
 * their saved state requires; after the second, one-time first-run setup runs and onComplete is
 * invoked.
 */
using System;
using System.Collections.Generic;
using Defense.Core;
using Defense.Core.Assets;
using Defense.GUI;
using Telravo;
using Telravo.LevelUp;
using Telravo.Serialized;
using Telravo.Soomla;
using UnityEngine;
using UnityEngine.Events;

namespace Defense.LevelUp
{
	public partial class LevelUpManager : Singleton<LevelUpManager>
	{
		/// <summary>
		/// Returns an enumerator that yields null twice. Code after each yield runs only when the
		/// caller advances the enumerator, so the work is split into three steps.
		/// </summary>
		public IEnumerator<object> Init(GamesAsset assets, Action onComplete)
		{
			GuiMessenger.SetValue("skilltree_middle_id", string.Empty);

			// The storage manager must exist first, because the trigger, the panel and every
			// progress object below take it in their constructor.
			this.SetStorageManager(new StorageManager(EntryKey));
			this.LevelTrigger = new Trigger(this.StorageManager);
			this.ContentTrackerProperty = new LevelUpPanel(this.StorageManager, assets);


			// The six event channels are wired to this manager's handlers before any progress
			// objects are created.
			LevelUpEventManager.PrimaryHandlers.AddListener(new UnityAction<LevelUpObject>(this.OnLevelUpObjectUnlocked));
			LevelUpEventManager.SecondaryHandlers.AddListener(new UnityAction<LevelUpObject>(this.OnLevelUpObjectGranted));
			LevelUpEventManager.TertiaryHandlers.AddListener(new UnityAction<LevelUpObject>(this.OnLevelUpObjectRewarded));
			LevelUpEventManager.QuaternaryHandlers.AddListener(new UnityAction<LevelUpObject>(this.HandleGemEarned));
			LevelUpEventManager.QuinaryHandlers.AddListener(new UnityAction<LevelUpObject>(this.ShowContent));
			LevelUpEventManager.SenaryHandlers.AddListener(new UnityAction<LevelUpObject>(this.ShowLevelUpCard));

			// Every list is replaced with a new empty instance, so anything a previous Init built
			// is dropped rather than appended to.
			this.LevelProgresses = new List<StarLevelUp>();
			this.Skills = new List<WorldLevelUp>();
			this.Perks2 = new List<WeaponTreeSkillUpgrade>();
			this.Talents = new List<TalentEntry>();
			this.Missions = new List<MissionLevelUp>();

			this.Upgrades2 = new List<ItemLevelUp>();
			this.SetWeapons(new List<WeaponLevelUp>());
			this.WeaponCatalog = new List<WeaponLevelUp>();

			this.Buffs = new List<GateTimerObject>();
			this.Upgrades = new List<WeaponTreeLevelUp>();
			this.Perks = new List<SkillTreesLevelUpObject>();

			this.Achievements = new List<AchievementLevelUp>();
			this.ChestProgressesProperty = new List<ChestLevelUpObject>();
			this.Boosts = new List<AmuletLevelUp>();
			this.Quests = new List<RunaLevelUpObject>();
			this.Trophies = new List<MultiMissionLevelUp>();

			this.BonusProgressesProperty = new List<SingleMissionLevelUp>();

			this.Catalog = new LevelUpConfig(this.StorageManager, assets);
			this.Timer = new EventSettingTimerObject(this.StorageManager, assets.eventSetting);
			this.RerollTimerProperty = new ItemAdsTimerObject(this.StorageManager, assets.eventSetting);
			this.Rank = new CardShopTimer(this.StorageManager, assets.eventSetting);
			this.Progression = new UnitLevelUp(this.StorageManager, assets);
			this.Tier = new TimedLevelUp(this.StorageManager, assets.eventSetting, assets.eventSetting.firstOfferWaitTimer.GetTimeSpan());



			foreach (var ea in assets.achivs)
			{
				AchievementLevelUp achive = new AchievementLevelUp(this.StorageManager, ea);
				this.Achievements.Add(achive);
			}

			foreach (var ea in assets.socialAchives)
			{
				MultiMissionLevelUp achive = new MultiMissionLevelUp(this.StorageManager, ea);
				this.Trophies.Add(achive);
			}

			foreach (var ea in assets.socialLeaderboard)
			{
				SingleMissionLevelUp achive = new SingleMissionLevelUp(this.StorageManager, ea);
				this.BonusProgressesProperty.Add(achive);
			}

			foreach (var ea in assets.runas)
			{
				RunaLevelUpObject ro = new RunaLevelUpObject(this.StorageManager, ea);
				this.Quests.Add(ro);
			}

			foreach (var ea in assets.amulets)
			{
				AmuletLevelUp ao = new AmuletLevelUp(this.StorageManager, ea, assets.eventSetting.amuletTimer.ToTimeSpan());
				this.Boosts.Add(ao);
			}



			// prev carries the last regular level across worlds. The first level of world two gets
			// the last level of world one, and null is passed only for the very first world and
			// its first level.
			StarLevelUp prev = null;

			foreach (var ea in assets.worlds)
			{
				ObjectGroupCondition parent = new ObjectGroupCondition(prev);
				WorldLevelUp world = new WorldLevelUp(this.StorageManager, ea, parent);

				foreach (var quest in ea.missions)
				{
					MissionLevelUp mission = new MissionLevelUp(this.StorageManager, quest, world);
					this.Missions.Add(mission);
				}

				foreach (var ea2 in ea.levels)
				{
					// Each regular level's condition combines the previous level and its world.
					// With two worlds of three levels each, level 4 gets level 3 and world 2.
					LevelUpCondition step = new LevelUpCondition(prev, world);
					StarLevelUp level = new StarLevelUp(this.StorageManager, ea2, step, world, true);
					prev = level;

					this.LevelProgresses.Add(level);

					// Gate levels form a side chain: the gate timer depends on its level, the
					// first gated level depends on the timer, and each later gated level depends
					// on the one before. They are created with the flag false and never become
					// prev, so the main chain skips them.
					foreach (var gate in ea2.gates)
					{
						ObjectGroupCondition gateParent = new ObjectGroupCondition(level);
						GateTimerObject gt = new GateTimerObject(this.StorageManager, gate, gateParent, gate.timer.GetPeriod());
						this.Buffs.Add(gt);

						ObjectGroupCondition gatedMissStep = new ObjectGroupCondition(gt);
						// Each gate needs at least one level, since levels[0] is read
						// unconditionally.
						StarLevelUp gatedMissLevel = new StarLevelUp(this.StorageManager, gate.levels[0], gatedMissStep, world, false);
						this.LevelProgresses.Add(gatedMissLevel);

						StarLevelUp prevMalfLevel = gatedMissLevel;

						for (int i = 1; i < gate.levels.Count; ++i)
						{
							ObjectGroupCondition gatedMissMalfStep = new ObjectGroupCondition(prevMalfLevel);
							StarLevelUp gatedMissMalfLevel = new StarLevelUp(this.StorageManager, gate.levels[i], gatedMissMalfStep, world, false);
							this.LevelProgresses.Add(gatedMissMalfLevel);
							prevMalfLevel = gatedMissMalfLevel;
						}
					}
				}

				this.GetWorlds().Add(world);
			}

			// The tutorial level is added last, conditioned on a plain LevelUpObject built from
			// the tutorial asset. It uses the first entry of GetWorldLevelUps(), so that list must
			// not be empty.
			var tutorialLevelStep = new ObjectGroupCondition(new LevelUpObject(assets.tutorial));
			this.LevelProgresses.Add(new StarLevelUp(this.StorageManager, assets.tutorial, tutorialLevelStep, this.GetWorldLevelUps()[0], false));

			foreach (var ea in assets.chests)
			{
				ChestLevelUpObject chestObject = new ChestLevelUpObject(this.StorageManager, ea);
				this.ChestProgressesProperty.Add(chestObject);
			}

			foreach (var ea in assets.heroes)
			{
				WeaponTreeSkillUpgrade heroObject = new WeaponTreeSkillUpgrade(this.StorageManager, ea);
				this.Perks2.Add(heroObject);

				// Base, middle and ultra skill trees of every hero all go into the same Perks
				// list, in that order for each hero.
				foreach (var tree in ea.base_skillTrees)
				{
					SkillTreesLevelUpObject skillTreeObject = new SkillTreesLevelUpObject(this.StorageManager, tree);
					this.Perks.Add(skillTreeObject);
				}

				foreach (var tree in ea.middle_skillTrees)
				{
					SkillTreesLevelUpObject skillTreeObject = new SkillTreesLevelUpObject(this.StorageManager, tree);
					this.Perks.Add(skillTreeObject);
				}

				foreach (var tree in ea.ultra_skillTrees)
				{
					SkillTreesLevelUpObject skillTreeObject = new SkillTreesLevelUpObject(this.StorageManager, tree);
					this.Perks.Add(skillTreeObject);
				}
			}

			{
				// The tutorial hero is added after all regular heroes, so it is the last entry in
				// Perks2.
				WeaponTreeSkillUpgrade heroObject = new WeaponTreeSkillUpgrade(this.StorageManager, assets.tutorial_hero);
				this.Perks2.Add(heroObject);
			}

			foreach (var ea in assets.weaponTree)
			{
				WeaponTreeLevelUp weaponTreeObject = new WeaponTreeLevelUp(this.StorageManager, ea);
				this.Upgrades.Add(weaponTreeObject);

				// Each of the five weapon-tree lists may be null and is then skipped. Broken,
				// started and regular weapons go to Weapons; started and regular shields go to
				// WeaponCatalog.
				if (ea.brokenWeapon != null)
				{
					foreach (var asset in ea.brokenWeapon)
					{
						WeaponLevelUp so = new WeaponLevelUp(this.StorageManager, asset);
						this.Weapons.Add(so);
					}
				}

				if (ea.startedWeapon != null)
				{
					foreach (var asset in ea.startedWeapon)
					{
						WeaponLevelUp so = new WeaponLevelUp(this.StorageManager, asset);
						this.Weapons.Add(so);
					}
				}

				if (ea.startedShields != null)
				{
					foreach (var asset in ea.startedShields)
					{
						WeaponLevelUp so = new WeaponLevelUp(this.StorageManager, asset);
						this.WeaponCatalog.Add(so);
					}
				}

				if (ea.weapons != null)
				{
					foreach (var asset in ea.weapons)
					{
						WeaponLevelUp so = new WeaponLevelUp(this.StorageManager, asset);
						this.Weapons.Add(so);
					}
				}

				if (ea.shields != null)
				{
					foreach (var asset in ea.shields)
					{
						WeaponLevelUp so = new WeaponLevelUp(this.StorageManager, asset);
						this.WeaponCatalog.Add(so);
					}
				}
			}

			foreach (var ea in assets.items)
			{
				ItemLevelUp so = new ItemLevelUp(this.StorageManager, ea);
				this.Upgrades2.Add(so);
			}

			foreach (var ea in assets.talents)
			{
				TalentEntry so = new TalentEntry(this.StorageManager, ea);
				this.Talents.Add(so);
			}


			// These timers are built only after all worlds exist, because the chest timer reads
			// its interval from the last available world's asset.
			this.Profile = new WaveProgressTimerObject(this.StorageManager, assets.eventSetting, assets.eventSetting.avalibleTimer.AsTimeSpan());
			this.Gems = new AssetTimerLevelUp(this.StorageManager, assets.eventSetting, assets.eventSetting.timeToSpawnKey.GetDuration());

			WorldLevelUp lastAvalibleWorld = this.GetLastAvalibleWorld();
			// The linked asset must be a WorldAsset. Otherwise the as cast gives null, and reading
			// chestTimerToOpen throws.
			WorldAsset lastAvalibleWorldAsset = lastAvalibleWorld.GetLinkedAsset() as WorldAsset;
			this.Relics = new ChestTimerObject(this.StorageManager, assets.eventSetting, lastAvalibleWorldAsset.chestTimerToOpen.GetInterval());

			// The three counters share Catalog, but each gets its own key from a separate getter.
			this.talentPoints = new LevelUpCounter<LevelUpConfig, int>(this.Catalog, this.GetProtectedKey());
			this.availablePoints = new LevelUpCounter<LevelUpConfig, int>(this.Catalog, this.GetProtectedText());
			this.amuletTable = new LevelUpCounter<LevelUpConfig, int>(this.Catalog, this.GetDecryptedText());

			// First yield: construction is finished, and the state checks below run on the next
			// step.
			yield return null;

			// Each check reloads or restarts a timer whose restored state calls for it. These
			// checks read values loaded through storage, so they must follow construction.
			if (this.Gems.IsCompleted(true) && this.Gems.ReadWasGet4())
				this.ReloadAsset();

			if (this.Catalog.IsRewardDiamondUnlocked() && !this.Relics.IsReady())
				this.ReloadStateIfNeeded();

			if (this.Catalog.IsRewardDiamondOn() && !this.Gems.IsSpawnPending())
				this.ReloadAsset();

			if (!this.Timer.OnDatabaseLost())
				this.StartTimer(TimeSpan.Zero);

			if (!this.RerollTimerProperty.IsActive())
				this.CommitLevelState();

			if (this.Catalog.IsEventOn())
			{
				// The result of GetCurrentTimer() is cast to both LevelUpTimerObject and
				// LevelUpObject, so the returned object must be usable as both.
				if (!((LevelUpTimerObject)this.GetCurrentTimer()).OnDatabaseLost() || ((LevelUpObject)this.GetCurrentTimer()).IsCompleted(true))
					this.ApplyWorldProgress();
			}

			if (!this.Rank.IsActive())
				this.Rank.Restart();

			if (this.Rank.IsCompletedSnapshot(true))
				this.ApplyRank();


			// FillMissionSlots runs after all timer adjustments, and IsPreviewing is cleared
			// before the second yield.
			this.FillMissionSlots();
			this.IsPreviewing = false;
			yield return null;

			// Guarded by Catalog's no-first flag, which is set inside the block, so it runs once
			// per saved profile. The flush then persists that flag together with the entry added
			// to the second item progress, which must exist.
			if (!this.Catalog.GetNoFirstState())
			{
				this.GetItemProgresses()[1].AddFirst(0);
				this.Catalog.SetNoFirstBase(true);
				GuiMessenger.ShowMessage("Список наград не должен быть пустым", string.Empty);
				this.StorageManager.FlushDirtyValuesIterator();
			}

			// When the level-0 trigger passes, Catalog stores 1 under the first tutorial item's
			// key and 0 under its asset id. This requires tutorialItems to be non-empty.
			if (PlayerStateChecks.CheckTrigger(assets.level0Trigger))
			{
				this.Catalog.SetItemKeyBase(assets.tutorialItems[0].GetItemKey(), 1);
				this.Catalog.SetItemKeyBase(((Scriptable)assets.tutorialItems[0]).GetAssetId(), 0);
			}

			// onComplete is invoked only here, after the third step, so it never runs if the
			// enumerator is abandoned earlier.
			onComplete.Invoke();
		}
	}
}
