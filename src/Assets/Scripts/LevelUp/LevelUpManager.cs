/*
 * Builds the whole save-backed progression model from a GamesAsset and then brings its timers and
 * flags up to date. A storage manager is created first and handed to every progression object,
 * event listeners are attached, and every collection is replaced with a fresh list. Those lists
 * are then filled by walking the asset collections in a fixed order. Worlds, levels and gates are
 * linked into one unlock chain. The work is spread over three coroutine steps (build, reconcile
 * timers, first-run grants), and onLoaded runs only after the last step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Defense.Core.Assets;
using Telravo.LevelUp;
using Telravo;

namespace Defense.LevelUp
{
	public partial class LevelUpManager : Singleton<LevelUpManager>
	{
		/// <summary>
		/// Coroutine body: each `yield return null` resumes on a later frame. If any step throws,
		/// onLoaded is never invoked, so callers must wait for that callback before reading the
		/// lists.
		/// </summary>
		IEnumerator Initialize (GamesAsset assets, System.Action onLoaded)
		{
			Defense.GUI.GuiMessenger.Log("damage", string.Empty);
			// Created before everything else because every constructor below receives this same
			// storage manager.
			StorageManager = new Telravo.Soomla.StorageManager(EntryKey);


            AddTrigger(new Trigger(StorageManager));

			ContentTrackerProperty = new LevelUpPanel(StorageManager, assets);
			LevelUpEventManager.PrimaryHandlers.AddListener(OnWorldUnlocked);
			LevelUpEventManager.SecondaryHandlers.AddListener(OnLevelUpObjectGranted);
			LevelUpEventManager.TertiaryHandlers.AddListener(OnLevelUpObjectRewarded);
			LevelUpEventManager.QuaternaryHandlers.AddListener(HandleGemEarned);
			LevelUpEventManager.QuinaryHandlers.AddListener(ShowContentCard);
			LevelUpEventManager.SenaryHandlers.AddListener(ShowLevelUpCard);

			// All lists are replaced here, so contents from an earlier call are dropped. They must
			// exist before the loops below add to them.
			LevelProgresses = new List<StarLevelUp>();
			Skills = new List<WorldLevelUp>();
			Perks2 = new List<WeaponTreeSkillUpgrade>();
			Talents = new List<TalentEntry>();
			Missions = new List<MissionLevelUp>();
			Upgrades2 = new List<ItemLevelUp>();
			// The weapons list is assigned through SetWeapons and later filled through the Weapons
			// property.
			SetWeapons(new List<WeaponLevelUp>());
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
			// Catalog must be set before the counters and the checks after the first yield, which
			// all read it.
			SetCatalog(new LevelUpConfig(StorageManager, assets));
			Timer = new EventSettingTimerObject(StorageManager, assets.eventSetting);
			RerollTimerProperty = new ItemAdsTimerObject(StorageManager, assets.eventSetting);
			Rank = new CardShopTimer(StorageManager, assets.eventSetting);
			Progression = new UnitLevelUp(StorageManager, assets);
			Tier = new TimedLevelUp(StorageManager, assets.eventSetting, assets.eventSetting.firstOfferWaitTimer.GetTimeSpan());

			foreach(AchivAsset a in assets.achivs)
			{
				AchievementLevelUp temp = new AchievementLevelUp(StorageManager, a);
				Achievements.Add(temp);
			}

			foreach(SocialAchivAsset a in assets.socialAchives)
			{
				MultiMissionLevelUp temp = new MultiMissionLevelUp(StorageManager, a);
				Trophies.Add(temp);
			}

			foreach(SocialAchivAsset a in assets.socialLeaderboard)
			{
				SingleMissionLevelUp temp = new SingleMissionLevelUp(StorageManager, a);
				BonusProgressesProperty.Add(temp);
			}

			foreach(RunaAsset a in assets.runas)
			{
				RunaLevelUpObject temp = new RunaLevelUpObject(StorageManager, a);
				Quests.Add(temp);
			}

			foreach(AmuletAsset a in assets.amulets)
			{
				AmuletLevelUp temp = new AmuletLevelUp(StorageManager, a, assets.eventSetting.amuletTimer.GetTimeSpan());
				Boosts.Add(temp);
			}

			// previousLevel runs across all worlds, so the first level of world B depends on the
			// last main level of world A. For the first world it is still null. Gate levels never
			// update it, so the main chain skips them.
			StarLevelUp previousLevel = null;
			foreach(WorldAsset worldAsset in assets.worlds)
			{
				// The world's unlock condition wraps the level that came before the world.
				ObjectGroupCondition worldCondition = new ObjectGroupCondition(previousLevel);
				WorldLevelUp world = new WorldLevelUp(StorageManager, worldAsset, worldCondition);
				// Each mission is linked to the world that owns it.
				foreach (MissionAsset missionAsset in worldAsset.missions) {
					MissionLevelUp mission = new MissionLevelUp (StorageManager, missionAsset, world);
					Missions.Add(mission);
				}
				

				foreach (LevelAsset levelAsset in worldAsset.levels)
				{
					// A main level depends on both the previous main level and its world. Example:
					// with world A holding a1, a2 and world B holding b1, b1's condition wraps a2
					// and world B.
					LevelUpCondition levelCondition = new LevelUpCondition(previousLevel, world);
					StarLevelUp level = new StarLevelUp (StorageManager, levelAsset, levelCondition, world, false);
					previousLevel = level;
					LevelProgresses.Add (level);
    
					foreach(GateAsset gateAsset in levelAsset.gates)
					{
						// A gate opens from its own level, and the gate's first level opens from
						// the gate. Each later gate level opens from the one before it.
						ObjectGroupCondition gateCondition = new ObjectGroupCondition(level);
						GateTimerObject gate = new GateTimerObject(StorageManager, gateAsset, gateCondition, gateAsset.timer.GetTimeSpan());
						Buffs.Add(gate);

						ObjectGroupCondition secondGateCondition = new ObjectGroupCondition(gate);

						// levels[0] requires every gate to hold at least one level. Only this
						// first gate level passes false. For three gate levels g0, g1, g2, g0 gets
						// false while g1 and g2 get true.
						StarLevelUp gateStartedMidLevel = new StarLevelUp(StorageManager, gateAsset.levels[0], secondGateCondition, world, false);
						LevelProgresses.Add(gateStartedMidLevel);

						StarLevelUp previousGateLevel = gateStartedMidLevel;

						for (int i = 1; i < gateAsset.levels.Count; i++) {
							ObjectGroupCondition upMidCondition = new ObjectGroupCondition(previousGateLevel);
							StarLevelUp gateMidLevel = new StarLevelUp(StorageManager, gateAsset.levels[i], upMidCondition, world, true);
							LevelProgresses.Add(gateMidLevel);
							previousGateLevel = gateMidLevel;
						}
					}
				}
				Skills.Add(world);
			}
            // The tutorial level is appended after all world levels and attached to Skills[0], so
            // assets.worlds must not be empty.
            ObjectGroupCondition tutorialCondition = new ObjectGroupCondition(new LevelUpObject(assets.tutorial));
            LevelProgresses.Add(new StarLevelUp(StorageManager, assets.tutorial, tutorialCondition, Skills[0], false));

			foreach(ChestAsset chestAsset in assets.chests)
			{
				ChestLevelUpObject chest = new ChestLevelUpObject(StorageManager, chestAsset);
				ChestProgressesProperty.Add(chest);
			}

			foreach(HeroesAsset heroesAsset in assets.heroes)
			{
				WeaponTreeSkillUpgrade hero = new WeaponTreeSkillUpgrade(StorageManager, heroesAsset);
				Perks2.Add(hero);

				// The base, middle and ultra skill trees of every hero all go into the single
				// Perks list, in that order.
				foreach(SkillTreesAsset treesAsset in heroesAsset.base_skillTrees)
				{
					SkillTreesLevelUpObject tree = new SkillTreesLevelUpObject(StorageManager, treesAsset);
					Perks.Add(tree);
				}

				foreach(SkillTreesAsset treesAsset in heroesAsset.middle_skillTrees)
				{
					SkillTreesLevelUpObject tree = new SkillTreesLevelUpObject(StorageManager, treesAsset);
					Perks.Add(tree);
				}

				foreach(SkillTreesAsset treesAsset in heroesAsset.ultra_skillTrees)
				{
					SkillTreesLevelUpObject tree = new SkillTreesLevelUpObject(StorageManager, treesAsset);
					Perks.Add(tree);
				}
			}

			// Added after the loop, so the tutorial hero is always the last entry in Perks2.
			WeaponTreeSkillUpgrade tutotialHero = new WeaponTreeSkillUpgrade(StorageManager, assets.tutorial_hero);
			Perks2.Add(tutotialHero);

			foreach(WeaponTreeAsset weaponTreeAsset in assets.weaponTree)
			{
				WeaponTreeLevelUp weaponTree = new WeaponTreeLevelUp(StorageManager, weaponTreeAsset);
				Upgrades.Add(weaponTree);

                // Any of the five weapon collections may be null and is then skipped. Broken
                // weapons, started weapons and weapons go into Weapons, while started shields and
                // shields go into WeaponCatalog.
                if (weaponTreeAsset.brokenWeapon != null)
                {
                    foreach (WeaponAsset weaponAsset in weaponTreeAsset.brokenWeapon)
                    {
                        WeaponLevelUp weapon = new WeaponLevelUp(StorageManager, weaponAsset);
                        Weapons.Add(weapon);
                    }
                }

                if (weaponTreeAsset.startedWeapon != null)
                {
                    foreach (WeaponAsset weaponAsset in weaponTreeAsset.startedWeapon)
                    {
                        WeaponLevelUp weapon = new WeaponLevelUp(StorageManager, weaponAsset);
                        Weapons.Add(weapon);
                    }
                }

                if (weaponTreeAsset.startedShields != null)
                {
                    foreach (WeaponAsset weaponAsset in weaponTreeAsset.startedShields)
                    {
                        WeaponLevelUp weapon = new WeaponLevelUp(StorageManager, weaponAsset);
                        WeaponCatalog.Add(weapon);
                    }
                }

                if (weaponTreeAsset.weapons != null)
                {
                    foreach (WeaponAsset weaponAsset in weaponTreeAsset.weapons)
                    {
                        WeaponLevelUp weapon = new WeaponLevelUp(StorageManager, weaponAsset);
                        Weapons.Add(weapon);
                    }
                }

                if (weaponTreeAsset.shields != null)
                {
                    foreach (WeaponAsset weaponAsset in weaponTreeAsset.shields)
                    {
                        WeaponLevelUp weapon = new WeaponLevelUp(StorageManager, weaponAsset);
                        WeaponCatalog.Add(weapon);
                    }
                }
			}

			foreach(ItemAsset itemAsset in assets.items)
			{
				ItemLevelUp item = new ItemLevelUp(StorageManager, itemAsset);
				// Items are added through GetItemProgresses rather than through a field.
				GetItemProgresses().Add(item);
			}

			foreach(TalentAsset talentAsset in assets.talents)
			{
				TalentEntry talent = new TalentEntry(StorageManager, talentAsset);
				Talents.Add(talent);
			}

			Profile = new WaveProgressTimerObject(StorageManager, assets.eventSetting, assets.eventSetting.avalibleTimer.GetTimeSpan());
			Gems = new AssetTimerLevelUp(StorageManager, assets.eventSetting, assets.eventSetting.timeToSpawnKey.GetTimeSpan());

			// The chest timer takes its duration from the last available world, so this needs
			// Skills already filled. The stored text must be a WorldAsset; otherwise `as` yields
			// null and the next line throws.
			WorldLevelUp selectedWorld = GetLastAvalibleWorld ();
			WorldAsset world = selectedWorld.GetStoredText () as WorldAsset;
			SetChestTimer (new ChestTimerObject (StorageManager, assets.eventSetting, world.chestTimerToOpen.GetTimeSpan ()));

			// All three counters read and write through Catalog, each under the key returned by
			// its own getter.
			talentPoints = new LevelUpCounter<LevelUpConfig, int> (Catalog, GetProtectedKey ());
			availablePoints = new LevelUpCounter<LevelUpConfig, int> (Catalog, GetProtectedText ());
			amuletTable = new LevelUpCounter<LevelUpConfig, int> (Catalog, GetDecryptedText ());

			// Ends the build step; the reconciliation below runs on a later frame.
			yield return null;

            // Gems is reloaded when it is completed and was already collected, or when the diamond
            // reward is unlocked but Gems is not active.
            if (Gems.IsCompletedOrSnapshot(false) && Gems.ReadWasGet2())
                ReloadAsset();

            if (Catalog.IsRewardDiamondUnlocked() && !Relics.IsReady())
                ReloadStateIfNeeded();

            if (Catalog.IsRewardDiamondUnlocked() && !Gems.IsActive())
                ReloadAsset();

			// A timer that never started is started with no offset.
			if (!Timer.IsStarted())
				StartTimer(TimeSpan.Zero);

			// CommitLevelState runs whenever the reroll timer is not running.
			if (!RerollTimerProperty.IsRunning())
				CommitLevelState();

			// World progress is applied only while the event is available, and then only if the
			// chest timer is inactive or Profile has expired.
			if (Catalog.IsEventAvailable())
			{
				if (!GetChestTimer().IsActive() || Profile.IsExpired(true))
					ApplyWorldProgress();
			}

			// Start comes before the expiry check, so a rank timer that has already run out is
			// applied in this same pass.
			if (!Rank.IsActive())
				Rank.Start();

			if (Rank.IsExpired(true))
				ApplyRank();

            // Mission slots are filled after all timers are reconciled. Preview mode is cleared
            // only at that point.
            FillMissionSlots();
            IsPreviewing = false;

            yield return null;

			// First-run setup: it calls AddSecond(1) on the first entry of Upgrades2, which must
			// therefore be non-empty. It then sets the flag so this block does not repeat, and
			// flushes storage so the flag is persisted.
			if (!Catalog.GetNoFirstState())
			{
				Upgrades2[0].AddSecond(1);
				Catalog.SetNoFirstBase(true);
				Defense.GUI.GuiMessenger.LogStep("skill", string.Empty);
				StorageManager.FlushDirtyValuesForEach();
			}

			// When the level-0 trigger fires, the first tutorial item's item key is set to 1 and
			// its bonus key to 0. This requires tutorialItems to be non-empty.
			if (PlayerStateChecks.IsTriggered(assets.level0Trigger))
			{
				Catalog.SetItemKey(assets.tutorialItems[0].GetItemKey(), 1);
				Catalog.SetItemKeyBase(assets.tutorialItems[0].GetBonusKey(), 0);
			}

			// Signals completion. A null onLoaded throws here, after all state has already been
			// built.
			onLoaded.Invoke();
        }
	}
}
