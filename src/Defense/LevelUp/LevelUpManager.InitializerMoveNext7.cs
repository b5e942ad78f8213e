/*
 * Builds the LevelUpManager's whole progress model from the game asset as a three-step enumerator,
 * one step per call to MoveNext7, yielding null between steps. The first step creates the storage
 * manager and every object that reads from it, registers six event listeners, and fills the
 * owner's lists from the asset's collections, chaining worlds, levels and gates together through
 * unlock conditions. The second step checks the saved timers and starts or reloads whichever ones
 * the checks select. The third step grants the first-run item, sets the tutorial item keys and
 * calls OnComplete. Whatever drives the enumerator must keep calling MoveNext7 until it returns
 * false, or the later steps never run.
 */
namespace Defense.LevelUp {
    using Defense.Core.Assets;
    using Defense.GUI;
    using Telravo.LevelUp;
    using Telravo.Serialized;
    using Telravo.Soomla;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine.Events;

    public partial class LevelUpManager : Telravo.Singleton<LevelUpManager> {

        private sealed partial class LevelUpInitializer : IDisposable, IEnumerator, IEnumerator<object> {

            /// <summary>
            /// Resumes the initializer at the step stored in State and returns true while a later
            /// step remains, so the first two calls return true and the third returns false. The
            /// first call builds the lists, the second checks timers and the third finishes setup.
            /// </summary>
            public bool MoveNext7() {
                // Casting to uint turns the finished value -1 into 4294967295, which matches no
                // case, so any call after the last step falls through to return false.
                var state = (uint)this.State;
                // State is set to -1 before any work runs, so if a step throws, later calls return
                // false instead of repeating that step.
                this.State = -1;
                switch (state) {
                    case 0:
                        GUI.GuiMessenger.KCHPBEPKCEO("Onehand_combo_1", string.Empty);
                        // Every constructor below is passed Owner.StorageManager, so this call has
                        // to come before all of them.
                        this.Owner.KHDDHLMCAOK(new StorageManager(LevelUpManager.EntryKey));
                        this.Owner.IHJKCLJPEJF(new Trigger(this.Owner.StorageManager));
                        this.Owner.ContentTrackerProperty = new LevelUpPanel(this.Owner.StorageManager, this.GameAsset);
                        // The six listeners are added before any level-up object is built. Each
                        // one routes LevelUpObject events to a different handler on the owner.
                        LevelUpEventManager.PrimaryHandlers.AddListener(new UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.MFIMINMHJNE));
                        LevelUpEventManager.SecondaryHandlers.AddListener(new UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.OnLevelUpObjectGranted));
                        LevelUpEventManager.TertiaryHandlers.AddListener(new UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.OnLevelUpObjectRewarded));
                        LevelUpEventManager.QuaternaryHandlers.AddListener(new UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.HandleGemEarned));
                        LevelUpEventManager.QuinaryHandlers.AddListener(new UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.ShowContent));
                        LevelUpEventManager.SenaryHandlers.AddListener(new UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.ShowLevelUpCard));
                        // Each list is replaced with a new empty one, so its contents come only
                        // from the loops in this step. Code still holding an older list keeps that
                        // list's old entries.
                        this.Owner.LevelProgresses = new List<StarLevelUp>();
                        this.Owner.Skills = new List<WorldLevelUp>();
                        this.Owner.Perks2 = new List<WeaponTreeSkillUpgrade>();
                        this.Owner.Talents = new List<TalentEntry>();
                        this.Owner.Missions = new List<MissionLevelUp>();
                        this.Owner.Upgrades2 = new List<ItemLevelUp>();
                        this.Owner.Weapons = new List<WeaponLevelUp>();
                        this.Owner.WeaponCatalog = new List<WeaponLevelUp>();
                        this.Owner.Buffs = new List<GateTimerObject>();
                        this.Owner.Upgrades = new List<WeaponTreeLevelUp>();
                        this.Owner.Perks = new List<SkillTreesLevelUpObject>();
                        this.Owner.Achievements = new List<AchievementLevelUp>();
                        this.Owner.ChestProgressesProperty = new List<ChestLevelUpObject>();
                        this.Owner.Boosts = new List<AmuletLevelUp>();
                        this.Owner.Quests = new List<RunaLevelUpObject>();
                        this.Owner.Trophies = new List<MultiMissionLevelUp>();
                        this.Owner.BonusProgressesProperty = new List<SingleMissionLevelUp>();
                        // Catalog is created here because the three counters at the end of this
                        // step are built on it.
                        this.Owner.Catalog = new LevelUpConfig(this.Owner.StorageManager, this.GameAsset);
                        this.Owner.Timer = new EventSettingTimerObject(this.Owner.StorageManager, this.GameAsset.eventSetting);
                        this.Owner.RerollTimerProperty = new ItemAdsTimerObject(this.Owner.StorageManager, this.GameAsset.eventSetting);
                        this.Owner.Rank = new CardShopTimer(this.Owner.StorageManager, this.GameAsset.eventSetting);
                        this.Owner.Progression = new UnitLevelUp(this.Owner.StorageManager, this.GameAsset);
                        // The level-up source gets the first-offer wait value read from the
                        // asset's event settings.
                        this.Owner.SetLevelUpSource(new TimedLevelUp(this.Owner.StorageManager, this.GameAsset.eventSetting, this.GameAsset.eventSetting.firstOfferWaitTimer.DGPFBCMFDEI()));
                        // Every asset collection is read the same way: its enumerator is held in a
                        // field and released in a finally block, so it is disposed even if an
                        // entry's constructor throws. Each entry wraps one asset together with the
                        // shared storage manager.
                        this.AchivEnumerator = this.GameAsset.achivs.GetEnumerator();
                        try {
                            while (this.AchivEnumerator.MoveNext()) {
                                this.CurrentAchiv = this.AchivEnumerator.Current;
                                this.AchivEntry = new AchievementLevelUp(this.Owner.StorageManager, this.CurrentAchiv);
                                this.Owner.Achievements.Add(this.AchivEntry);
                            }
                        }
                        finally {
                            this.AchivEnumerator.Dispose();
                        }
                        // Social achievements go into Trophies and leaderboard entries go into
                        // BonusProgressesProperty, as single-mission objects rather than
                        // multi-mission ones.
                        this.SocialAchivEnumerator = this.GameAsset.socialAchives.GetEnumerator();
                        try {
                            while (this.SocialAchivEnumerator.MoveNext()) {
                                this.CurrentSocialAchiv = this.SocialAchivEnumerator.Current;
                                this.SocialAchivEntry = new MultiMissionLevelUp(this.Owner.StorageManager, this.CurrentSocialAchiv);
                                this.Owner.Trophies.Add(this.SocialAchivEntry);
                            }
                        }
                        finally {
                            this.SocialAchivEnumerator.Dispose();
                        }
                        this.LeaderboardEnumerator = this.GameAsset.socialLeaderboard.GetEnumerator();
                        try {
                            while (this.LeaderboardEnumerator.MoveNext()) {
                                this.CurrentLeaderboard = this.LeaderboardEnumerator.Current;
                                this.LeaderboardEntry = new SingleMissionLevelUp(this.Owner.StorageManager, this.CurrentLeaderboard);
                                this.Owner.BonusProgressesProperty.Add(this.LeaderboardEntry);
                            }
                        }
                        finally {
                            this.LeaderboardEnumerator.Dispose();
                        }
                        // Runas end up in the list called Quests.
                        this.RunaEnumerator = this.GameAsset.runas.GetEnumerator();
                        try {
                            while (this.RunaEnumerator.MoveNext()) {
                                this.CurrentRuna = this.RunaEnumerator.Current;
                                this.RunaEntry = new RunaLevelUpObject(this.Owner.StorageManager, this.CurrentRuna);
                                this.Owner.Quests.Add(this.RunaEntry);
                            }
                        }
                        finally {
                            this.RunaEnumerator.Dispose();
                        }
                        this.AmuletEnumerator = this.GameAsset.amulets.GetEnumerator();
                        try {
                            while (this.AmuletEnumerator.MoveNext()) {
                                this.CurrentAmulet = this.AmuletEnumerator.Current;
                                // Every amulet gets the same amulet timer value from the event
                                // settings, although it is read again for each amulet.
                                this.AmuletEntry = new AmuletLevelUp(this.Owner.StorageManager, this.CurrentAmulet, this.GameAsset.eventSetting.amuletTimer.BOLCMCLKBEN());
                                this.Owner.Boosts.Add(this.AmuletEntry);
                            }
                        }
                        finally {
                            this.AmuletEnumerator.Dispose();
                        }
                        // PreviousLevel is cleared once, before the world loop starts, and is not
                        // cleared per world. The last regular level of one world therefore becomes
                        // the unlock source for the next world and that world's first level. The
                        // first world's link and first level get null, because nothing comes
                        // before them.
                        this.PreviousLevel = null;
                        this.WorldEnumerator = this.GameAsset.worlds.GetEnumerator();
                        try {
                            while (this.WorldEnumerator.MoveNext()) {
                                this.CurrentWorld = this.WorldEnumerator.Current;
                                // The world's link is built from the level set most recently, so
                                // for world 2 this is the last regular level of world 1.
                                this.WorldLink = new ObjectGroupCondition(this.PreviousLevel);
                                this.WorldEntry = new WorldLevelUp(this.Owner.StorageManager, this.CurrentWorld, this.WorldLink);
                                // Missions are built before the world's levels and get the world
                                // entry as their parent. They do not depend on any level.
                                this.MissionEnumerator = this.CurrentWorld.missions.GetEnumerator();
                                try {
                                    while (this.MissionEnumerator.MoveNext()) {
                                        this.CurrentMission = this.MissionEnumerator.Current;
                                        // The world entry is passed as a LevelUpObject to the
                                        // mission's constructor.
                                        this.MissionEntry = new MissionLevelUp(this.Owner.StorageManager, this.CurrentMission, (Telravo.LevelUp.LevelUpObject)this.WorldEntry);
                                        this.Owner.Missions.Add(this.MissionEntry);
                                    }
                                }
                                finally {
                                    this.MissionEnumerator.Dispose();
                                }
                                this.LevelEnumerator = this.CurrentWorld.levels.GetEnumerator();
                                try {
                                    while (this.LevelEnumerator.MoveNext()) {
                                        this.CurrentLevel = this.LevelEnumerator.Current;
                                        // Each regular level depends on the regular level before
                                        // it and on its world. Gate levels never update
                                        // PreviousLevel, so they stay outside this main chain.
                                        this.LevelCondition = new LevelUpCondition(this.PreviousLevel, this.WorldEntry);
                                        this.LevelEntry = new StarLevelUp(this.Owner.StorageManager, this.CurrentLevel, this.LevelCondition, this.WorldEntry, needAvaliablePoint: true);
                                        // PreviousLevel moves forward here, before the gates, so a
                                        // gate and its levels are chained after this level, not
                                        // after the previous one.
                                        this.PreviousLevel = this.LevelEntry;
                                        this.Owner.LevelProgresses.Add(this.LevelEntry);
                                        this.GateEnumerator = this.CurrentLevel.gates.GetEnumerator();
                                        try {
                                            while (this.GateEnumerator.MoveNext()) {
                                                this.CurrentGate = this.GateEnumerator.Current;
                                                this.GateLink = new ObjectGroupCondition(this.LevelEntry);
                                                // Each gate depends on the regular level it is
                                                // listed under. It also gets its own timer value
                                                // from the gate's timer.
                                                this.GateEntry = new GateTimerObject(this.Owner.StorageManager, this.CurrentGate, this.GateLink, this.CurrentGate.timer.EMLJNICNOBH());
                                                this.Owner.Buffs.Add(this.GateEntry);
                                                // The first gate level depends on the gate itself,
                                                // so it becomes reachable only once the gate's
                                                // condition is met.
                                                this.GateLevelTrigger = new ObjectGroupCondition(this.GateEntry);
                                                // levels[0] is read without a check, so each gate
                                                // must have at least one level or this line fails at
                                                // the index.
                                                this.GateLevelEntry = new StarLevelUp(this.Owner.StorageManager, this.CurrentGate.levels[0], this.GateLevelTrigger, this.WorldEntry, needAvaliablePoint: true);
                                                this.Owner.LevelProgresses.Add(this.GateLevelEntry);
                                                this.PreviousGateLevel = this.GateLevelEntry;
                                                // The remaining gate levels form their own chain.
                                                // For a gate with 3 levels, levels[1] depends on
                                                // levels[0], and levels[2] depends on levels[1]. The
                                                // loop then stops when LevelIndex reaches 3.
                                                this.LevelIndex = 1;
                                                while (this.LevelIndex < this.CurrentGate.levels.Count) {
                                                    this.ChainLink = new ObjectGroupCondition(this.PreviousGateLevel);
                                                    this.NextGateLevelEntry = new StarLevelUp(this.Owner.StorageManager, this.CurrentGate.levels[this.LevelIndex], this.ChainLink, this.WorldEntry, needAvaliablePoint: true);
                                                    this.Owner.LevelProgresses.Add(this.NextGateLevelEntry);
                                                    this.PreviousGateLevel = this.NextGateLevelEntry;
                                                    this.LevelIndex++;
                                                }
                                            }
                                        }
                                        finally {
                                            this.GateEnumerator.Dispose();
                                        }
                                    }
                                }
                                finally {
                                    this.LevelEnumerator.Dispose();
                                }
                                // A world is added to Skills only after all its missions, levels
                                // and gates have been built, so Skills follows the order of the
                                // asset's worlds.
                                this.Owner.Skills.Add(this.WorldEntry);
                            }
                        }
                        finally {
                            this.WorldEnumerator.Dispose();
                        }
                        // The tutorial's condition wraps a new LevelUpObject built from the
                        // tutorial asset itself, not a level from the chains above.
                        this.TutorialLink = new ObjectGroupCondition(new Telravo.LevelUp.LevelUpObject((Telravo.Serialized.Scriptable)this.GameAsset.tutorial));
                        // The tutorial level is attached to the first entry from GetWorlds. This
                        // runs after the world loop, and index 0 means that result must not be
                        // empty.
                        this.Owner.LevelProgresses.Add(new StarLevelUp(this.Owner.StorageManager, this.GameAsset.tutorial, this.TutorialLink, this.Owner.GetWorlds()[0], needAvaliablePoint: true));
                        // Chests are added in the asset's order, with no link to any world or
                        // level.
                        this.ChestEnumerator = this.GameAsset.chests.GetEnumerator();
                        try {
                            while (this.ChestEnumerator.MoveNext()) {
                                this.CurrentChest = this.ChestEnumerator.Current;
                                this.ChestEntry = new ChestLevelUpObject(this.Owner.StorageManager, this.CurrentChest);
                                this.Owner.ChestProgressesProperty.Add(this.ChestEntry);
                            }
                        }
                        finally {
                            this.ChestEnumerator.Dispose();
                        }
                        // Each hero produces one entry in Perks2. Its base, middle and ultra skill
                        // trees all go into the single Perks list, in that order, hero by hero.
                        this.HeroEnumerator = this.GameAsset.heroes.GetEnumerator();
                        try {
                            while (this.HeroEnumerator.MoveNext()) {
                                this.CurrentHero = this.HeroEnumerator.Current;
                                this.HeroEntry = new WeaponTreeSkillUpgrade(this.Owner.StorageManager, this.CurrentHero);
                                this.Owner.Perks2.Add(this.HeroEntry);
                                this.BaseSkillTreeEnumerator = this.CurrentHero.base_skillTrees.GetEnumerator();
                                try {
                                    while (this.BaseSkillTreeEnumerator.MoveNext()) {
                                        this.CurrentBaseSkillTree = this.BaseSkillTreeEnumerator.Current;
                                        this.BaseSkillTreeEntry = new SkillTreesLevelUpObject(this.Owner.StorageManager, this.CurrentBaseSkillTree);
                                        this.Owner.Perks.Add(this.BaseSkillTreeEntry);
                                    }
                                }
                                finally {
                                    this.BaseSkillTreeEnumerator.Dispose();
                                }
                                this.MiddleSkillTreeEnumerator = this.CurrentHero.middle_skillTrees.GetEnumerator();
                                try {
                                    while (this.MiddleSkillTreeEnumerator.MoveNext()) {
                                        this.CurrentMiddleSkillTree = this.MiddleSkillTreeEnumerator.Current;
                                        this.MiddleSkillTreeEntry = new SkillTreesLevelUpObject(this.Owner.StorageManager, this.CurrentMiddleSkillTree);
                                        this.Owner.Perks.Add(this.MiddleSkillTreeEntry);
                                    }
                                }
                                finally {
                                    this.MiddleSkillTreeEnumerator.Dispose();
                                }
                                this.UltraSkillTreeEnumerator = this.CurrentHero.ultra_skillTrees.GetEnumerator();
                                try {
                                    while (this.UltraSkillTreeEnumerator.MoveNext()) {
                                        this.CurrentUltraSkillTree = this.UltraSkillTreeEnumerator.Current;
                                        this.UltraSkillTreeEntry = new SkillTreesLevelUpObject(this.Owner.StorageManager, this.CurrentUltraSkillTree);
                                        this.Owner.Perks.Add(this.UltraSkillTreeEntry);
                                    }
                                }
                                finally {
                                    this.UltraSkillTreeEnumerator.Dispose();
                                }
                            }
                        }
                        finally {
                            this.HeroEnumerator.Dispose();
                        }
                        // The tutorial hero is added after the regular heroes, so it is the last
                        // entry in Perks2.
                        this.TutorialHeroEntry = new WeaponTreeSkillUpgrade(this.Owner.StorageManager, this.GameAsset.tutorial_hero);
                        this.Owner.Perks2.Add(this.TutorialHeroEntry);
                        // Each weapon tree adds one Upgrades entry. Its five collections are each
                        // skipped when null: broken weapons, started weapons and weapons go into
                        // Weapons, while started shields and shields go into WeaponCatalog.
                        this.WeaponTreeEnumerator = this.GameAsset.weaponTree.GetEnumerator();
                        try {
                            while (this.WeaponTreeEnumerator.MoveNext()) {
                                this.CurrentWeaponTree = this.WeaponTreeEnumerator.Current;
                                this.WeaponTreeEntry = new WeaponTreeLevelUp(this.Owner.StorageManager, this.CurrentWeaponTree);
                                this.Owner.Upgrades.Add(this.WeaponTreeEntry);
                                if (this.CurrentWeaponTree.brokenWeapon != null) {
                                    this.BrokenWeaponEnumerator = this.CurrentWeaponTree.brokenWeapon.GetEnumerator();
                                    try {
                                        while (this.BrokenWeaponEnumerator.MoveNext()) {
                                            this.CurrentBrokenWeapon = this.BrokenWeaponEnumerator.Current;
                                            this.BrokenWeaponEntry = new WeaponLevelUp(this.Owner.StorageManager, this.CurrentBrokenWeapon);
                                            this.Owner.Weapons.Add(this.BrokenWeaponEntry);
                                        }
                                    }
                                    finally {
                                        this.BrokenWeaponEnumerator.Dispose();
                                    }
                                }
                                if (CurrentWeaponTree.startedWeapon != null) {
                                    this.StartedWeaponEnumerator = this.CurrentWeaponTree.startedWeapon.GetEnumerator();
                                    try {
                                        while (this.StartedWeaponEnumerator.MoveNext()) {
                                            this.CurrentStartedWeapon = this.StartedWeaponEnumerator.Current;
                                            this.StartedWeaponEntry = new WeaponLevelUp(this.Owner.StorageManager, this.CurrentStartedWeapon);
                                            this.Owner.Weapons.Add(this.StartedWeaponEntry);
                                        }
                                    }
                                    finally {
                                        this.StartedWeaponEnumerator.Dispose();
                                    }
                                }
                                if (this.CurrentWeaponTree.startedShields != null) {
                                    this.StartedShieldEnumerator = this.CurrentWeaponTree.startedShields.GetEnumerator();
                                    try {
                                        while (this.StartedShieldEnumerator.MoveNext()) {
                                            this.CurrentStartedShield = this.StartedShieldEnumerator.Current;
                                            this.StartedShieldEntry = new WeaponLevelUp(this.Owner.StorageManager, this.CurrentStartedShield);
                                            this.Owner.WeaponCatalog.Add(this.StartedShieldEntry);
                                        }
                                    }
                                    finally {
                                        this.StartedShieldEnumerator.Dispose();
                                    }
                                }
                                if (this.CurrentWeaponTree.weapons != null) {
                                    this.WeaponEnumerator = this.CurrentWeaponTree.weapons.GetEnumerator();
                                    try {
                                        while (this.WeaponEnumerator.MoveNext()) {
                                            this.CurrentWeapon = this.WeaponEnumerator.Current;
                                            this.WeaponEntry = new WeaponLevelUp(this.Owner.StorageManager, this.CurrentWeapon);
                                            this.Owner.Weapons.Add(this.WeaponEntry);
                                        }
                                    }
                                    finally {
                                        this.WeaponEnumerator.Dispose();
                                    }
                                }
                                if (CurrentWeaponTree.shields != null) {
                                    this.ShieldEnumerator = this.CurrentWeaponTree.shields.GetEnumerator();
                                    try {
                                        while (this.ShieldEnumerator.MoveNext()) {
                                            this.CurrentShield = this.ShieldEnumerator.Current;
                                            this.ShieldEntry = new WeaponLevelUp(this.Owner.StorageManager, this.CurrentShield);
                                            this.Owner.WeaponCatalog.Add(this.ShieldEntry);
                                        }
                                    }
                                    finally {
                                        this.ShieldEnumerator.Dispose();
                                    }
                                }
                            }
                        }
                        finally {
                            this.WeaponTreeEnumerator.Dispose();
                        }
                        // Items fill Upgrades2 in the asset's order. The third step reads
                        // Upgrades2[0], so the asset needs at least one item.
                        this.ItemEnumerator = this.GameAsset.items.GetEnumerator();
                        try {
                            while (this.ItemEnumerator.MoveNext()) {
                                this.CurrentItem2 = this.ItemEnumerator.Current;
                                this.ItemEntry = new ItemLevelUp(this.Owner.StorageManager, this.CurrentItem2);
                                this.Owner.Upgrades2.Add(this.ItemEntry);
                            }
                        }
                        finally {
                            this.ItemEnumerator.Dispose();
                        }
                        // Each talent becomes a TalentEntry in Talents.
                        this.TalentEnumerator = this.GameAsset.talents.GetEnumerator();
                        try {
                            while (this.TalentEnumerator.MoveNext()) {
                                this.CurrentTalent = this.TalentEnumerator.Current;
                                this.TalentEntry = new TalentEntry(this.Owner.StorageManager, this.CurrentTalent);
                                this.Owner.Talents.Add(this.TalentEntry);
                            }
                        }
                        finally {
                            this.TalentEnumerator.Dispose();
                        }
                        // Profile and Gems are timers built from the event settings. The second
                        // step reads both of them.
                        this.Owner.Profile = new WaveProgressTimerObject(this.Owner.StorageManager, this.GameAsset.eventSetting, this.GameAsset.eventSetting.avalibleTimer.BBJNKEFHPCF());
                        this.Owner.Gems = new AssetTimerLevelUp(this.Owner.StorageManager, this.GameAsset.eventSetting, this.GameAsset.eventSetting.timeToSpawnKey.DGPFBCMFDEI());
                        // This runs after the world loop has built the worlds.
                        this.LastAvailableWorld = this.Owner.GetLastAvalibleWorld();
                        // The as-cast gives null when the cached value is not a WorldAsset. The
                        // next line reads chestTimerToOpen from it, so the last available world
                        // must hold a WorldAsset.
                        this.LastAvailableWorldAsset = (this.LastAvailableWorld.GetCachedValue() as Defense.Core.Assets.WorldAsset);
                        // The chest timer's duration comes from the last available world, not from
                        // the general event settings.
                        this.Owner.PLGJCILJFLP(new ChestTimerObject(this.Owner.StorageManager, this.GameAsset.eventSetting, this.LastAvailableWorldAsset.chestTimerToOpen.DKKJGJFNBMI()));
                        // All three counters use the same Catalog, and each one gets its own key
                        // from a different owner method.
                        this.Owner.talentPoints = new LevelUpCounter<LevelUpConfig, int>(this.Owner.Catalog, this.Owner.GetProtectedKey());
                        this.Owner.availablePoints = new LevelUpCounter<LevelUpConfig, int>(this.Owner.Catalog, this.Owner.GetProtectedText());
                        this.Owner.amuletTable = new LevelUpCounter<LevelUpConfig, int>(this.Owner.Catalog, this.Owner.GetDecryptedText());
                        // Yields null, and State 1 makes the next call run the timer checks.
                        this.Current5 = null;
                        this.State = 1;
                        return true;
                    case 1u:
                        // Gems reloads the asset only when it is both completed and ReadWasGet1 is
                        // true. If either is false, nothing happens.
                        if (this.Owner.Gems.IsCompletedOrSnapshot(false) && this.Owner.Gems.ReadWasGet1()) {
                            this.Owner.ReloadAsset();
                        }
                        // These two checks are only made once the reward diamond is unlocked in
                        // the catalog. Each one triggers its own reload depending on a separate
                        // condition.
                        if (this.Owner.Catalog.IsRewardDiamondUnlocked() && !this.Owner.Relics.GFJCBCIJNNJ()) {
                            this.Owner.ReloadStateIfNeeded();
                        }
                        if (this.Owner.Catalog.IsRewardDiamondUnlocked() && !this.Owner.Gems.OnDatabaseLost()) {
                            this.Owner.ReloadAsset();
                        }
                        // If the main timer has not been started yet, it is started with a zero
                        // offset.
                        if (!this.Owner.Timer.IsStarted()) {
                            this.Owner.StartTimer(TimeSpan.Zero);
                        }
                        if (!this.Owner.RerollTimerProperty.WasStarted()) {
                            // CommitLevelState is called when the reroll timer has not been
                            // started.
                            this.Owner.CommitLevelState();
                        }
                        // The OR is grouped inside the AND, so nothing happens while the event is
                        // closed. With the event open, ApplyWorldProgress runs when Profile was
                        // never started or has completed. With the event open and Profile started
                        // but still running, it is skipped.
                        if (this.Owner.Catalog.IsEventOpen() && (!((LevelUpTimerObject)this.Owner.Profile).WasStarted() || this.Owner.Profile.CheckCompletedState(false))) {
                            this.Owner.ApplyWorldProgress();
                        }
                        // The rank timer is started before its completion is checked, so a timer
                        // started in this step is also checked right away.
                        if (!this.Owner.Rank.IsStarted()) {
                            this.Owner.Rank.StartTimer();
                        }
                        if (this.Owner.Rank.IsCompleted(true)) {
                            this.Owner.ApplyRank();
                        }
                        // Mission slots are filled after all the timer checks. IsPreviewing is
                        // only set once they are filled.
                        this.Owner.FillMissionSlots();
                        this.Owner.IsPreviewing = true;
                        this.Current5 = null;
                        // Yields null a second time, and State 2 makes the next call run the final
                        // step.
                        this.State = 2;
                        return true;
                    case 2u:
                        // The first-run grant is given only while the catalog's first-run state is
                        // false, and the flag set just after it stops it on later loads. It adds
                        // to Upgrades2[0], so at least one item must exist.
                        if (!this.Owner.Catalog.GetNoFirstState()) {
                            this.Owner.Upgrades2[0].AddFifth2(0);
                            this.Owner.Catalog.SetNoFirstBase(true);
                            GUI.GuiMessenger.BFIIFFFIAIN("EGIKADHBFIC", string.Empty);
                            // The pending storage values are flushed after the flag is set, so the
                            // grant and the flag are written together.
                            this.Owner.StorageManager.FlushDirtyValues();
                        }
                        // While the level-0 trigger is pending, tutorial items 0 and 1 get item
                        // keys 0 and 1. The asset must hold at least two tutorial items.
                        if (PlayerStateChecks.IsTriggerPending(this.GameAsset.level0Trigger)) {
                            this.Owner.Catalog.SetItemKeyBase(((Telravo.Serialized.Scriptable)this.GameAsset.tutorialItems[0]).GetIdEntry(), 0);
                            this.Owner.Catalog.SetItemKey(((Telravo.Serialized.Scriptable)this.GameAsset.tutorialItems[1]).HHKFMMFKOCJ(), 1);
                        }
                        // OnComplete runs only at the end of the third step. State stays -1
                        // afterwards, so any later call returns false.
                        this.OnComplete();
                        this.State = -1;
                        break;
                }

                return false;
            }

            /// <summary>
            /// Both Current getters return Current5, which every step here sets to null before
            /// yielding.
            /// </summary>
            object IEnumerator<object>.Current {
                get {
                    return this.Current5;
                }
            }

            object IEnumerator.Current {
                get {
                    return this.Current5;
                }
            }
            
            public void Dispose15() { throw new NotSupportedException(); }

            public void ResetIterator2() { throw new NotSupportedException(); }

            public void ReleaseIterator() { throw new NotSupportedException(); }

            public void Reset6() { throw new NotSupportedException(); }
        }
    }
}
