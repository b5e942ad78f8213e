/*
 * Builds the game's level-up model in a three-stage enumerator, LevelUpInitializer. Stage 0 sets
 * the loading text, creates the storage manager that every object is built over, wires six event
 * listeners and replaces every Owner list. It then fills the lists from GameAsset, walking each
 * collection with an enumerator kept in a field and linking worlds, levels and gates into unlock
 * chains. Stage 1 reconciles timers and event state. Stage 2 runs first-run and tutorial setup and
 * then invokes OnComplete. Each stage yields null, so the work is spread over three MoveNext14
 * calls.
 */
namespace Defense.LevelUp
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using Core.Assets;
  using GUI;
  using Telravo;
  using Telravo.LevelUp;
  using Telravo.Serialized;
  using Telravo.Soomla;
  using UnityEngine;
  using Random = UnityEngine.Random;

  public partial class LevelUpManager : Singleton<LevelUpManager>
  {
    private sealed partial class LevelUpInitializer
      : IDisposable
      , IEnumerator
      , IEnumerator<object>
    {
      /// <summary>
      /// Returns true after stages 0 and 1 and false after stage 2. State selects the stage and is
      /// advanced before each return. Example: a fresh initializer returns true, true, false over
      /// three calls.
      /// </summary>
      public bool MoveNext14()
      {
        // State is read as uint, so -1 becomes 4294967295 and matches no case. Because State is
        // reset to -1 before any stage runs, a finished or failed run falls straight through to
        // return false.
        uint state = (uint)State;
        State = -1;
        switch (state)
        {
          case 0u:
            GuiMessenger.SetLoadingText("loading@resources", string.Empty);
            // This is created first because every object below is constructed over this
            // StorageManager, keyed by LevelUpManager.EntryKey.
            Owner.StorageManager = new StorageManager(LevelUpManager.EntryKey);
            Owner.LevelTrigger = new Trigger(Owner.StorageManager);
            Owner.ContentTrackerProperty = new LevelUpPanel(Owner.StorageManager, GameAsset);
            LevelUpEventManager.PrimaryHandlers.AddListener(Owner.OnLevelUpObjectAdded);
            LevelUpEventManager.SecondaryHandlers.AddListener(Owner.OnLevelUpObjectGranted);
            LevelUpEventManager.TertiaryHandlers.AddListener(Owner.OnLevelUpObjectRewarded);
            LevelUpEventManager.QuaternaryHandlers.AddListener(Owner.HandleGemReward);
            LevelUpEventManager.QuinaryHandlers.AddListener(Owner.ShowContent);
            LevelUpEventManager.SenaryHandlers.AddListener(Owner.ShowLevelUpCard);
            // The lists are replaced rather than cleared, so references held to earlier lists keep
            // their old entries.
            Owner.LevelProgresses = new List<StarLevelUp>();
            Owner.Skills = new List<WorldLevelUp>();
            Owner.Perks2 = new List<WeaponTreeSkillUpgrade>();
            Owner.Talents = new List<TalentEntry>();
            Owner.Missions = new List<MissionLevelUp>();
            Owner.Upgrades2 = new List<ItemLevelUp>();
            Owner.Weapons = new List<WeaponLevelUp>();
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
            // Owner.Catalog is read by stages 1 and 2 and by the three counters at the end of this
            // stage, so it must be set before all of them.
            Owner.Catalog = new LevelUpConfig(Owner.StorageManager, this.GameAsset);
            Owner.Timer = new EventSettingTimerObject(Owner.StorageManager, GameAsset.eventSetting);
            Owner.RerollTimerProperty = new ItemAdsTimerObject(Owner.StorageManager, GameAsset.eventSetting);
            Owner.Rank = new CardShopTimer(Owner.StorageManager, GameAsset.eventSetting);
            Owner.Progression = new UnitLevelUp(Owner.StorageManager, GameAsset);
            // The first-offer wait span is read from the event settings and handed to TimedLevelUp
            // when it is constructed.
            Owner.SetLevelUpSource(
                new TimedLevelUp(
                    Owner.StorageManager,
                    GameAsset.eventSetting,
                    GameAsset.eventSetting.firstOfferWaitTimer.GetSpanPrimary()));
            // Each enumerator is kept in a field, but its loop still runs to the end within this
            // stage. Each flat catalog maps one asset to one entry, in asset order.
            this.AchivEnumerator = GameAsset.achivs.GetEnumerator();
            while (this.AchivEnumerator.MoveNext())
            {
              this.CurrentAchiv = AchivEnumerator.Current;
              this.AchivEntry = new AchievementLevelUp(Owner.StorageManager, this.CurrentAchiv);
              Owner.Achievements.Add(this.AchivEntry);
            }

            this.SocialAchivEnumerator = GameAsset.socialAchives.GetEnumerator();
            while (this.SocialAchivEnumerator.MoveNext())
            {
              this.CurrentSocialAchiv = SocialAchivEnumerator.Current;
              this.SocialAchivEntry = new MultiMissionLevelUp(Owner.StorageManager, this.CurrentSocialAchiv);
              Owner.Trophies.Add(this.SocialAchivEntry);
            }

            this.LeaderboardEnumerator = GameAsset.socialLeaderboard.GetEnumerator();
            while (this.LeaderboardEnumerator.MoveNext())
            {
              this.CurrentLeaderboard = LeaderboardEnumerator.Current;
              this.LeaderboardEntry = new SingleMissionLevelUp(Owner.StorageManager, this.CurrentLeaderboard);
              Owner.BonusProgressesProperty.Add(this.LeaderboardEntry);
            }

            this.RunaEnumerator = GameAsset.runas.GetEnumerator();
            while (this.RunaEnumerator.MoveNext())
            {
              this.CurrentRuna = RunaEnumerator.Current;
              this.RunaEntry = new RunaLevelUpObject(Owner.StorageManager, this.CurrentRuna);
              Owner.Quests.Add(this.RunaEntry);
            }

            this.AmuletEnumerator = GameAsset.amulets.GetEnumerator();
            while (this.AmuletEnumerator.MoveNext())
            {
              this.CurrentAmulet = AmuletEnumerator.Current;
              // Every amulet gets the duration read from the event setting's amulet timer, and
              // that duration is fetched again for each amulet.
              this.AmuletEntry = new AmuletLevelUp(
                  Owner.StorageManager,
                  this.CurrentAmulet,
                  GameAsset.eventSetting.amuletTimer.GetSpanSecondary());
              Owner.Boosts.Add(this.AmuletEntry);
            }

            // PreviousLevel threads one unlock chain through all worlds. It starts null and is
            // moved only by main levels.
            this.PreviousLevel = null;
            this.WorldEnumerator = GameAsset.worlds.GetEnumerator();
            while (this.WorldEnumerator.MoveNext())
            {
              this.CurrentWorld = WorldEnumerator.Current;
              // A world's condition wraps the last main level of the previous world, or null for
              // the first world. Example: worlds A (L1, L2) and B (L3) give A on null, L1 on
              // (null, A), L2 on (L1, A), B on L2, and L3 on (L2, B).
              this.WorldLink = new ObjectGroupCondition(this.PreviousLevel);
              this.WorldEntry = new WorldLevelUp(Owner.StorageManager, this.CurrentWorld, this.WorldLink);
              this.MissionEnumerator = this.CurrentWorld.missions.GetEnumerator();
              while (this.MissionEnumerator.MoveNext())
              {
                this.CurrentMission = MissionEnumerator.Current;
                // Missions reference their world entry and join Owner.Missions in world order.
                this.MissionEntry = new MissionLevelUp(Owner.StorageManager, this.CurrentMission, WorldEntry);
                Owner.Missions.Add(this.MissionEntry);
              }

              this.LevelEnumerator = CurrentWorld.levels.GetEnumerator();
              while (this.LevelEnumerator.MoveNext())
              {
                this.CurrentLevel = LevelEnumerator.Current;
                this.LevelCondition = new LevelUpCondition(this.PreviousLevel, this.WorldEntry);
                this.LevelEntry = new StarLevelUp(
                    Owner.StorageManager,
                    this.CurrentLevel,
                    this.LevelCondition,
                    this.WorldEntry,
                    false);
                this.PreviousLevel = this.LevelEntry;
                Owner.LevelProgresses.Add(this.LevelEntry);
                // Gates do not move PreviousLevel, so the next main level still follows LevelEntry
                // and not the gate's chain.
                this.GateEnumerator = this.CurrentLevel.gates.GetEnumerator();
                while (this.GateEnumerator.MoveNext())
                {
                  this.CurrentGate = GateEnumerator.Current;
                  this.GateLink = new ObjectGroupCondition(this.LevelEntry);
                  // The gate unlocks from the level that owns it and runs for the span read from
                  // the gate's own timer.
                  this.GateEntry = new GateTimerObject(
                      Owner.StorageManager,
                      this.CurrentGate,
                      this.GateLink,
                      this.CurrentGate.timer.GetSpanTertiary());
                  Owner.Buffs.Add(this.GateEntry);
                  this.GateLevelTrigger = new ObjectGroupCondition(this.GateEntry);
                  // The first gate level unlocks from the gate. levels[0] is read without a guard,
                  // so a gate must list at least one level.
                  this.GateLevelEntry = new StarLevelUp(
                      Owner.StorageManager,
                      this.CurrentGate.levels[0],
                      this.GateLevelTrigger,
                      this.WorldEntry,
                      false);
                  Owner.LevelProgresses.Add(this.GateLevelEntry);
                  this.PreviousGateLevel = this.GateLevelEntry;
                  this.LevelIndex = 1;
                  // Later gate levels chain one after another. Example: levels g0, g1 and g2 give
                  // g1 on g0 and g2 on g1. A gate with a single level skips this loop.
                  while (this.LevelIndex < this.CurrentGate.levels.Count)
                  {
                      this.ChainLink = new ObjectGroupCondition(this.PreviousGateLevel);
                      this.NextGateLevelEntry = new StarLevelUp(
                          Owner.StorageManager,
                          this.CurrentGate.levels[this.LevelIndex],
                          this.ChainLink,
                          this.WorldEntry,
                          false);
                      Owner.LevelProgresses.Add(this.NextGateLevelEntry);
                      this.PreviousGateLevel = this.NextGateLevelEntry;
                      this.LevelIndex++;
                  }
                }
              }

              // The world is added after its levels, so Skills keeps the order of GameAsset.worlds
              // and Skills[0] is the first world.
              Owner.Skills.Add(this.WorldEntry);
            }

            // The tutorial level sits outside the world chain. Its condition wraps a LevelUpObject
            // built over the tutorial asset itself, and the level belongs to Skills[0], which
            // needs at least one world.
            this.TutorialLink = new ObjectGroupCondition(
                new LevelUpObject(GameAsset.tutorial));
            Owner.LevelProgresses.Add(
                new StarLevelUp(
                    Owner.StorageManager,
                    GameAsset.tutorial,
                    this.TutorialLink,
                    Owner.Skills[0],
                    false));
            // Chests map one asset to one entry, in asset order.
            this.ChestEnumerator = GameAsset.chests.GetEnumerator();
            while (this.ChestEnumerator.MoveNext())
            {
              this.CurrentChest = ChestEnumerator.Current;
              this.ChestEntry = new ChestLevelUpObject(Owner.StorageManager, this.CurrentChest);
              Owner.ChestProgressesProperty.Add(this.ChestEntry);
            }

            // Each hero adds one entry to Perks2 and adds all of its base, middle and ultra skill
            // trees to the shared Perks list, in that order. These tree lists are enumerated
            // without null checks.
            this.HeroEnumerator = GameAsset.heroes.GetEnumerator();
            while (this.HeroEnumerator.MoveNext())
            {
              this.CurrentHero = HeroEnumerator.Current;
              this.HeroEntry = new WeaponTreeSkillUpgrade(Owner.StorageManager, this.CurrentHero);
              Owner.Perks2.Add(this.HeroEntry);
              this.BaseSkillTreeEnumerator = this.CurrentHero.base_skillTrees.GetEnumerator();
              while (this.BaseSkillTreeEnumerator.MoveNext())
              {
                this.CurrentBaseSkillTree = BaseSkillTreeEnumerator.Current;
                this.BaseSkillTreeEntry = new SkillTreesLevelUpObject(Owner.StorageManager, this.CurrentBaseSkillTree);
                Owner.Perks.Add(this.BaseSkillTreeEntry);
              }

              this.MiddleSkillTreeEnumerator = this.CurrentHero.middle_skillTrees.GetEnumerator();
              while (this.MiddleSkillTreeEnumerator.MoveNext())
              {
                this.CurrentMiddleSkillTree = MiddleSkillTreeEnumerator.Current;
                this.MiddleSkillTreeEntry = new SkillTreesLevelUpObject(Owner.StorageManager, this.CurrentMiddleSkillTree);
                Owner.Perks.Add(this.MiddleSkillTreeEntry);
              }

              this.UltraSkillTreeEnumerator = this.CurrentHero.ultra_skillTrees.GetEnumerator();
              while (this.UltraSkillTreeEnumerator.MoveNext())
              {
                this.CurrentUltraSkillTree = UltraSkillTreeEnumerator.Current;
                this.UltraSkillTreeEntry = new SkillTreesLevelUpObject(Owner.StorageManager, this.CurrentUltraSkillTree);
                Owner.Perks.Add(this.UltraSkillTreeEntry);
              }
            }

            // The tutorial hero comes after all regular heroes in Perks2.
            this.TutorialHeroEntry = new WeaponTreeSkillUpgrade(Owner.StorageManager, GameAsset.tutorial_hero);
            Owner.Perks2.Add(this.TutorialHeroEntry);
            this.WeaponTreeEnumerator = GameAsset.weaponTree.GetEnumerator();
            while (this.WeaponTreeEnumerator.MoveNext())
            {
              this.CurrentWeaponTree = WeaponTreeEnumerator.Current;
              this.WeaponTreeEntry = new WeaponTreeLevelUp(Owner.StorageManager, this.CurrentWeaponTree);
              Owner.Upgrades.Add(this.WeaponTreeEntry);
              // Each weapon-tree sub-list may be null and is then skipped. Broken, started and
              // regular weapons go to Weapons, while started shields and shields go to
              // WeaponCatalog.
              if (this.CurrentWeaponTree.brokenWeapon != null)
              {
                  this.BrokenWeaponEnumerator = this.CurrentWeaponTree.brokenWeapon.GetEnumerator();
                  while (this.BrokenWeaponEnumerator.MoveNext())
                  {
                      this.CurrentBrokenWeapon = BrokenWeaponEnumerator.Current;
                      this.BrokenWeaponEntry = new WeaponLevelUp(Owner.StorageManager, this.CurrentBrokenWeapon);
                      Owner.Weapons.Add(this.BrokenWeaponEntry);
                  }
              }

              if (this.CurrentWeaponTree.startedWeapon != null)
              {
                  this.StartedWeaponEnumerator = this.CurrentWeaponTree.startedWeapon.GetEnumerator();
                  while (this.StartedWeaponEnumerator.MoveNext())
                  {
                      this.CurrentStartedWeapon = StartedWeaponEnumerator.Current;
                      this.StartedWeaponEntry = new WeaponLevelUp(Owner.StorageManager, this.CurrentStartedWeapon);
                      Owner.Weapons.Add(this.StartedWeaponEntry);
                  }
              }

              if (this.CurrentWeaponTree.startedShields != null)
              {
                  this.StartedShieldEnumerator = this.CurrentWeaponTree.startedShields.GetEnumerator();
                  while (this.StartedShieldEnumerator.MoveNext())
                  {
                      this.CurrentStartedShield = StartedShieldEnumerator.Current;
                      this.StartedShieldEntry = new WeaponLevelUp(Owner.StorageManager, this.CurrentStartedShield);
                      Owner.WeaponCatalog.Add(this.StartedShieldEntry);
                  }
              }

              if (this.CurrentWeaponTree.weapons != null)
              {
                  this.WeaponEnumerator = this.CurrentWeaponTree.weapons.GetEnumerator();
                  while (this.WeaponEnumerator.MoveNext())
                  {
                      this.CurrentWeapon = WeaponEnumerator.Current;
                      this.WeaponEntry = new WeaponLevelUp(Owner.StorageManager, this.CurrentWeapon);
                      Owner.Weapons.Add(this.WeaponEntry);
                  }
              }

              if (this.CurrentWeaponTree.shields != null)
              {
                  this.ShieldEnumerator = this.CurrentWeaponTree.shields.GetEnumerator();
                  while (this.ShieldEnumerator.MoveNext())
                  {
                      this.CurrentShield = ShieldEnumerator.Current;
                      this.ShieldEntry = new WeaponLevelUp(Owner.StorageManager, this.CurrentShield);
                      Owner.WeaponCatalog.Add(this.ShieldEntry);
                  }
              }
            }

            // Items fill Upgrades2 in asset order, and stage 2 reads Upgrades2[0].
            this.ItemEnumerator = GameAsset.items.GetEnumerator();
            while (this.ItemEnumerator.MoveNext())
            {
              this.CurrentItem2 = ItemEnumerator.Current;
              this.ItemEntry = new ItemLevelUp(Owner.StorageManager, this.CurrentItem2);
              Owner.Upgrades2.Add(this.ItemEntry);
            }

            this.TalentEnumerator = GameAsset.talents.GetEnumerator();
            while (this.TalentEnumerator.MoveNext())
            {
              this.CurrentTalent = TalentEnumerator.Current;
              this.TalentEntry = new TalentEntry(
                  Owner.StorageManager,
                  this.CurrentTalent);
              Owner.Talents.Add(this.TalentEntry);
            }

            // Profile and Gems take their periods from event-setting timers, and stage 1 reads
            // Gems.
            Owner.Profile = new WaveProgressTimerObject(
                Owner.StorageManager,
                GameAsset.eventSetting,
                GameAsset.eventSetting.avalibleTimer.GetSpanQuaternary());
            Owner.Gems = new AssetTimerLevelUp(
                Owner.StorageManager,
                GameAsset.eventSetting,
                GameAsset.eventSetting.timeToSpawnKey.GetSpanQuinary());
            this.LastAvailableWorld = Owner.GetLastAvalibleWorld();
            // The last available world's value text must be a WorldAsset, because the as-cast
            // gives null otherwise and the next statement reads chestTimerToOpen from it. The
            // chest timer's length therefore follows the furthest available world.
            this.LastAvailableWorldAsset = this.LastAvailableWorld.GetValueText() as WorldAsset;
            Owner.SetChestTimer(
                new ChestTimerObject(
                    Owner.StorageManager,
                    GameAsset.eventSetting,
                    this.LastAvailableWorldAsset.chestTimerToOpen.GetSpanSenary()));
            // The three counters share Owner.Catalog and differ only in the key that Owner
            // supplies for each one.
            Owner.talentPoints = new LevelUpCounter<LevelUpConfig, int>(
                Owner.Catalog,
                Owner.GetProtectedKey());
            Owner.availablePoints = new LevelUpCounter<LevelUpConfig, int>(
                Owner.Catalog,
                Owner.GetProtectedText());
            Owner.amuletTable = new LevelUpCounter<LevelUpConfig, int>(
                Owner.Catalog,
                Owner.GetDecryptedText());
            // Yielding null here lets stage 1 run on the next MoveNext14 call.
            this.Current5 = null;
            this.State = 1;
            return true;
          case 1:
            // Stage 1 checks run in order and each acts on its own, so a later check sees what
            // earlier calls changed. ReloadAsset may run twice in one pass.
            if (Owner.Gems.IsCompletedSnapshot(true) && Owner.Gems.ReadWasGet2())
            {
              Owner.ReloadAsset();
            }

            // With reward diamonds on, a Relics that reports not loaded triggers
            // ReloadStateIfNeeded. A Gems that reports not running triggers ReloadAsset.
            if (Owner.Catalog.IsRewardDiamondOn() && !Owner.Relics.IsLoaded())
            {
              Owner.ReloadStateIfNeeded();
            }

            if (Owner.Catalog.IsRewardDiamondOn() && !Owner.Gems.IsRunning())
            {
              Owner.ReloadAsset();
            }

            // A timer that has not started is started with a zero delay.
            if (!Owner.Timer.IsStarted())
            {
              Owner.StartTimer(TimeSpan.Zero);
            }

            if (!Owner.RerollTimerProperty.IsRunning())
            {
              Owner.CommitLevelState();
            }

            // While the event is open, world progress is applied when the active event timer is
            // inactive or completed. GetActiveEventTimer is called up to twice in this check.
            if (Owner.Catalog.IsEventOpen())
            {
              if (!Owner.GetActiveEventTimer().IsActive()
                  || Owner.GetActiveEventTimer().IsCompleted(true))
              {
                Owner.ApplyWorldProgress();
              }
            }

            // Rank is restarted before its completion check, so ApplyRank acts on the restarted
            // state.
            if (!Owner.Rank.IsActive())
            {
              Owner.Rank.Restart();
            }

            if (Owner.Rank.IsCompletedSnapshot(false))
            {
              Owner.ApplyRank();
            }

            // Mission slots are filled after all of the timer checks, and IsPreviewing is set
            // false before the final stage.
            Owner.FillMissionSlots();
            Owner.IsPreviewing = false;
            this.Current5 = null;
            this.State = 2;
            return true;
          case 2:
            // The first-run block runs when NoFirstFlag is false. The first item entry gets
            // AddFifth2(0), the flag is set through SetNoFirst(true), a GUI event is sent and the
            // storage manager's dirty-value flush is called. Upgrades2 must hold at least one
            // item.
            if (!Owner.Catalog.NoFirstFlag)
            {
              Owner.Upgrades2[0].AddFifth2(0);
              Owner.Catalog.SetNoFirst(true);
              GuiMessenger.SendEvent("offset", string.Empty);
              Owner.StorageManager.FlushDirtyValuesForEach();
            }

            // When the level-0 trigger is active, the second tutorial item's key is set to 1 and
            // the first item's id is set to 0. tutorialItems must therefore hold at least two
            // entries.
            if (PlayerStateChecks
                .IsTriggerActive(
                    this.GameAsset.level0Trigger))
            {
              Owner.Catalog.SetItemKey(
                  GameAsset.tutorialItems[1].GetItemKey(),
                  1);
              Owner.Catalog.SetItemKeyBase(
                  GameAsset.tutorialItems[0].GetId(),
                  0);
            }

            // OnComplete is invoked as a delegate, so it must be assigned before this stage runs.
            // The enumerator then ends and returns false.
            OnComplete.Invoke();
            this.State = -1;
            break;
          }

          return false;
        }

        /// <summary>
        /// Both accessors return Current5, which every stage sets to null, so each step yields
        /// null.
        /// </summary>
        private object NonGenericCurrent()
        {
          return this.Current5;
        }

        private object GenericCurrent()
        {
          return this.Current5;
        }
      }
  }
}
