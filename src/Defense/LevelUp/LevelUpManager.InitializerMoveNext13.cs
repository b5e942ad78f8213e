/*
 * Builds the level-up model from GameAsset in three resumable steps, then reconciles timers and
 * flags, applies first-run grants and signals completion. Each call reads State, sets it to -1,
 * runs one case, and either stores the next state and returns true with Current5 set to null, or,
 * after the last step, invokes OnComplete and returns false. Step 0 creates the storage manager
 * that almost every object takes, wires the event channels and fills the owner's lists. Step 1
 * relies on the timers, catalog and worlds made in step 0, and step 2 relies on the item list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Defense.GUI;
using UnityEngine;
using Defense.Core.Assets;
using Telravo.LevelUp;
using Object = UnityEngine.Object;
using Defense.Audio;
using Telravo;
using Defense.Core;

namespace Defense.LevelUp
{
    public partial class LevelUpManager : Singleton<LevelUpManager>
    {
        private sealed partial class LevelUpInitializer : IDisposable, IEnumerator, IEnumerator<object>
        {
            /// <summary>
            /// Runs one step per call; a state other than 0, 1 or 2 skips the switch and returns
            /// false.
            /// </summary>
            public bool MoveNext13()
            {
                int state = State;
                // State is cleared before any work, so if a step throws, or after the final step,
                // later calls find -1 and return false.
                State = -1;

                switch (state)
                {
                    case 0:
                        GuiMessenger.Log("|", string.Empty);

                        #region INITIALIZE
                        // Created first because every progress object, timer and the catalog below
                        // takes this storage manager.
                        Owner.StorageManager = new Telravo.Soomla.StorageManager(LevelUpManager.EntryKey);
                        Owner.SetRelics(new Trigger(Owner.StorageManager));
                        Owner.ContentTrackerProperty = new LevelUpPanel(Owner.StorageManager, GameAsset);

                        // Wires the six LevelUpEventManager channels to owner callbacks during
                        // step 0, before any progress object exists.
                        LevelUpEventManager.PrimaryHandlers.AddListener(Owner.OnLevelUpObjectCompleted);
                        LevelUpEventManager.SecondaryHandlers.AddListener(Owner.OnLevelUpObjectGranted);
                        LevelUpEventManager.TertiaryHandlers.AddListener(Owner.OnLevelUpObjectRewarded);
                        LevelUpEventManager.QuaternaryHandlers.AddListener(Owner.HandleGemReward);
                        LevelUpEventManager.QuinaryHandlers.AddListener(Owner.ShowContentCard);
                        LevelUpEventManager.SenaryHandlers.AddListener(Owner.ShowLevelUpCard);

                        // Each collection is replaced with a new empty list, so earlier contents
                        // are dropped; the loops below only append.
                        Owner.LevelProgresses = new List<StarLevelUp>();
                        Owner.Skills = new List<WorldLevelUp>();
                        Owner.Perks2 = new List<WeaponTreeSkillUpgrade>();
                        Owner.Talents = new List<TalentEntry>();
                        Owner.Missions = new List<MissionLevelUp>();
                        Owner.Upgrades2 = new List<ItemLevelUp>();
                        // Set through SetWeapons but filled later through the Owner.Weapons
                        // property.
                        Owner.SetWeapons(new List<WeaponLevelUp>());
                        Owner.WeaponCatalog = new List<WeaponLevelUp>();
                        Owner.Buffs = new List<GateTimerObject>();
                        Owner.Upgrades = new List<WeaponTreeLevelUp>();
                        Owner.Perks = new List<SkillTreesLevelUpObject>();
                        Owner.Achievements = new List<AchievementLevelUp>();
                        Owner.ChestProgressesProperty = new List<ChestLevelUpObject>();
                        Owner.Boosts = new List<AmuletLevelUp>();
                        Owner.Quests = new List<RunaLevelUpObject>();
                        Owner.Trophies = new List<MultiMissionLevelUp>();
                        Owner.BonusProgressesProperty = new List<SingleMissionLevelUp>();

                        // The catalog is read throughout step 1 and is the backing config for the
                        // three counters made at the end of this step.
                        Owner.SetCatalog(new LevelUpConfig(Owner.StorageManager, GameAsset));
                        Owner.Timer = new EventSettingTimerObject(Owner.StorageManager, GameAsset.eventSetting);
                        Owner.RerollTimerProperty = new ItemAdsTimerObject(Owner.StorageManager, GameAsset.eventSetting);
                        Owner.Rank = new CardShopTimer(Owner.StorageManager, GameAsset.eventSetting);
                        Owner.Progression = new UnitLevelUp(Owner.StorageManager, GameAsset);
                        // The first-offer wait comes from eventSetting.firstOfferWaitTimer and is
                        // fixed here when the object is built.
                        Owner.SetLevelUpSource(new TimedLevelUp(Owner.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.firstOfferWaitTimer.GetWaitDuration()));
                        #endregion

                        #region Achievements
                        foreach (var baseAchiv in GameAsset.achivs)
                        {
                            Owner.Achievements.Add(new AchievementLevelUp(Owner.StorageManager, baseAchiv));
                        }

                        foreach (var baseAchiv in GameAsset.socialAchives)
                        {
                            Owner.Trophies.Add(new MultiMissionLevelUp(Owner.StorageManager, baseAchiv));
                        }

                        foreach (var baseAchiv in GameAsset.socialLeaderboard)
                        {
                            Owner.BonusProgressesProperty.Add(new SingleMissionLevelUp(Owner.StorageManager, baseAchiv));
                        }
                        #endregion

                        foreach (var baseRuna in GameAsset.runas)
                        {
                            Owner.Quests.Add(new RunaLevelUpObject(Owner.StorageManager, baseRuna));
                        }

                        #region Amulets
                        foreach (var baseAmulet in GameAsset.amulets)
                        {
                            // Every amulet gets the same duration, taken from
                            // eventSetting.amuletTimer rather than from the amulet asset.
                            Owner.Boosts.Add(new AmuletLevelUp(Owner.StorageManager, baseAmulet, GameAsset.eventSetting.amuletTimer.GetDuration()));
                        }
                        #endregion

                        #region LEVELS & MISSIONS
                        // Reset once, not per world, so the level chain runs across worlds. With
                        // world A holding levels a1 and a2 and world B holding b1, B's world
                        // condition and b1's level condition both receive a2. The first world's
                        // condition receives null.
                        PreviousLevel = null;
                        foreach (WorldAsset baseWorld in GameAsset.worlds)
                        {
                            // A world depends on the last main level built before it.
                            ObjectGroupCondition worldCondition = new ObjectGroupCondition(PreviousLevel);
                            WorldLevelUp world = new WorldLevelUp(Owner.StorageManager, baseWorld, worldCondition);

                            #region MISSIONS
                            foreach (var baseMission in baseWorld.missions)
                            {
                                // Missions receive the world object before that world is added to
                                // the worlds list at the end of this iteration.
                                MissionLevelUp mission = new MissionLevelUp(Owner.StorageManager, baseMission, world);
                                Owner.Missions.Add(mission);
                            }
                            #endregion

                            #region LEVELS
                            foreach (var baseLevel in baseWorld.levels)
                            {
                                // Each main level depends on the level before it and on its world.
                                LevelUpCondition levelCondition = new LevelUpCondition(PreviousLevel, world);
                                // Main levels pass false as the last argument; only gate levels
                                // after the first pass true.
                                StarLevelUp level = new StarLevelUp(Owner.StorageManager, baseLevel, levelCondition, world, false);
                                PreviousLevel = level;
                                Owner.LevelProgresses.Add(level);

                                #region GATES
                                foreach (GateAsset gateBase in baseLevel.gates)
                                {
                                    // A gate hangs off the main level it belongs to and is
                                    // unlocked by that level.
                                    ObjectGroupCondition gateCondition = new ObjectGroupCondition(level);
                                    GateTimerObject gateData = new GateTimerObject(Owner.StorageManager, gateBase, gateCondition, gateBase.timer.GetTimeSpan());
                                    Owner.Buffs.Add(gateData);

                                    // Creating gate for initial level
                                    ObjectGroupCondition firstGateLevelCondition = new ObjectGroupCondition(gateData);
                                    // Reads levels[0] without a count check, so each gate must
                                    // have at least one level or indexing throws.
                                    StarLevelUp firstGateLevel = new StarLevelUp(Owner.StorageManager, gateBase.levels[0], firstGateLevelCondition, world, false);
                                    Owner.LevelProgresses.Add(firstGateLevel);
                                    StarLevelUp previousGateLevel = firstGateLevel;
                                    // Chains the gate's remaining levels. For a gate with three
                                    // levels, g0 depends on the gate, g1 on g0 and g2 on g1.
                                    // PreviousLevel is not updated here, so the main chain skips
                                    // over gate levels.
                                    for (int i = 1; i < gateBase.levels.Count; i++)
                                    {
                                        // Creating rest
                                        ObjectGroupCondition anotherGateLevelCondition = new ObjectGroupCondition(previousGateLevel);
                                        StarLevelUp anotherGateLevel = new StarLevelUp(Owner.StorageManager, gateBase.levels[i], anotherGateLevelCondition, world, true);
                                        Owner.LevelProgresses.Add(anotherGateLevel);
                                        previousGateLevel = anotherGateLevel;
                                    }
                                }
                                #endregion
                            }
                            #endregion

                            // The world is added only after its missions, levels and gates are
                            // built.
                            Owner.GetWorlds().Add(world);
                        }

                        #region TUTORIAL
                        // The tutorial's condition wraps a plain LevelUpObject of the tutorial
                        // asset, not a storage-backed object.
                        ObjectGroupCondition tutorialCondition = new ObjectGroupCondition(new LevelUpObject(GameAsset.tutorial));
                        // Attached to the first world, so at least one world asset is required or
                        // indexing throws.
                        Owner.LevelProgresses.Add(new StarLevelUp(Owner.StorageManager, GameAsset.tutorial, tutorialCondition, Owner.GetWorlds()[0], false));
                        #endregion
                        #endregion

                        #region CREATE CHESTS
                        foreach (ChestAsset chestAsset in GameAsset.chests)
                        {
                            ChestLevelUpObject chest = new ChestLevelUpObject(Owner.StorageManager, chestAsset);
                            Owner.ChestProgressesProperty.Add(chest);
                        }
                        #endregion

                        #region CREATE HEROES
                        foreach (HeroesAsset heroAsset in GameAsset.heroes)
                        {
                            // Each hero is added to Perks2, and its base, middle and ultra skill
                            // trees are added, in that order, to the single Perks list.
                            WeaponTreeSkillUpgrade hero = new WeaponTreeSkillUpgrade(Owner.StorageManager, heroAsset);
                            Owner.Perks2.Add(hero);

                            // Creating base heroes skill trees
                            foreach (SkillTreesAsset skillTreeBase in heroAsset.base_skillTrees)
                            {
                                SkillTreesLevelUpObject skillTree = new SkillTreesLevelUpObject(Owner.StorageManager, skillTreeBase);
                                Owner.Perks.Add(skillTree);
                            }

                            // Creating middle heroes skill tree
                            foreach (SkillTreesAsset skillTreeMiddle in heroAsset.middle_skillTrees)
                            {
                                SkillTreesLevelUpObject skillTree = new SkillTreesLevelUpObject(Owner.StorageManager, skillTreeMiddle);
                                Owner.Perks.Add(skillTree);
                            }

                            // Creating ultra heroes skill tree
                            foreach (SkillTreesAsset skillTreeUltra in heroAsset.ultra_skillTrees)
                            {
                                SkillTreesLevelUpObject skillTree = new SkillTreesLevelUpObject(Owner.StorageManager, skillTreeUltra);
                                Owner.Perks.Add(skillTree);
                            }
                        }
                        // The tutorial hero is appended after all regular heroes, so it is the
                        // last entry in Perks2.
                        WeaponTreeSkillUpgrade tutorialHero = new WeaponTreeSkillUpgrade(Owner.StorageManager, GameAsset.tutorial_hero);
                        Owner.Perks2.Add(tutorialHero);
                        #endregion

                        #region CREATE WEAPONS
                        foreach (WeaponTreeAsset weaponTreeAsset in GameAsset.weaponTree)
                        {
                            WeaponTreeLevelUp data = new WeaponTreeLevelUp(Owner.StorageManager, weaponTreeAsset);
                            Owner.Upgrades.Add(data);

                            // Each weapon-tree field may be null and is then skipped. Broken,
                            // started and regular weapons go to Weapons, while started shields and
                            // shields go to WeaponCatalog, in the order the fields are checked for
                            // each tree.
                            if (weaponTreeAsset.brokenWeapon != null)
                            {
                                foreach (WeaponAsset weaponAsset in weaponTreeAsset.brokenWeapon)
                                {
                                    WeaponLevelUp weapon = new WeaponLevelUp(Owner.StorageManager, weaponAsset);
                                    Owner.Weapons.Add(weapon);
                                }
                            }

                            if (weaponTreeAsset.startedWeapon != null)
                            {
                                foreach (WeaponAsset weaponAsset in weaponTreeAsset.startedWeapon)
                                {
                                    WeaponLevelUp weapon = new WeaponLevelUp(Owner.StorageManager, weaponAsset);
                                    Owner.Weapons.Add(weapon);
                                }
                            }

                            if (weaponTreeAsset.startedShields != null)
                            {
                                foreach (WeaponAsset weaponAsset in weaponTreeAsset.startedShields)
                                {
                                    WeaponLevelUp shield = new WeaponLevelUp(Owner.StorageManager, weaponAsset);
                                    Owner.WeaponCatalog.Add(shield);
                                }
                            }

                            if (weaponTreeAsset.weapons != null)
                            {
                                foreach (WeaponAsset weaponAsset in weaponTreeAsset.weapons)
                                {
                                    WeaponLevelUp weapon = new WeaponLevelUp(Owner.StorageManager, weaponAsset);
                                    Owner.Weapons.Add(weapon);
                                }
                            }

                            if (weaponTreeAsset.shields != null)
                            {
                                foreach (WeaponAsset weaponAsset in weaponTreeAsset.shields)
                                {
                                    WeaponLevelUp shield = new WeaponLevelUp(Owner.StorageManager, weaponAsset);
                                    Owner.WeaponCatalog.Add(shield);
                                }
                            }
                        }
                        #endregion

                        #region CREATE ITEMS
                        foreach (ItemAsset itemAsset in GameAsset.items)
                        {
                            ItemLevelUp item = new ItemLevelUp(Owner.StorageManager, itemAsset);
                            // List order follows GameAsset.items, and step 2 grants to index 1, so
                            // the second item asset is the one that receives that grant.
                            Owner.GetItemProgresses().Add(item);
                        }
                        #endregion

                        #region CREATE TALENTS
                        foreach (TalentAsset talentAsset in GameAsset.talents)
                        {
                            TalentEntry talent = new TalentEntry(Owner.StorageManager, talentAsset);
                            Owner.Talents.Add(talent);
                        }
                        #endregion

                        #region CREATE MANAGERS
                        // Timer durations come from eventSetting values that are read once, at
                        // construction.
                        Owner.Profile = new WaveProgressTimerObject(Owner.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.avalibleTimer.GetAvailableDuration());
                        Owner.Gems = new AssetTimerLevelUp(Owner.StorageManager, GameAsset.eventSetting,
                            GameAsset.eventSetting.timeToSpawnKey.GetTimeSpan());

                        // Reads stored progress, so this must run after all worlds are added.
                        LastAvailableWorld = Owner.GetLastAvalibleWorld();
                        // The stored asset must be a WorldAsset. Otherwise the as cast yields null
                        // and the next line throws when it reads chestTimerToOpen.
                        LastAvailableWorldAsset = LastAvailableWorld.GetStoredText() as WorldAsset;

                        // The chest open duration is taken from the last available world, not from
                        // eventSetting.
                        Owner.SetChestTimer(new ChestTimerObject(Owner.StorageManager, GameAsset.eventSetting, LastAvailableWorldAsset.chestTimerToOpen.GetOpenDuration()));
                        #endregion

                        #region ROTATION
                        // All three counters use the catalog as their backing config, so they must
                        // follow SetCatalog; each one is keyed by a different owner-supplied key.
                        Owner.talentPoints = new LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetProtectedKey());
                        Owner.availablePoints = new LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetProtectedText());
                        Owner.amuletTable = new LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetDecryptedText());
                        #endregion

                        // Yields null and moves on to the timer reconciliation on the next call.
                        Current5 = null;
                        State = 1;
                        return true;

                    case 1:
                        #region UPDATE KEYS RELATED
                        // These checks are independent, so ReloadAsset can run twice in one pass
                        // if both this condition and the one at 291 hold.
                        if (Owner.Gems.IsCompletedOrSnapshot(false) && Owner.Gems.ReadWasGet8())
                            Owner.ReloadAsset();

                        // Runs only when the catalog's reward flag is on and Relics is not active.
                        if (Owner.Catalog.IsRewardDiamondOn() && !Owner.Relics.IsActive())
                            Owner.ReloadStateIfNeeded();

                        if (Owner.Catalog.IsRewardDiamondOn() && !Owner.Gems.IsLoaded())
                            Owner.ReloadAsset();

                        // A timer that was never started is started with a zero offset.
                        if (!Owner.Timer.IsStarted())
                            Owner.StartTimer(TimeSpan.Zero);

                        if (!Owner.RerollTimerProperty.IsRunning())
                            Owner.CommitLevelState();

                        if (Owner.Catalog.GetNewFlag())
                        {
                            // Short-circuit: CheckCompletedState is called only when the
                            // open-chest timer is running, and world progress applies when the
                            // timer is idle or has completed.
                            if (!Owner.GetOpenChestTimer().IsRunning() || Owner.GetOpenChestTimer().CheckCompletedState(true))
                                Owner.ApplyWorldProgress();
                        }

                        // The rank timer is restarted first, so the completion check below always
                        // sees a running timer.
                        if (!Owner.Rank.IsRunning())
                            Owner.Rank.Restart();

                        if (Owner.Rank.IsCompletedOrSnapshot(true))
                            Owner.ApplyRank();
                        #endregion

                        // Mission slots are filled after the timers are reconciled, and preview
                        // mode is then cleared.
                        Owner.FillMissionSlots();
                        Owner.IsPreviewing = false;

                        Current5 = null;
                        // Yields once more before the first-run grants.
                        State = 2;
                        return true;

                    case 2:
                        // A one-time grant: NoFirstFlag is set and the storage is flushed right
                        // away, so later runs against the same stored state skip this block.
                        if (!Owner.Catalog.GetNoFirstFlag())
                        {
                            // Needs at least two items in the list, since it indexes position 1.
                            Owner.GetItemProgresses()[1].AddFifth(1);
                            Owner.Catalog.NoFirstFlag = true;
                            GuiMessenger.LogEvent("Bow_combo_1", string.Empty);
                            Owner.StorageManager.FlushDirtyValuesForEach();
                        }

                        // When the level-0 trigger fires, the first tutorial item's keys are reset
                        // to 0, both by id and by name.
                        if (PlayerStateChecks.IsTriggered(GameAsset.level0Trigger))
                        {
                            Owner.Catalog.SetItemKeyBase(GameAsset.tutorialItems[0].GetId(), 0);
                            Owner.Catalog.SetItemKey(GameAsset.tutorialItems[0].GetName(), 0);
                        }

                        // OnComplete runs before the method returns false, and State stays -1, so
                        // any further call does nothing.
                        OnComplete.Invoke();
                        State = -1;
                        break;
                }

                return false;
            }
        }
    }
}
