/*
 * Builds the level-up manager's whole progress model from a games asset, then brings its timers
 * and first-run state up to date, as a coroutine that yields twice. The first step creates one
 * storage manager and passes it to every progress object, timer and counter, so they all read and
 * write through the same store. Worlds, levels and gates are linked into prerequisite chains
 * through condition objects, while every other asset kind becomes a flat list. The second step
 * starts or refreshes timers according to their stored state, and the third applies one-time
 * grants before the completion callback runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Defense.Core.Assets;
using Telravo;
using Telravo.LevelUp;
using Telravo.Serialized;
using Telravo.Soomla;
using UnityEngine.Events;

namespace Defense.LevelUp
{
    public partial class LevelUpManager
        : Singleton<LevelUpManager>
    {
        /// <summary>
        /// Runs in three steps separated by yield return null. onComplete is invoked without a null
        /// check, so callers must pass a callback, and it fires only after the last step.
        /// </summary>
        private IEnumerator InitializeRoutine(GamesAsset gameAsset, System.Action onComplete)
        {
            GUI.GuiMessenger.Notify("damage", string.Empty);
            // The storage manager must exist before anything below, because every progress object,
            // timer and counter is constructed from it.
            SetStorageManager(new Telravo.Soomla.StorageManager(EntryKey));
            LevelTrigger = new Trigger(StorageManager);
            ContentTrackerProperty = new LevelUpPanel(StorageManager, gameAsset);
            LevelUpEventManager.PrimaryHandlers.AddListener(OnLevelUpObjectUnlocked);
            LevelUpEventManager.SecondaryHandlers.AddListener(OnLevelUpObjectGranted);
            LevelUpEventManager.TertiaryHandlers.AddListener(OnLevelUpObjectRewarded);
            LevelUpEventManager.QuaternaryHandlers.AddListener(HandleGemEarned);
            LevelUpEventManager.QuinaryHandlers.AddListener(ShowContent);
            LevelUpEventManager.SenaryHandlers.AddListener(ShowLevelUpCard);
            // Every collection is replaced with a fresh empty list, so entries from any earlier
            // run are dropped rather than appended to.
            LevelProgresses = new List<StarLevelUp>();
            Skills = new List<WorldLevelUp>();
            Perks2 = new List<WeaponTreeSkillUpgrade>();
            Talents = new List<TalentEntry>();
            Missions = new List<MissionLevelUp>();
            Upgrades2 = new List<ItemLevelUp>();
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
            Catalog = new LevelUpConfig(StorageManager, gameAsset);
            Timer = new EventSettingTimerObject(StorageManager, gameAsset.eventSetting);
            RerollTimerProperty = new ItemAdsTimerObject(StorageManager, gameAsset.eventSetting);
            Rank = new CardShopTimer(StorageManager, gameAsset.eventSetting);
            Progression = new UnitLevelUp(StorageManager, gameAsset);
            // Tier takes its duration from the event settings' first-offer wait timer, while the
            // three timers above take only the settings.
            Tier = new TimedLevelUp(StorageManager, gameAsset.eventSetting, gameAsset.eventSetting.firstOfferWaitTimer.ToDuration());
            foreach (AchivAsset item in gameAsset.achivs)
            {
                AchievementLevelUp achievement = new AchievementLevelUp(StorageManager, item);
                Achievements.Add(achievement);
            }
            foreach (SocialAchivAsset socialAchive in gameAsset.socialAchives)
            {
                MultiMissionLevelUp trophy = new MultiMissionLevelUp(StorageManager, socialAchive);
                Trophies.Add(trophy);
            }
            foreach (SocialAchivAsset leaderboard in gameAsset.socialLeaderboard)
            {
                SingleMissionLevelUp leaderboardEntry = new SingleMissionLevelUp(StorageManager, leaderboard);
                BonusProgressesProperty.Add(leaderboardEntry);
            }
            foreach (RunaAsset runa in gameAsset.runas)
            {
                RunaLevelUpObject runaEntry = new RunaLevelUpObject(StorageManager, runa);
                Quests.Add(runaEntry);
            }
            foreach (AmuletAsset amulet in gameAsset.amulets)
            {
                // Every amulet entry gets the same duration, read from the event settings rather
                // than from the amulet asset.
                AmuletLevelUp amuletEntry = new AmuletLevelUp(StorageManager, amulet, gameAsset.eventSetting.amuletTimer.GetDuration());
                Boosts.Add(amuletEntry);
            }
            // levelUpObject holds the most recently created main level and keeps its value across
            // worlds, so each world's first level chains to the last main level of the previous
            // world. It starts null, so the first world and its first level have no predecessor.
            StarLevelUp levelUpObject = null;
            foreach (WorldAsset world in gameAsset.worlds)
            {
                // The world's condition wraps whatever main level was created last, which is null
                // for the first world.
                Telravo.LevelUp.ObjectGroupCondition parent = new Telravo.LevelUp.ObjectGroupCondition(levelUpObject);
                WorldLevelUp worldLevelUp = new WorldLevelUp(StorageManager, world, parent);
                foreach (MissionAsset mission in world.missions)
                {
                    MissionLevelUp item2 = new MissionLevelUp(StorageManager, mission, (Telravo.LevelUp.LevelUpObject)worldLevelUp);
                    Missions.Add(item2);
                }
                foreach (LevelAsset level in world.levels)
                {
                    // Each main level's condition combines the previous main level and its world.
                    // The assignment on the next line makes this level the predecessor of the next
                    // main level.
                    Telravo.LevelUp.LevelUpCondition parent2 = new Telravo.LevelUp.LevelUpCondition(levelUpObject, worldLevelUp);
                    StarLevelUp levelEntry = (levelUpObject = new StarLevelUp(StorageManager, level, parent2, worldLevelUp, true));
                    LevelProgresses.Add(levelEntry);
                    // Gates form a side chain: the gate depends on its level, the gate's first
                    // level on the gate, and each later gate level on the one before. Gate levels
                    // are created with false instead of true and never replace levelUpObject, so
                    // the next main level still chains to the main level. Example: levels L1 and
                    // L2, where L1 has gate G with levels a and b, add L1, a, b, L2 to
                    // LevelProgresses in that order, and L2 depends on L1, not on b.
                    foreach (GateAsset gate in level.gates)
                    {
                        Telravo.LevelUp.ObjectGroupCondition parent3 = new Telravo.LevelUp.ObjectGroupCondition(levelEntry);
                        GateTimerObject gateEntry = new GateTimerObject(StorageManager, gate, parent3, gate.timer.AsDuration());
                        Buffs.Add(gateEntry);
                        Telravo.LevelUp.ObjectGroupCondition parent4 = new Telravo.LevelUp.ObjectGroupCondition(gateEntry);
                        // gate.levels[0] is read without a check, so every gate must have at least
                        // one level; a gate with a single level skips the loop below.
                        StarLevelUp gateLevelEntry = new StarLevelUp(StorageManager, gate.levels[0], parent4, worldLevelUp, false);
                        LevelProgresses.Add(gateLevelEntry);
                        StarLevelUp previousGateLevel = gateLevelEntry;
                        for (int i = 1; i < gate.levels.Count; i++)
                        {
                            Telravo.LevelUp.ObjectGroupCondition parent5 = new Telravo.LevelUp.ObjectGroupCondition(previousGateLevel);
                            StarLevelUp nextGateLevel = new StarLevelUp(StorageManager, gate.levels[i], parent5, worldLevelUp, false);
                            LevelProgresses.Add(nextGateLevel);
                            previousGateLevel = nextGateLevel;
                        }
                    }
                }
                // Worlds enter the world list in asset order, after their missions, levels and
                // gates. The tutorial level and the Relics timer below both read from this list.
                GetWorldList().Add(worldLevelUp);
            }
            // The tutorial level depends on a plain wrapper around the tutorial asset, not on any
            // world level. It is attached to GetWorlds()[1], so at least two worlds must exist.
            Telravo.LevelUp.ObjectGroupCondition parent6 = new Telravo.LevelUp.ObjectGroupCondition(new Telravo.LevelUp.LevelUpObject((Scriptable)gameAsset.tutorial));
            LevelProgresses.Add(new StarLevelUp(StorageManager, gameAsset.tutorial, parent6, GetWorlds()[1], true));
            foreach (ChestAsset chest in gameAsset.chests)
            {
                ChestLevelUpObject item3 = new ChestLevelUpObject(StorageManager, chest);
                ChestProgressesProperty.Add(item3);
            }
            foreach (HeroesAsset hero2 in gameAsset.heroes)
            {
                // Each hero adds one entry to Perks2, and all its base, middle and ultra skill
                // trees go into the single Perks list in that order. The tutorial hero is appended
                // after all heroes.
                WeaponTreeSkillUpgrade heroEntry = new WeaponTreeSkillUpgrade(StorageManager, hero2);
                Perks2.Add(heroEntry);
                foreach (SkillTreesAsset baseSkillTree in hero2.base_skillTrees)
                {
                    SkillTreesLevelUpObject item4 = new SkillTreesLevelUpObject(StorageManager, baseSkillTree);
                    Perks.Add(item4);
                }
                foreach (SkillTreesAsset middleSkillTree in hero2.middle_skillTrees)
                {
                    SkillTreesLevelUpObject item5 = new SkillTreesLevelUpObject(StorageManager, middleSkillTree);
                    Perks.Add(item5);
                }
                foreach (SkillTreesAsset ultraSkillTree in hero2.ultra_skillTrees)
                {
                    SkillTreesLevelUpObject item6 = new SkillTreesLevelUpObject(StorageManager, ultraSkillTree);
                    Perks.Add(item6);
                }
            }
            WeaponTreeSkillUpgrade tutorialHero = new WeaponTreeSkillUpgrade(StorageManager, gameAsset.tutorial_hero);
            Perks2.Add(tutorialHero);
            foreach (WeaponTreeAsset item9 in gameAsset.weaponTree)
            {
                WeaponTreeLevelUp weaponTreeEntry = new WeaponTreeLevelUp(StorageManager, item9);
                Upgrades.Add(weaponTreeEntry);
                // Broken, starting and regular weapons go to Weapons, while starting and regular
                // shields go to WeaponCatalog. A null collection is skipped. The continue on null
                // shields skips only the final shield loop, because nothing follows it in the
                // iteration.
                if (item9.brokenWeapon != null)
                {
                    foreach (WeaponAsset item10 in item9.brokenWeapon)
                    {
                        WeaponLevelUp brokenWeaponEntry = new WeaponLevelUp(StorageManager, item10);
                        Weapons.Add(brokenWeaponEntry);
                    }
                }
                if (item9.startedWeapon != null)
                {
                    foreach (WeaponAsset item11 in item9.startedWeapon)
                    {
                        WeaponLevelUp startedWeaponEntry = new WeaponLevelUp(StorageManager, item11);
                        Weapons.Add(startedWeaponEntry);
                    }
                }
                if (item9.startedShields != null)
                {
                    foreach (WeaponAsset item12 in item9.startedShields)
                    {
                        WeaponLevelUp startedShieldEntry = new WeaponLevelUp(StorageManager, item12);
                        WeaponCatalog.Add(startedShieldEntry);
                    }
                }
                if (item9.weapons != null)
                {
                    foreach (WeaponAsset weapon in item9.weapons)
                    {
                        WeaponLevelUp weaponEntry = new WeaponLevelUp(StorageManager, weapon);
                        Weapons.Add(weaponEntry);
                    }
                }
                if (item9.shields == null)
                {
                    continue;
                }
                foreach (WeaponAsset shield in item9.shields)
                {
                    WeaponLevelUp shieldEntry = new WeaponLevelUp(StorageManager, shield);
                    WeaponCatalog.Add(shieldEntry);
                }
            }
            foreach (ItemAsset item13 in gameAsset.items)
            {
                ItemLevelUp itemEntry = new ItemLevelUp(StorageManager, item13);
                Upgrades2.Add(itemEntry);
            }
            foreach (TalentAsset talent in gameAsset.talents)
            {
                TalentEntry talentEntry = new TalentEntry(StorageManager, talent);
                Talents.Add(talentEntry);
            }
            // These timers and the counters depend on earlier steps: Relics needs the world list
            // built above, and the three counters need Catalog.
            Profile = new WaveProgressTimerObject(StorageManager, gameAsset.eventSetting, gameAsset.eventSetting.avalibleTimer.ReadDuration());
            Gems = new AssetTimerLevelUp(StorageManager, gameAsset.eventSetting, gameAsset.eventSetting.timeToSpawnKey.LoadDuration());
            // The last available world's asset is cast with as and then dereferenced, so it must
            // be a WorldAsset. Its own chest timer, not the event settings, sets the Relics
            // duration.
            WorldLevelUp lastAvalibleWorld = GetLastAvalibleWorld();
            WorldAsset lastWorldAsset = lastAvalibleWorld.GetLinkedAsset() as WorldAsset;
            Relics = new ChestTimerObject(StorageManager, gameAsset.eventSetting, lastWorldAsset.chestTimerToOpen.ResolveDuration());
            talentPoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetProtectedKey());
            availablePoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetProtectedText());
            amuletTable = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetDecryptedText());
            // First yield. Construction is finished, and the checks below run when the routine
            // resumes.
            yield return null;

            // Each check below acts only on a condition read back from these storage-backed
            // objects, such as a timer that is stopped or elapsed, or a catalog flag.
            if (Gems.IsCompletedOrSnapshot(false) && Gems.ReadWasGet5())
            {
                ReloadAsset();
            }
            if (Catalog.IsRewardDiamondUnlocked() && !Relics.IsRunning())
            {
                ReloadStateIfNeeded();
            }
            if (Catalog.IsRewardDiamondOn() && !Gems.HasStarted())
            {
                ReloadAsset();
            }
            if (!Timer.IsRunning())
            {
                // A stopped event timer is restarted with a zero offset.
                StartTimer(TimeSpan.Zero);
            }
            if (!RerollTimerProperty.IsRunning())
            {
                CommitLevelState();
            }
            if (Catalog.IsEventOn())
            {
                // Profile is cast to the base timer type to call IsRunning. World progress is
                // applied when that timer is stopped or has elapsed, and only while the event is
                // on.
                if (!((LevelUpTimerObject)Profile).IsRunning() || Profile.IsElapsed(true))
                {
                    ApplyWorldProgress();
                }
            }
            if (!Rank.IsRunning())
            {
                Rank.Begin();
            }
            // If Rank was not running it was begun just above, and this elapsed check follows at
            // once, so a newly begun rank timer is also checked in this step.
            if (Rank.IsElapsed(true))
            {
                ApplyRank();
            }
            // Mission slots are filled only after every timer has been checked, and IsPreviewing
            // is set before the second yield.
            FillMissionSlots();
            IsPreviewing = true;
            yield return null;

            // The first-run grant happens once. It adds one unit to the first item, so Upgrades2
            // must be non-empty, and sets the flag so later runs skip this block. It then
            // broadcasts and flushes pending storage values right away.
            if (!Catalog.GetNoFirstState())
            {
                Upgrades2[0].AddSecond(1);
                Catalog.SetNoFirst(true);
                GUI.GuiMessenger.Broadcast("hit", string.Empty);
                StorageManager.FlushDirtyValues();
            }
            // When the level-zero trigger has fired, the second tutorial item's count is reset to
            // zero under both its id and its key.
            if (PlayerStateChecks.IsTriggered(gameAsset.level0Trigger))
            {
                Catalog.SetItemKey(((Scriptable)gameAsset.tutorialItems[1]).GetId(), 0);
                Catalog.SetItemKey(gameAsset.tutorialItems[1].GetKey(), 0);
            }
            // Completion is signalled only after both yields and every state change above.
            onComplete.Invoke();
        }
    }
}
