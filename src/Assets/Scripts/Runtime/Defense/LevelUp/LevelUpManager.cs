/*
 * Builds the level-up manager's progression model in three enumerator steps, yielding null between
 * them so a coroutine runner can spread the work over several frames. The first step creates a
 * storage manager from EntryKey and registers six listeners on LevelUpEventManager. It then gives
 * the owner fresh lists and walks the game asset's collections (achievements, worlds with their
 * missions, levels and gates, chests, heroes, weapon trees, items, talents), wrapping each entry
 * in a level-up object built with Owner.StorageManager. The second step checks the owner's timers
 * and catalog flags and starts or applies them. The third applies first-run and tutorial defaults
 * and calls OnComplete.
 */
namespace Defense.LevelUp
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	public partial class LevelUpManager : Telravo.Singleton<LevelUpManager>
	{
		private sealed partial class LevelUpInitializer : IDisposable, IEnumerator, IEnumerator<object>
		{
			/// <summary>
			/// Runs one step per call, chosen by State: 0 builds, 1 reconciles timers, 2 finishes.
			/// It returns true after steps 0 and 1 with Current5 left null, and returns false after
			/// step 2 or for any other State value.
			/// </summary>
			public bool MoveNext12()
			{
				uint num = (uint)this.State;
				// State is cleared before the step runs, so if a step throws, the next call finds
				// -1, matches no case and returns false instead of repeating half-done work.
				this.State = -1;
				switch (num)
				{
				case 0u:
					Defense.GUI.GuiMessenger.GGMHJCJFLLJ(" - ", string.Empty);
					// The storage manager is handed to KHDDHLMCAOK before anything else, because
					// every constructor below reads Owner.StorageManager.
					this.Owner.KHDDHLMCAOK(new Telravo.Soomla.StorageManager(LevelUpManager.EntryKey));
					this.Owner.IHJKCLJPEJF(new Trigger(this.Owner.StorageManager));
					this.Owner.ContentTrackerProperty = new LevelUpPanel(this.Owner.StorageManager, this.GameAsset);
					// Six listeners go on six separate handler lists; UnityEvent keeps duplicates,
					// so running this step again would register each handler a second time.
					Telravo.LevelUp.LevelUpEventManager.PrimaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.MFIMINMHJNE));
					Telravo.LevelUp.LevelUpEventManager.SecondaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.OnLevelUpObjectGranted));
					Telravo.LevelUp.LevelUpEventManager.TertiaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.OnLevelUpObjectRewarded));
					Telravo.LevelUp.LevelUpEventManager.QuaternaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.HandleGemReward));
					Telravo.LevelUp.LevelUpEventManager.QuinaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.ShowContent));
					Telravo.LevelUp.LevelUpEventManager.SenaryHandlers.AddListener(new UnityEngine.Events.UnityAction<Telravo.LevelUp.LevelUpObject>(this.Owner.ShowLevelUpCard));
					// Each owner list is replaced by an empty one, so a rebuild starts clean; the
					// loops below only append, keeping the order of the asset's own collections.
					this.Owner.LevelProgresses = new List<StarLevelUp>();
					this.Owner.Skills = new List<WorldLevelUp>();
					this.Owner.Perks2 = new List<WeaponTreeSkillUpgrade>();
					this.Owner.Talents = new List<TalentEntry>();
					this.Owner.Missions = new List<MissionLevelUp>();
					this.Owner.Upgrades2 = new List<ItemLevelUp>();
					this.Owner.OCIEFHLDCIM(new List<WeaponLevelUp>());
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
					// Catalog is created here because the three counters built at the end of this
					// step take it as their source.
					this.Owner.Catalog = new LevelUpConfig(this.Owner.StorageManager, this.GameAsset);
					this.Owner.Timer = new EventSettingTimerObject(this.Owner.StorageManager, this.GameAsset.eventSetting);
					this.Owner.RerollTimerProperty = new ItemAdsTimerObject(this.Owner.StorageManager, this.GameAsset.eventSetting);
					this.Owner.Rank = new CardShopTimer(this.Owner.StorageManager, this.GameAsset.eventSetting);
					this.Owner.Progression = new UnitLevelUp(this.Owner.StorageManager, this.GameAsset);
					this.Owner.SetLevelUpSource(new TimedLevelUp(this.Owner.StorageManager, this.GameAsset.eventSetting, this.GameAsset.eventSetting.firstOfferWaitTimer.KIICCEKDDOD()));
					// Each loop of this shape reads one asset collection and appends one wrapper
					// per element to a single owner list, so an empty collection simply leaves
					// that list empty.
					this.AchivEnumerator = this.GameAsset.achivs.GetEnumerator();
					while (this.AchivEnumerator.MoveNext())
					{
						this.CurrentAchiv = this.AchivEnumerator.Current;
						this.AchivEntry = new AchievementLevelUp(this.Owner.StorageManager, this.CurrentAchiv);
						this.Owner.Achievements.Add(this.AchivEntry);
					}
					this.SocialAchivEnumerator = this.GameAsset.socialAchives.GetEnumerator();
					while (this.SocialAchivEnumerator.MoveNext())
					{
						this.CurrentSocialAchiv = this.SocialAchivEnumerator.Current;
						this.SocialAchivEntry = new MultiMissionLevelUp(this.Owner.StorageManager, this.CurrentSocialAchiv);
						this.Owner.Trophies.Add(this.SocialAchivEntry);
					}
					this.LeaderboardEnumerator = this.GameAsset.socialLeaderboard.GetEnumerator();
					while (this.LeaderboardEnumerator.MoveNext())
					{
						this.CurrentLeaderboard = this.LeaderboardEnumerator.Current;
						this.LeaderboardEntry = new SingleMissionLevelUp(this.Owner.StorageManager, this.CurrentLeaderboard);
						this.Owner.BonusProgressesProperty.Add(this.LeaderboardEntry);
					}
					this.RunaEnumerator = this.GameAsset.runas.GetEnumerator();
					while (this.RunaEnumerator.MoveNext())
					{
						this.CurrentRuna = this.RunaEnumerator.Current;
						this.RunaEntry = new RunaLevelUpObject(this.Owner.StorageManager, this.CurrentRuna);
						this.Owner.Quests.Add(this.RunaEntry);
					}
					this.AmuletEnumerator = this.GameAsset.amulets.GetEnumerator();
					while (this.AmuletEnumerator.MoveNext())
					{
						this.CurrentAmulet = this.AmuletEnumerator.Current;
						// Every amulet gets the same timer value, read from
						// eventSetting.amuletTimer once per amulet.
						this.AmuletEntry = new AmuletLevelUp(this.Owner.StorageManager, this.CurrentAmulet, this.GameAsset.eventSetting.amuletTimer.IFHHFGJKONK());
						this.Owner.Boosts.Add(this.AmuletEntry);
					}
					// PreviousLevel starts null and only main world levels update it; it is not
					// reset between worlds, so a later world's first level depends on the previous
					// world's last main level. For worlds A (a1, a2) and B (b1), b1's condition is
					// built with a2 and a1's with null.
					this.PreviousLevel = null;
					this.WorldEnumerator = this.GameAsset.worlds.GetEnumerator();
					while (this.WorldEnumerator.MoveNext())
					{
						this.CurrentWorld = this.WorldEnumerator.Current;
						// The world link wraps the level that was last in the chain when this
						// world starts, which is null for the first world.
						this.WorldLink = new Telravo.LevelUp.ObjectGroupCondition(this.PreviousLevel);
						this.WorldEntry = new WorldLevelUp(this.Owner.StorageManager, this.CurrentWorld, this.WorldLink);
						this.MissionEnumerator = this.CurrentWorld.missions.GetEnumerator();
						while (this.MissionEnumerator.MoveNext())
						{
							this.CurrentMission = this.MissionEnumerator.Current;
							// Missions are built before the world's levels and refer to the same
							// WorldEntry, which is added to the world list only after all of its
							// levels and gates.
							this.MissionEntry = new MissionLevelUp(this.Owner.StorageManager, this.CurrentMission, this.WorldEntry);
							this.Owner.Missions.Add(this.MissionEntry);
						}
						this.LevelEnumerator = this.CurrentWorld.levels.GetEnumerator();
						while (this.LevelEnumerator.MoveNext())
						{
							this.CurrentLevel = this.LevelEnumerator.Current;
							// A main level's condition combines the level before it in the chain
							// with its own world.
							this.LevelCondition = new Telravo.LevelUp.LevelUpCondition(this.PreviousLevel, this.WorldEntry);
							this.LevelEntry = new StarLevelUp(this.Owner.StorageManager, this.CurrentLevel, this.LevelCondition, this.WorldEntry, false);
							this.PreviousLevel = this.LevelEntry;
							this.Owner.LevelProgresses.Add(this.LevelEntry);
							// Gate levels are appended right after the level that owns the gate,
							// so LevelProgresses runs level, its gate levels, then the next main
							// level.
							this.GateEnumerator = this.CurrentLevel.gates.GetEnumerator();
							while (this.GateEnumerator.MoveNext())
							{
								this.CurrentGate = this.GateEnumerator.Current;
								// A gate depends on its owning level, the gate's first level
								// depends on the gate, and each later gate level depends on the
								// one before. For a gate with levels g0, g1, g2: g0 waits on the
								// gate, g1 on g0, g2 on g1.
								this.GateLink = new Telravo.LevelUp.ObjectGroupCondition(this.LevelEntry);
								this.GateEntry = new GateTimerObject(this.Owner.StorageManager, this.CurrentGate, this.GateLink, this.CurrentGate.timer.ACFFMIEPMOL());
								this.Owner.Buffs.Add(this.GateEntry);
								this.GateLevelTrigger = new Telravo.LevelUp.ObjectGroupCondition(this.GateEntry);
								// levels[0] is read before the loop, so every gate needs at least
								// one level; the loop then starts at index 1.
								this.GateLevelEntry = new StarLevelUp(this.Owner.StorageManager, this.CurrentGate.levels[0], this.GateLevelTrigger, this.WorldEntry, false);
								this.Owner.LevelProgresses.Add(this.GateLevelEntry);
								// PreviousGateLevel tracks only this gate's chain and never feeds
								// PreviousLevel, so gate levels stay off the main progression
								// chain.
								this.PreviousGateLevel = this.GateLevelEntry;
								this.LevelIndex = 1;
								while (this.LevelIndex < this.CurrentGate.levels.Count)
								{
									this.ChainLink = new Telravo.LevelUp.ObjectGroupCondition(this.PreviousGateLevel);
									this.NextGateLevelEntry = new StarLevelUp(this.Owner.StorageManager, this.CurrentGate.levels[this.LevelIndex], this.ChainLink, this.WorldEntry, false);
									this.Owner.LevelProgresses.Add(this.NextGateLevelEntry);
									this.PreviousGateLevel = this.NextGateLevelEntry;
									this.LevelIndex++;
								}
							}
						}
						this.Owner.GetWorlds().Add(this.WorldEntry);
					}
					// The tutorial level's condition wraps a new LevelUpObject around the tutorial
					// asset itself, and its world is element 0 of FPIHOFNIADA(). It is the only
					// StarLevelUp built here with true as its last argument.
					this.TutorialLink = new Telravo.LevelUp.ObjectGroupCondition(new Telravo.LevelUp.LevelUpObject(this.GameAsset.tutorial));
					this.Owner.LevelProgresses.Add(new StarLevelUp(this.Owner.StorageManager, this.GameAsset.tutorial, this.TutorialLink, this.Owner.FPIHOFNIADA()[0], true));
					this.ChestEnumerator = this.GameAsset.chests.GetEnumerator();
					while (this.ChestEnumerator.MoveNext())
					{
						this.CurrentChest = this.ChestEnumerator.Current;
						this.ChestEntry = new ChestLevelUpObject(this.Owner.StorageManager, this.CurrentChest);
						this.Owner.ChestProgressesProperty.Add(this.ChestEntry);
					}
					this.HeroEnumerator = this.GameAsset.heroes.GetEnumerator();
					while (this.HeroEnumerator.MoveNext())
					{
						this.CurrentHero = this.HeroEnumerator.Current;
						this.HeroEntry = new WeaponTreeSkillUpgrade(this.Owner.StorageManager, this.CurrentHero);
						// Each hero goes into Perks2, and its base, middle and ultra skill trees
						// go into Perks in that order; the tutorial hero is appended after all
						// regular heroes.
						this.Owner.Perks2.Add(this.HeroEntry);
						this.BaseSkillTreeEnumerator = this.CurrentHero.base_skillTrees.GetEnumerator();
						while (this.BaseSkillTreeEnumerator.MoveNext())
						{
							this.CurrentBaseSkillTree = this.BaseSkillTreeEnumerator.Current;
							this.BaseSkillTreeEntry = new SkillTreesLevelUpObject(this.Owner.StorageManager, this.CurrentBaseSkillTree);
							this.Owner.Perks.Add(this.BaseSkillTreeEntry);
						}
						this.MiddleSkillTreeEnumerator = this.CurrentHero.middle_skillTrees.GetEnumerator();
						while (this.MiddleSkillTreeEnumerator.MoveNext())
						{
							this.CurrentMiddleSkillTree = this.MiddleSkillTreeEnumerator.Current;
							this.MiddleSkillTreeEntry = new SkillTreesLevelUpObject(this.Owner.StorageManager, this.CurrentMiddleSkillTree);
							this.Owner.Perks.Add(this.MiddleSkillTreeEntry);
						}
						this.UltraSkillTreeEnumerator = this.CurrentHero.ultra_skillTrees.GetEnumerator();
						while (this.UltraSkillTreeEnumerator.MoveNext())
						{
							this.CurrentUltraSkillTree = this.UltraSkillTreeEnumerator.Current;
							this.UltraSkillTreeEntry = new SkillTreesLevelUpObject(this.Owner.StorageManager, this.CurrentUltraSkillTree);
							this.Owner.Perks.Add(this.UltraSkillTreeEntry);
						}
					}
					this.TutorialHeroEntry = new WeaponTreeSkillUpgrade(this.Owner.StorageManager, this.GameAsset.tutorial_hero);
					this.Owner.Perks2.Add(this.TutorialHeroEntry);
					this.WeaponTreeEnumerator = this.GameAsset.weaponTree.GetEnumerator();
					while (this.WeaponTreeEnumerator.MoveNext())
					{
						this.CurrentWeaponTree = this.WeaponTreeEnumerator.Current;
						this.WeaponTreeEntry = new WeaponTreeLevelUp(this.Owner.StorageManager, this.CurrentWeaponTree);
						this.Owner.Upgrades.Add(this.WeaponTreeEntry);
						// Any weapon-tree sub-list may be null and is then skipped. Broken,
						// started and regular weapons go to Weapons, while started and regular
						// shields go to WeaponCatalog.
						if (this.CurrentWeaponTree.brokenWeapon != null)
						{
							this.BrokenWeaponEnumerator = this.CurrentWeaponTree.brokenWeapon.GetEnumerator();
							while (this.BrokenWeaponEnumerator.MoveNext())
							{
								this.CurrentBrokenWeapon = this.BrokenWeaponEnumerator.Current;
								this.BrokenWeaponEntry = new WeaponLevelUp(this.Owner.StorageManager, this.CurrentBrokenWeapon);
								this.Owner.Weapons.Add(this.BrokenWeaponEntry);
							}
						}
						if (this.CurrentWeaponTree.startedWeapon != null)
						{
							this.StartedWeaponEnumerator = this.CurrentWeaponTree.startedWeapon.GetEnumerator();
							while (this.StartedWeaponEnumerator.MoveNext())
							{
								this.CurrentStartedWeapon = this.StartedWeaponEnumerator.Current;
								this.StartedWeaponEntry = new WeaponLevelUp(this.Owner.StorageManager, this.CurrentStartedWeapon);
								this.Owner.Weapons.Add(this.StartedWeaponEntry);
							}
						}
						if (this.CurrentWeaponTree.startedShields != null)
						{
							this.StartedShieldEnumerator = this.CurrentWeaponTree.startedShields.GetEnumerator();
							while (this.StartedShieldEnumerator.MoveNext())
							{
								this.CurrentStartedShield = this.StartedShieldEnumerator.Current;
								this.StartedShieldEntry = new WeaponLevelUp(this.Owner.StorageManager, this.CurrentStartedShield);
								this.Owner.WeaponCatalog.Add(this.StartedShieldEntry);
							}
						}
						if (this.CurrentWeaponTree.weapons != null)
						{
							this.WeaponEnumerator = this.CurrentWeaponTree.weapons.GetEnumerator();
							while (this.WeaponEnumerator.MoveNext())
							{
								this.CurrentWeapon = this.WeaponEnumerator.Current;
								this.WeaponEntry = new WeaponLevelUp(this.Owner.StorageManager, this.CurrentWeapon);
								this.Owner.Weapons.Add(this.WeaponEntry);
							}
						}
						if (this.CurrentWeaponTree.shields != null)
						{
							this.ShieldEnumerator = this.CurrentWeaponTree.shields.GetEnumerator();
							while (this.ShieldEnumerator.MoveNext())
							{
								this.CurrentShield = this.ShieldEnumerator.Current;
								this.ShieldEntry = new WeaponLevelUp(this.Owner.StorageManager, this.CurrentShield);
								this.Owner.WeaponCatalog.Add(this.ShieldEntry);
							}
						}
					}
					this.ItemEnumerator = this.GameAsset.items.GetEnumerator();
					while (this.ItemEnumerator.MoveNext())
					{
						this.CurrentItem2 = this.ItemEnumerator.Current;
						this.ItemEntry = new ItemLevelUp(this.Owner.StorageManager, this.CurrentItem2);
						this.Owner.Upgrades2.Add(this.ItemEntry);
					}
					this.TalentEnumerator = this.GameAsset.talents.GetEnumerator();
					while (this.TalentEnumerator.MoveNext())
					{
						this.CurrentTalent = this.TalentEnumerator.Current;
						this.TalentEntry = new TalentEntry(this.Owner.StorageManager, this.CurrentTalent);
						this.Owner.Talents.Add(this.TalentEntry);
					}
					this.Owner.Profile = new WaveProgressTimerObject(this.Owner.StorageManager, this.GameAsset.eventSetting, this.GameAsset.eventSetting.avalibleTimer.BBJNKEFHPCF());
					this.Owner.Gems = new AssetTimerLevelUp(this.Owner.StorageManager, this.GameAsset.eventSetting, this.GameAsset.eventSetting.timeToSpawnKey.PNGGJKKIFFD());
					this.LastAvailableWorld = this.Owner.GetLastAvalibleWorld();
					this.LastAvailableWorldAsset = (((Telravo.LevelUp.LevelUpObject)this.LastAvailableWorld).GetValueText() as Defense.Core.Assets.WorldAsset);
					this.Owner.PLGJCILJFLP(new ChestTimerObject(this.Owner.StorageManager, this.GameAsset.eventSetting, this.LastAvailableWorldAsset.chestTimerToOpen.GFJCBCIJNNJ()));
					// The three counters share Catalog as their source and differ only in the key
					// each one reads.
					this.Owner.talentPoints = new Telravo.LevelUp.LevelUpCounter<LevelUpConfig, int>(this.Owner.Catalog, this.Owner.GetProtectedKey());
					this.Owner.availablePoints = new Telravo.LevelUp.LevelUpCounter<LevelUpConfig, int>(this.Owner.Catalog, this.Owner.GetEncryptedKeyLiteral());
					this.Owner.amuletTable = new Telravo.LevelUp.LevelUpCounter<LevelUpConfig, int>(this.Owner.Catalog, this.Owner.GetDecryptedText());
					this.Current5 = null;
					// Yielding here ends the heavy build step; the runner resumes in state 1 on a
					// later call.
					this.State = 1;
					return true;
				case 1u:
					// Step two uses the structures built above to start timers that are not yet
					// running and to apply those that have finished.
					if (this.Owner.Gems.IsCompleted(true) && this.Owner.Gems.ReadWasGet4())
					{
						this.Owner.ReloadAsset();
					}
					if (this.Owner.Catalog.IsRewardDiamondUnlocked() && !this.Owner.Relics.IsStarted())
					{
						this.Owner.ReloadStateIfNeeded();
					}
					// This can reach ReloadAsset a second time in the same pass, independently of
					// the check on the lines above.
					if (this.Owner.Catalog.IsRewardDiamondOn() && !this.Owner.Gems.IsStarted())
					{
						this.Owner.ReloadAsset();
					}
					if (!this.Owner.Timer.IsStarted())
					{
						// Passing TimeSpan.Zero starts Timer with no extra offset.
						this.Owner.StartTimer(System.TimeSpan.Zero);
					}
					if (!this.Owner.RerollTimerProperty.IsStarted())
					{
						this.Owner.CommitLevelState();
					}
					if (this.Owner.Catalog.OnPostSave())
					{
						// World progress is applied only when OnPostSave() holds and the object
						// from GHHNLGBKIEG() either fails MNDLLPEOFCB() or is completed or
						// snapshotted.
						if (!this.Owner.GHHNLGBKIEG().MNDLLPEOFCB() || this.Owner.GHHNLGBKIEG().IsCompletedOrSnapshot(true))
						{
							this.Owner.ApplyWorldProgress();
						}
					}
					// The start check runs before the completion check, so a rank timer started
					// here is also tested by IsCompleted(false) in the same pass.
					if (!this.Owner.Rank.OnDatabaseLost())
					{
						this.Owner.Rank.StartTimer();
					}
					if (this.Owner.Rank.IsCompleted(false))
					{
						this.Owner.ApplyRank();
					}
					// Mission slots are filled after every timer has been started or applied, and
					// IsPreviewing is cleared before the last yield.
					this.Owner.FillMissionSlots();
					this.Owner.IsPreviewing = false;
					this.Current5 = null;
					this.State = 2;
					return true;
				case 2u:
					// First-run setup indexes Upgrades2[1], so the asset's items list needs at
					// least two entries. The block ends by flushing the storage manager's pending
					// values.
					if (!this.Owner.Catalog.GetNoFirstFlag())
					{
						this.Owner.Upgrades2[1].AddFirst2(1);
						this.Owner.Catalog.SetNoFirstBase(false);
						Defense.GUI.GuiMessenger.GGMHJCJFLLJ("Progress", string.Empty);
						this.Owner.StorageManager.FlushDirtyValuesForEach();
					}
					// When level0Trigger is pending, the second tutorial item's key is set to 0
					// and the first one's to 1, so tutorialItems needs at least two entries.
					if (PlayerStateChecks.IsTriggerPending(this.GameAsset.level0Trigger))
					{
						this.Owner.Catalog.SetItemKeyBase(((Telravo.Serialized.Scriptable)this.GameAsset.tutorialItems[1]).GetIdString(), 0);
						this.Owner.Catalog.SetItemKey(this.GameAsset.tutorialItems[0].PNGGJKKIFFD(), 1);
					}
					// OnComplete runs while State is still -1 and before false is returned, so
					// callers see completion before the enumeration ends.
					this.OnComplete();
					this.State = -1;
					break;
				}
				return false;
			}

			[System.Runtime.CompilerServices.SpecialName]
			private object CurrentItem()
			{
				// Current5 is set to null before each yield, so the enumerator only ever reports
				// null and the steps pass no value to the runner.
				return this.Current5;
			}
		}
	}
}
