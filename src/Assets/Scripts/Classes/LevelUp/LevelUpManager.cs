/*
 * Builds the level-up state from a LevelUpConfig asset as a coroutine that spreads the work over
 * three frames. The first frame creates a StorageManager and passes it to every progress, timer
 * and counter object, building worlds, levels, gates, heroes, weapons and items in asset order.
 * The second frame restarts or applies timers that are idle or finished and fills mission slots.
 * The third frame applies one-time first-run and tutorial grants, and then the completion callback
 * runs.
 */
using System.Collections;
using System.Collections.Generic;
using Telravo;
using Telravo.Serialized;
using UnityEngine;
using UnityEngine.Events;
using System;
using Defense.Core.Assets;
using Telravo.LevelUp;
using Telravo.Soomla;
using Defense.GUI;

namespace Defense.LevelUp
{
    public partial class LevelUpManager : Singleton<LevelUpManager>
    {
        /// <summary>
        /// Runs as a coroutine, so it must be started through Unity's coroutine runner. OnComplete
        /// is only invoked after the final frame, and a null callback throws there after all state
        /// has been built.
        /// </summary>
        private IEnumerator Initialize(global::LevelUpConfig GameAsset, Action OnComplete)
        {
            GuiMessenger.SetLoadingText("loading@resources", string.Empty);
            // Every object created below takes this StorageManager, so it has to exist before any
            // of them are built.
            StorageManager = new StorageManager(LevelUpManager.EntryKey);

            SetTrigger(new Trigger(StorageManager));
            ContentTrackerProperty = new LevelUpPanel(StorageManager, GameAsset);
            LevelUpEventManager.PrimaryHandlers.AddListener(OnLevelUpObjectChanged);
            LevelUpEventManager.SecondaryHandlers.AddListener(OnLevelUpObjectGranted);
            LevelUpEventManager.TertiaryHandlers.AddListener(OnLevelUpObjectRewarded);
            LevelUpEventManager.QuaternaryHandlers.AddListener(HandleGemEarned);
            LevelUpEventManager.QuinaryHandlers.AddListener(ShowContent);
            LevelUpEventManager.SenaryHandlers.AddListener(ShowLevelUpCard);
            // Each collection is replaced with a fresh list, so anything held from an earlier
            // build is dropped rather than merged.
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
            Catalog = new LevelUpConfig(StorageManager, GameAsset);
            Timer = new EventSettingTimerObject(StorageManager, GameAsset.eventSetting);
            RerollTimerProperty = new ItemAdsTimerObject(StorageManager, GameAsset.eventSetting);
            Rank = new CardShopTimer(StorageManager, GameAsset.eventSetting);
            Progression = new UnitLevelUp(StorageManager, GameAsset);
            // Unlike the other timers here, this one gets an explicit wait time, taken from the
            // first-offer timer in the event settings.
            Tier = new TimedLevelUp(StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.firstOfferWaitTimer.GetWaitTime());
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
                AmuletLevelUp AmuletEntry = new AmuletLevelUp(StorageManager, CurrentAmulet, GameAsset.eventSetting.amuletTimer.GetDuration());
                Boosts.Add(AmuletEntry);
            }
            // PreviousLevel links levels across world boundaries and only ever holds main-path
            // levels, never gate levels. For worlds A (a1, a2) and B (b1): A's link and a1 get
            // null, a2 gets a1, and both B's link and b1 get a2.
            StarLevelUp PreviousLevel = null;
            foreach (var CurrentWorld in GameAsset.worlds)
            {
                // A world's unlock condition depends on the last main level of the preceding
                // world, or on null for the first world.
                ObjectGroupCondition WorldLink = new ObjectGroupCondition(PreviousLevel);
                WorldLevelUp WorldEntry = new WorldLevelUp(StorageManager, CurrentWorld, WorldLink);
                foreach (var CurrentMission in CurrentWorld.missions)
                {
                    MissionLevelUp MissionEntry = new MissionLevelUp(StorageManager, CurrentMission, WorldEntry);
                    Missions.Add(MissionEntry);
                }
                foreach (var CurrentLevel in CurrentWorld.levels)
                {
                    // Each level's condition combines the preceding main level with its own world.
                    LevelUpCondition LevelCondition = new LevelUpCondition(PreviousLevel, WorldEntry);
                    StarLevelUp LevelEntry = new StarLevelUp(StorageManager, CurrentLevel, LevelCondition, WorldEntry, false);
                    PreviousLevel = LevelEntry;
                    LevelProgresses.Add(LevelEntry);
                    foreach (var CurrentGate in CurrentLevel.gates)
                    {
                        // A gate is tied to the level it hangs off, and the gate's first level is
                        // tied to the gate itself, so gate content opens only through that gate.
                        ObjectGroupCondition GateLink = new ObjectGroupCondition(LevelEntry);
                        GateTimerObject GateEntry = new GateTimerObject(StorageManager, CurrentGate, GateLink, CurrentGate.timer.GetInterval());
                        Buffs.Add(GateEntry);
                        ObjectGroupCondition GateLevelTrigger = new ObjectGroupCondition(GateEntry);
                        // Index 0 is read without a check, so every gate needs at least one level
                        // or this throws.
                        StarLevelUp GateLevelEntry = new StarLevelUp(StorageManager, CurrentGate.levels[0], GateLevelTrigger, WorldEntry, false);
                        LevelProgresses.Add(GateLevelEntry);
                        StarLevelUp PreviousGateLevel = GateLevelEntry;
                        // Later gate levels chain one after another and are the only entries built
                        // with the final flag set to true.
                        for (int LevelIndex = 1; LevelIndex < CurrentGate.levels.Count; LevelIndex++)
                        {
                            ObjectGroupCondition ChainLink = new ObjectGroupCondition(PreviousGateLevel);
                            StarLevelUp NextGateLevelEntry = new StarLevelUp(StorageManager, CurrentGate.levels[LevelIndex], ChainLink, WorldEntry, true);
                            LevelProgresses.Add(NextGateLevelEntry);
                            PreviousGateLevel = NextGateLevelEntry;
                        }
                    }
                }
                // A world is added only after all its missions, levels and gates are built, so
                // list order follows the asset.
                Skills.Add(WorldEntry);
            }
            ObjectGroupCondition TutorialLink = new ObjectGroupCondition(new LevelUpObject(GameAsset.tutorial));
            // The tutorial level is attached to the first entry of GetWorlds(), so the asset needs
            // at least one world.
            LevelProgresses.Add(new StarLevelUp(StorageManager, GameAsset.tutorial, TutorialLink, GetWorlds()[0], false));
            foreach (var CurrentChest in GameAsset.chests)
            {
                ChestLevelUpObject ChestEntry = new ChestLevelUpObject(StorageManager, CurrentChest);
                ChestProgressesProperty.Add(ChestEntry);
            }
            foreach (var CurrentHero in GameAsset.heroes)
            {
                WeaponTreeSkillUpgrade HeroEntry = new WeaponTreeSkillUpgrade(StorageManager, CurrentHero);
                Perks2.Add(HeroEntry);
                // Skill trees go into one shared list in base, middle, then ultra order per hero,
                // with no tier marker kept.
                foreach (var CurrentBaseSkillTree in CurrentHero.base_skillTrees)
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
            // The tutorial hero is appended after all regular heroes.
            WeaponTreeSkillUpgrade TutorialHeroEntry = new WeaponTreeSkillUpgrade(StorageManager, GameAsset.tutorial_hero);
            Perks2.Add(TutorialHeroEntry);
            foreach (var CurrentWeaponTree in GameAsset.weaponTree)
            {
                WeaponTreeLevelUp WeaponTreeEntry = new WeaponTreeLevelUp(StorageManager, CurrentWeaponTree);
                Upgrades.Add(WeaponTreeEntry);
                // Each weapon-tree sub-collection may be null and is skipped when it is. Broken,
                // started and regular weapons go to Weapons, while started shields and shields go
                // to WeaponCatalog.
                if (CurrentWeaponTree.brokenWeapon != null)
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
            foreach (var CurrentItem2 in GameAsset.items)
            {
                ItemLevelUp ItemEntry = new ItemLevelUp(StorageManager, CurrentItem2);
                GetItemProgresses().Add(ItemEntry);
            }
            foreach (var CurrentTalent in GameAsset.talents)
            {
                TalentEntry TalentEntry = new TalentEntry(StorageManager, CurrentTalent);
                Talents.Add(TalentEntry);
            }
            Profile = new WaveProgressTimerObject(StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.avalibleTimer.GetPeriod());
            Gems = new AssetTimerLevelUp(StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.timeToSpawnKey.GetSpawnDelay());
            // The last available world is read only after all worlds and levels exist, because its
            // chest open delay sets the chest timer.
            LevelUpObject LastAvailableWorld = GetLastAvalibleWorld();
            // The cast assumes the world's value is a WorldAsset. A null result would throw on the
            // next line.
            WorldAsset LastAvailableWorldAsset = LastAvailableWorld.GetValueText() as WorldAsset;
            SetChestTimer(new ChestTimerObject(StorageManager, GameAsset.eventSetting, LastAvailableWorldAsset.chestTimerToOpen.GetOpenDelay()));
            // The three counters share the Catalog and differ only by the key each getter returns.
            talentPoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetProtectedKey());
            availablePoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetEncryptedKeyLiteral());
            amuletTable = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetDecryptedText());
            // Yields one frame before the state checks that rely on the objects just built.
            yield return null;

            // The asset timer is reloaded when it has completed with its flag read, or, further
            // down, when the diamond reward is on but that timer has stopped. Both checks can fire
            // in the same pass.
            if (Gems.IsCompleted(false) && Gems.ReadWasGet6())
            {
                ReloadAsset();
            }
            if (Catalog.IsRewardDiamondUnlocked() && !Relics.IsRunning())
            {
                ReloadStateIfNeeded();
            }
            if (Catalog.IsRewardDiamondOn() && !Gems.IsRunning())
            {
                ReloadAsset();
            }
            // An idle event timer is started with zero delay, which makes it immediately due.
            if (!Timer.IsRunning())
            {
                StartTimer(TimeSpan.Zero);
            }
            if (!RerollTimerProperty.IsRunning())
            {
                CommitLevelState();
            }
            // World progress is applied only when the catalog value is set and the world timer is
            // either idle or already completed.
            if (Catalog.GetCurrentValue())
            {
                if (!GetWorldProgressObject().IsRunning() || GetWorldProgressObject().CheckCompletedState(true))
                {
                    ApplyWorldProgress();
                }
            }
            // The rank timer is restarted when idle and is then checked for completion, so a rank
            // that has just finished is applied in this same frame.
            if (!Rank.IsRunning())
            {
                Rank.Restart();
            }
            if (Rank.CheckCompletedState(true))
            {
                ApplyRank();
            }
            // Mission slots are filled after every timer above has been settled, and only then is
            // preview mode cleared.
            FillMissionSlots();
            IsPreviewing = false;
            yield return null;

            // First-run grant: one unit goes to the item at index 1, which requires at least two
            // items. The flag is set and an unlock message is sent, and storage is flushed right
            // away so the grant is not repeated on the next launch.
            if (!Catalog.GetNoFirstFlag())
            {
                GetItemProgresses()[1].AddThird(1);
                Catalog.SetNoFirstBase(true);
                GuiMessenger.SendEvent("Unlock", string.Empty);
                StorageManager.FlushDirtyValues();
            }
            // When the level-0 trigger has fired, the first tutorial item is recorded under both
            // its name and its id with the value 1.
            if (PlayerStateChecks.IsTriggered(GameAsset.level0Trigger))
            {
                Catalog.SetItemKeyBase(GameAsset.tutorialItems[0].GetName(), 1);
                Catalog.SetItemKey(GameAsset.tutorialItems[0].GetId(), 1);
            }
            OnComplete.Invoke();
        }
    }
}
