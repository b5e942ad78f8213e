/*
 * Builds the whole level-up model for the owning manager in three resumable steps, run one per
 * call to MoveNext15 and tracked by State. Step 0 creates the shared StorageManager, registers the
 * event handlers and fills every progress list from GameAsset, chaining worlds, levels and gates
 * through unlock conditions. Step 1 checks the restored timers and progress and starts or applies
 * whatever is due. Step 2 runs first-launch setup and the tutorial item assignment, then invokes
 * OnComplete. Every object built here takes Owner.StorageManager, so it must exist before anything
 * else is constructed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Defense.Core.Assets;
using Defense.GUI;
using Telravo.LevelUp;
using Telravo.Soomla;
using UnityEngine;

namespace Defense.LevelUp
{
    public partial class LevelUpManager : Telravo.Singleton<LevelUpManager>
    {
        private sealed partial class LevelUpInitializer : IDisposable, IEnumerator, IEnumerator<object>
        {
            /// <summary>
            /// Runs exactly one step per call. It returns true after steps 0 and 1 so the caller
            /// can resume it later, and false after step 2 or for any other State value.
            /// </summary>
            public bool MoveNext15()
            {
                // Copying State and setting it to -1 before the switch means that if a step
                // throws, State stays -1. A later call then falls through to return false instead
                // of running a half-finished step again.
                int state = State;
                State = -1;
                switch (state)
                {
                    case 0:
                        GuiMessenger.Send("pause", string.Empty);
                        // The storage manager comes first because the trigger, the panel, the
                        // catalog, every timer and every progress object below are built on it.
                        Owner.SetStorageManager(new StorageManager(LevelUpManager.EntryKey));
                        Owner.SetTrigger(new Trigger(Owner.StorageManager));
                        Owner.ContentTrackerProperty = new LevelUpPanel(Owner.StorageManager, GameAsset);
                        // Each of the six handler events forwards the affected LevelUpObject to a
                        // different Owner method: unlocked, granted, rewarded, gem earned, show
                        // content and show card.
                        LevelUpEventManager.PrimaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(Owner.OnLevelUpObjectUnlocked));
                        LevelUpEventManager.SecondaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(Owner.OnLevelUpObjectGranted));
                        LevelUpEventManager.TertiaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(Owner.OnLevelUpObjectRewarded));
                        LevelUpEventManager.QuaternaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(Owner.HandleGemEarned));
                        LevelUpEventManager.QuinaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(Owner.ShowContent));
                        LevelUpEventManager.SenaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(Owner.ShowLevelUpCard));
                        // Every collection is replaced with a new empty list, so earlier contents
                        // are dropped before refilling. Weapons is the only one set through a
                        // setter method; the rest are assigned directly.
                        Owner.LevelProgresses = new List<StarLevelUp>();
                        Owner.Skills = new List<WorldLevelUp>();
                        Owner.Perks2 = new List<WeaponTreeSkillUpgrade>();
                        Owner.Talents = new List<TalentEntry>();
                        Owner.Missions = new List<MissionLevelUp>();
                        Owner.Upgrades2 = new List<ItemLevelUp>();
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
                        // Catalog must be built before the three counters at the end of this step,
                        // and before the checks in steps 1 and 2, all of which read it.
                        Owner.Catalog = new LevelUpConfig(Owner.StorageManager, GameAsset);
                        Owner.Timer = new EventSettingTimerObject(Owner.StorageManager, GameAsset.eventSetting);
                        Owner.RerollTimerProperty = new ItemAdsTimerObject(Owner.StorageManager, GameAsset.eventSetting);
                        Owner.Rank = new CardShopTimer(Owner.StorageManager, GameAsset.eventSetting);
                        Owner.Progression = new UnitLevelUp(Owner.StorageManager, GameAsset);
                        // Tier waits for the first-offer delay, converted to a TimeSpan from the
                        // event settings.
                        Owner.Tier = new TimedLevelUp(Owner.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.firstOfferWaitTimer.ToTimeSpan());
                        // Each list is filled in the order of its asset array, with one progress
                        // object per asset.
                        foreach (AchivAsset achiv in GameAsset.achivs)
                        {
                            AchievementLevelUp item = new AchievementLevelUp(Owner.StorageManager, achiv);
                            Owner.Achievements.Add(item);
                        }
                        // socialAchives fill Trophies and socialLeaderboard fills
                        // BonusProgressesProperty, even though both arrays hold SocialAchivAsset.
                        foreach (SocialAchivAsset achiv in GameAsset.socialAchives)
                        {
                            MultiMissionLevelUp item = new MultiMissionLevelUp(Owner.StorageManager, achiv);
                            Owner.Trophies.Add(item);
                        }
                        foreach (SocialAchivAsset socialLeaderboard in GameAsset.socialLeaderboard)
                        {
                            SingleMissionLevelUp item = new SingleMissionLevelUp(Owner.StorageManager, socialLeaderboard);
                            Owner.BonusProgressesProperty.Add(item);
                        }
                        foreach (RunaAsset runaAsset in GameAsset.runas)
                        {
                            RunaLevelUpObject item = new RunaLevelUpObject(Owner.StorageManager, runaAsset);
                            Owner.Quests.Add(item);
                        }
                        foreach (AmuletAsset amulet in GameAsset.amulets)
                        {
                            // Every amulet gets the same duration, taken from the shared
                            // amuletTimer setting.
                            AmuletLevelUp item = new AmuletLevelUp(Owner.StorageManager, amulet, GameAsset.eventSetting.amuletTimer.GetDuration());
                            Owner.Boosts.Add(item);
                        }
                        // prevLevel carries the last main level across world boundaries. It is
                        // null for the first world, so the first world's group condition and its
                        // first level condition have no previous level.
                        StarLevelUp prevLevel = null;
                        foreach (WorldAsset worldAsset in GameAsset.worlds)
                        {
                            // A world is gated on the last main level of the world before it. For
                            // example, if world A has levels L1 and L2, world B gets
                            // ObjectGroupCondition(L2).
                            ObjectGroupCondition worldLink = new ObjectGroupCondition(prevLevel);
                            WorldLevelUp world = new WorldLevelUp(Owner.StorageManager, worldAsset, worldLink);
                            foreach (MissionAsset mission in worldAsset.missions)
                            {
                                // Missions are created before the world's levels and link only to
                                // their world, not to any level.
                                MissionLevelUp item = new MissionLevelUp(Owner.StorageManager, mission, world);
                                Owner.Missions.Add(item);
                            }
                            foreach (LevelAsset level in worldAsset.levels)
                            {
                                // Each main level depends on the previous main level and on its
                                // world. Only main levels are stored in prevLevel, so gate levels
                                // never become part of the main chain.
                                LevelUpCondition levelCondition = new LevelUpCondition(prevLevel, world);
                                StarLevelUp item = new StarLevelUp(Owner.StorageManager, level, levelCondition, world, true);
                                prevLevel = item;
                                Owner.LevelProgresses.Add(item);
                                // Each gate forms a side chain. The gate timer unlocks from its
                                // owning level, the first gate level unlocks from the timer, and
                                // each later gate level unlocks from the one before it. A gate
                                // with three levels gives G0 after the timer, G1 after G0 and G2
                                // after G1.
                                foreach (GateAsset gate in level.gates)
                                {
                                    ObjectGroupCondition gateLink = new ObjectGroupCondition(item);
                                    GateTimerObject item3 = new GateTimerObject(Owner.StorageManager, gate, gateLink, gate.timer.GetInterval());
                                    Owner.Buffs.Add(item3);
                                    ObjectGroupCondition gateObject = new ObjectGroupCondition(item3);
                                    // The first gate level gets true as its last argument and
                                    // later gate levels get false, as main levels do with true. An
                                    // empty gate.levels fails at index 0.
                                    StarLevelUp item2 = new StarLevelUp(Owner.StorageManager, gate.levels[0], gateObject, world, true);
                                    Owner.LevelProgresses.Add(item2);
                                    StarLevelUp levelObject;
                                    levelObject = item2;
                                    for (int i = 1; i < gate.levels.Count; i++)
                                    {
                                        ObjectGroupCondition lvlGate = new ObjectGroupCondition(levelObject);
                                        StarLevelUp item4 = new StarLevelUp(Owner.StorageManager, gate.levels[i], lvlGate, world, false);
                                        Owner.LevelProgresses.Add(item4);
                                        levelObject = item4;
                                    }
                                }
                            }
                            // A world is added to Skills only after all of its missions, levels
                            // and gates, so Skills follows the order of GameAsset.worlds.
                            Owner.Skills.Add(world);
                        }
                        // The tutorial level is added last. It is conditioned on a bare
                        // LevelUpObject wrapping the tutorial asset and attached to the first
                        // world, so at least one world must exist by this point.
                        Telravo.LevelUp.LevelUpObject levelUpObject1 = new Telravo.LevelUp.LevelUpObject(GameAsset.tutorial);
                        ObjectGroupCondition lvlObject3 = new ObjectGroupCondition(levelUpObject1);
                        Owner.LevelProgresses.Add(new StarLevelUp(Owner.StorageManager, GameAsset.tutorial, lvlObject3, Owner.GetWorlds()[0], true));
                        foreach (ChestAsset chest in GameAsset.chests)
                        {
                            ChestLevelUpObject item = new ChestLevelUpObject(Owner.StorageManager, chest);
                            Owner.ChestProgressesProperty.Add(item);
                        }
                        // Each hero adds one WeaponTreeSkillUpgrade to Perks2, then its base,
                        // middle and ultra skill trees to Perks in that order. The tutorial hero
                        // is added after all the others.
                        foreach (HeroesAsset hero in GameAsset.heroes)
                        {
                            WeaponTreeSkillUpgrade itemHero = new WeaponTreeSkillUpgrade(Owner.StorageManager, hero);
                            Owner.Perks2.Add(itemHero);
                            foreach (SkillTreesAsset skillTree in hero.base_skillTrees)
                            {
                                SkillTreesLevelUpObject skillTreeItem = new SkillTreesLevelUpObject(Owner.StorageManager, skillTree);
                                Owner.Perks.Add(skillTreeItem);
                            }
                            foreach (SkillTreesAsset skillTree in hero.middle_skillTrees)
                            {
                                SkillTreesLevelUpObject skillTreeItem = new SkillTreesLevelUpObject(Owner.StorageManager, skillTree);
                                Owner.Perks.Add(skillTreeItem);
                            }
                            foreach (SkillTreesAsset skillTree in hero.ultra_skillTrees)
                            {
                                SkillTreesLevelUpObject skillTreeItem = new SkillTreesLevelUpObject(Owner.StorageManager, skillTree);
                                Owner.Perks.Add(skillTreeItem);
                            }
                        }
                        WeaponTreeSkillUpgrade tutorialHeroItem = new WeaponTreeSkillUpgrade(Owner.StorageManager, GameAsset.tutorial_hero);
                        Owner.Perks2.Add(tutorialHeroItem);
                        // For each weapon tree, broken weapons, starting weapons and weapons go
                        // into Weapons, while starting shields and shields go into WeaponCatalog.
                        // Null arrays are skipped. Within a tree the order is broken, starting
                        // weapons, starting shields, weapons, shields.
                        foreach (WeaponTreeAsset weapon in GameAsset.weaponTree)
                        {
                            WeaponTreeLevelUp item = new WeaponTreeLevelUp(Owner.StorageManager, weapon);
                            Owner.Upgrades.Add(item);
                            if (weapon.brokenWeapon != null)
                            {
                                foreach (WeaponAsset weaponAsset in weapon.brokenWeapon)
                                {
                                    WeaponLevelUp itemWeapon2 = new WeaponLevelUp(Owner.StorageManager, weaponAsset);
                                    Owner.Weapons.Add(itemWeapon2);
                                }
                            }
                            if (weapon.startedWeapon != null)
                            {
                                foreach (WeaponAsset weaponAsset in weapon.startedWeapon)
                                {
                                    WeaponLevelUp itemWeapon2 = new WeaponLevelUp(Owner.StorageManager, weaponAsset);
                                    Owner.Weapons.Add(itemWeapon2);
                                }
                            }
                            if (weapon.startedShields != null)
                            {
                                foreach (WeaponAsset weaponAsset in weapon.startedShields)
                                {
                                    WeaponLevelUp itemWeapon2 = new WeaponLevelUp(Owner.StorageManager, weaponAsset);
                                    Owner.WeaponCatalog.Add(itemWeapon2);
                                }
                            }
                            if (weapon.weapons != null)
                            {
                                foreach (WeaponAsset weaponAsset in weapon.weapons)
                                {
                                    WeaponLevelUp itemWeapon2 = new WeaponLevelUp(Owner.StorageManager, weaponAsset);
                                    Owner.Weapons.Add(itemWeapon2);
                                }
                            }
                            if (weapon.shields != null)
                            {
                                foreach (WeaponAsset weaponAsset in weapon.shields)
                                {
                                    WeaponLevelUp itemWeapon2 = new WeaponLevelUp(Owner.StorageManager, weaponAsset);
                                    Owner.WeaponCatalog.Add(itemWeapon2);
                                }
                            }
                        }
                        foreach (ItemAsset item in GameAsset.items)
                        {
                            ItemLevelUp item3 = new ItemLevelUp(Owner.StorageManager, item);
                            Owner.Upgrades2.Add(item3);
                        }
                        foreach (TalentAsset talent in GameAsset.talents)
                        {
                            TalentEntry item4 = new TalentEntry(Owner.StorageManager, talent);
                            Owner.Talents.Add(item4);
                        }
                        // Profile uses the availability period, and Gems uses the key spawn span,
                        // both taken from the event settings.
                        Owner.Profile = new WaveProgressTimerObject(Owner.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.avalibleTimer.GetPeriod());
                        Owner.Gems = new AssetTimerLevelUp(Owner.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.timeToSpawnKey.GetSpan());
                        // The chest open time is read from the asset behind the last available
                        // world. That is why this runs only after all worlds and levels exist.
                        WorldLevelUp lastAvalibleWorld = Owner.GetLastAvalibleWorld();
                        WorldAsset lastAvalibleWorldAsset = ((Telravo.LevelUp.LevelUpObject)lastAvalibleWorld).GetValueText() as WorldAsset;
                        Owner.SetChestTimer(new ChestTimerObject(Owner.StorageManager, GameAsset.eventSetting, lastAvalibleWorldAsset.chestTimerToOpen.GetLength()));
                        // All three counters read and write through Catalog, each under the key
                        // returned by its Owner getter. This is why they are built after Catalog.
                        Owner.talentPoints = new LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetProtectedKey());
                        Owner.availablePoints = new LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetEncryptedKeyLiteral());
                        Owner.amuletTable = new LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetDecryptedText());
                        // Ends step 0 with a null Current5. The next call runs step 1 on the fully
                        // built model.
                        Current5 = null;
                        State = 1;
                        return true;
                    case 1:
                        // Gems triggers a reload when it is complete, checked with a false
                        // snapshot flag, and its ReadWasGet8 flag is also set.
                        if (Owner.Gems.IsCompletedOrSnapshot(false) && Owner.Gems.ReadWasGet8())
                        {
                            Owner.ReloadAsset();
                        }
                        // Depending on which reward-diamond flag is on, this reloads state through
                        // Relics or reloads the asset through Gems, provided the matching object's
                        // OnDatabaseLost is false.
                        if (Owner.Catalog.IsRewardDiamondUnlocked() && !Owner.Relics.OnDatabaseLost())
                        {
                            Owner.ReloadStateIfNeeded();
                        }
                        if (Owner.Catalog.IsRewardDiamondOn() && !Owner.Gems.OnDatabaseLost())
                        {
                            Owner.ReloadAsset();
                        }
                        // If the main timer is not running, it is restarted immediately with a
                        // zero delay.
                        if (!Owner.Timer.IsRunning())
                        {
                            Owner.StartTimer(TimeSpan.Zero);
                        }
                        if (!Owner.RerollTimerProperty.OnDatabaseLost())
                        {
                            Owner.CommitLevelState();
                        }
                        // World progress is applied only when the catalog's current value is true
                        // and either the current timer has stopped or the Profile timer is
                        // complete.
                        if (Owner.Catalog.GetCurrentValue() &&
                            (!((LevelUpTimerObject)Owner.GetCurrentTimer()).IsRunning() || Owner.Profile.IsCompletedSnapshot(false)))
                        {
                            Owner.ApplyWorldProgress();
                        }
                        // Rank is refilled first, so the completion check on the next line sees
                        // the refilled state.
                        if (!Owner.Rank.IsFilled())
                            Owner.Rank.Refill();
                        if (Owner.Rank.IsCompletedOrSnapshot(true))
                            Owner.ApplyRank();
                        // Mission slots are filled after the timer and rank updates. Only then is
                        // preview mode cleared.
                        Owner.FillMissionSlots();
                        Owner.IsPreviewing = false;
                        Current5 = null;
                        State = 2;
                        return true;
                    case 2:
                        // This first-launch block runs only while NoFirstFlag is false. It gives
                        // the second item progress an AddSixth(0) call, so at least two item
                        // progresses must exist. It then sets the flag, tells the GUI to refresh
                        // the weapon tree and flushes storage, so the flag is saved and the block
                        // runs once.
                        if (!Owner.Catalog.NoFirstFlag)
                        {
                            Owner.GetItemProgresses()[1].AddSixth(0);
                            Owner.Catalog.NoFirstFlag = true;
                            GuiMessenger.Broadcast("UpdateWeaponTree", string.Empty);
                            Owner.StorageManager.FlushDirtyValuesIterator();
                        }
                        // When the level-0 trigger has fired, the first two tutorial items are
                        // assigned to item slots 0 and 1. This requires at least two tutorial
                        // items.
                        if (PlayerStateChecks.IsTriggered(GameAsset.level0Trigger))
                        {
                            Owner.Catalog.SetItemKeyBase(GameAsset.tutorialItems[0].GetItemKey(), 0);
                            Owner.Catalog.SetItemKeyBase(GameAsset.tutorialItems[1].GetItemKey(), 1);
                        }
                        // OnComplete fires only after all three steps have run. State is then set
                        // to -1, so any further call returns false.
                        OnComplete.Invoke();
                        State = -1;
                        break;
                }
                return false;
            }
        }
    }
}
