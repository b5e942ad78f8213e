/*
 * Builds the game's level-up model in a coroutine on LevelUpInitializer. The file also holds a
 * helper that sums values. MoveNext11 runs one stage per call. Stage 0 creates the storage
 * manager, registers six event listeners, replaces every Owner list and fills the lists from
 * GameAsset, linking worlds, levels and gates into unlock chains. Stage 1 reconciles timers and
 * event state, and stage 2 runs first-run and tutorial setup and then calls OnComplete. Every
 * level-up object is built over the one Owner.StorageManager, so that manager is created first.
 * PriceSumAccumulator keeps one running int total, and each of its Add methods grows the total by
 * a value read from an amulet or a weapon.
 */
using System;
using Telravo.Serialized;
using System.Collections.Generic;
using Defense.Core;
using Defense.GUI;
using Telravo.LevelUp;
using Defense.Core.Assets;

namespace Defense.LevelUp
{
	public partial class LevelUpManager : Telravo.Singleton<LevelUpManager>
	{
		private sealed partial class LevelUpInitializer
		{
			/// <summary>
			/// Runs the stage that State names and reports whether more stages remain. It returns
			/// true after stages 0 and 1, with Current5 set to null, so each yield is only a pause.
			/// It returns false after stage 2 or for any other State. Example: a fresh run takes
			/// three calls, which return true, true, false.
			/// </summary>
			public bool MoveNext11()
			{
				int state = State;
				// State is reset to -1 before the stage body runs. If a stage throws, the next
				// call therefore matches no case and returns false instead of rerunning a
				// half-finished stage.
				State = -1;
				switch (state)
				{
				case 0:
					Defense.GUI.GuiMessenger.Send("Gameplay", string.Empty);
					// Every level-up object below takes this StorageManager, keyed by
					// LevelUpManager.EntryKey, so it must exist before any of them.
					Owner.StorageManager = new Telravo.Soomla.StorageManager(LevelUpManager.EntryKey);
					Owner.SetTrigger(new Trigger(Owner.StorageManager));
					Owner.ContentTrackerProperty = new LevelUpPanel(Owner.StorageManager, GameAsset);
					Telravo.LevelUp.LevelUpEventManager.PrimaryHandlers.AddListener(Owner.OnLevelUpObjectChanged);
					Telravo.LevelUp.LevelUpEventManager.SecondaryHandlers.AddListener(Owner.OnLevelUpObjectGranted);
					Telravo.LevelUp.LevelUpEventManager.TertiaryHandlers.AddListener(Owner.OnLevelUpObjectRewarded);
					Telravo.LevelUp.LevelUpEventManager.QuaternaryHandlers.AddListener(Owner.HandleGemReward);
					Telravo.LevelUp.LevelUpEventManager.QuinaryHandlers.AddListener(Owner.ShowContentCard);
					Telravo.LevelUp.LevelUpEventManager.SenaryHandlers.AddListener(Owner.ShowLevelUpCard);
					// Each list is replaced with a new empty one rather than cleared. Entries from
					// an earlier run are dropped, and any outside reference to an old list keeps
					// its old contents.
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
					Owner.SetLevelUpConfig(new LevelUpConfig(Owner.StorageManager, GameAsset));
					Owner.Timer = new EventSettingTimerObject(Owner.StorageManager, GameAsset.eventSetting);
					Owner.RerollTimerProperty = new ItemAdsTimerObject(Owner.StorageManager, GameAsset.eventSetting);
					Owner.Rank = new CardShopTimer(Owner.StorageManager, GameAsset.eventSetting);
					Owner.Progression = new UnitLevelUp(Owner.StorageManager, GameAsset);
					// TimedLevelUp receives the first-offer wait time read from the event settings
					// when it is constructed.
					Owner.SetLevelUpSource(new TimedLevelUp(Owner.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.firstOfferWaitTimer.GetWaitTime()));
					// Achievements, social achievements, leaderboards, runas and amulets each map
					// one asset to one entry, in asset order, with no links between entries.
					foreach (var achiv in GameAsset.achivs)
					{
						CurrentAchiv = achiv;
						AchivEntry = new AchievementLevelUp(Owner.StorageManager, CurrentAchiv);
						Owner.Achievements.Add(AchivEntry);
					}
					foreach (var socialAchiv in GameAsset.socialAchives)
					{
						CurrentSocialAchiv = socialAchiv;
						SocialAchivEntry = new MultiMissionLevelUp(Owner.StorageManager, CurrentSocialAchiv);
						Owner.Trophies.Add(SocialAchivEntry);
					}
					foreach (var leaderboard in GameAsset.socialLeaderboard)
					{
						CurrentLeaderboard = leaderboard;
						LeaderboardEntry = new SingleMissionLevelUp(Owner.StorageManager, CurrentLeaderboard);
						Owner.BonusProgressesProperty.Add(LeaderboardEntry);
					}
					foreach (var runa in GameAsset.runas)
					{
						CurrentRuna = runa;
						RunaEntry = new RunaLevelUpObject(Owner.StorageManager, CurrentRuna);
						Owner.Quests.Add(RunaEntry);
					}
					foreach (var amulet in GameAsset.amulets)
					{
						CurrentAmulet = amulet;
						// Every amulet gets the duration read from the event setting's amulet
						// timer, and that duration is fetched again for each amulet.
						AmuletEntry = new AmuletLevelUp(Owner.StorageManager, CurrentAmulet, GameAsset.eventSetting.amuletTimer.GetDuration());
						Owner.Boosts.Add(AmuletEntry);
					}
					// PreviousLevel threads one unlock chain through all worlds. It starts null
					// and is moved only by main levels, never by gate levels.
					PreviousLevel = null;
					foreach (var world in GameAsset.worlds)
					{
						CurrentWorld = world;
						// A world's condition wraps the last main level of the previous world, or
						// wraps null for the first world.
						WorldLink = new Telravo.LevelUp.ObjectGroupCondition(PreviousLevel);
						WorldEntry = new WorldLevelUp(Owner.StorageManager, CurrentWorld, WorldLink);
						foreach (var mission in CurrentWorld.missions)
						{
							CurrentMission = mission;
							// Missions point at their world entry and join Owner.Missions in world
							// order.
							MissionEntry = new MissionLevelUp(Owner.StorageManager, CurrentMission, WorldEntry);
							Owner.Missions.Add(MissionEntry);
						}
						foreach (var level in CurrentWorld.levels)
						{
							CurrentLevel = level;
							// Each main level is gated by the previous main level and by its own
							// world. Example: world A with levels L1 and L2, then world B with
							// level L3, gives L1 on (null, A), L2 on (L1, A), world B on L2, and
							// L3 on (L2, B).
							LevelCondition = new Telravo.LevelUp.LevelUpCondition(PreviousLevel, WorldEntry);
							LevelEntry = new StarLevelUp(Owner.StorageManager, CurrentLevel, LevelCondition, WorldEntry, true);
							PreviousLevel = LevelEntry;
							Owner.LevelProgresses.Add(LevelEntry);
							// Gates hang off the level that owns them and do not move
							// PreviousLevel. The next main level therefore still follows
							// LevelEntry and not the last level in the gate's chain.
							foreach (var gate in CurrentLevel.gates)
							{
								CurrentGate = gate;
								GateLink = new Telravo.LevelUp.ObjectGroupCondition(LevelEntry);
								GateEntry = new GateTimerObject(Owner.StorageManager, CurrentGate, GateLink, CurrentGate.timer.GetTimeSpan());
								Owner.Buffs.Add(GateEntry);
								GateLevelTrigger = new Telravo.LevelUp.ObjectGroupCondition(GateEntry);
								// Gate levels form their own chain: the first one unlocks from the
								// gate timer object and each later one from the level before it. A
								// gate must list at least one level, because levels[0] is read
								// without a guard.
								GateLevelEntry = new StarLevelUp(Owner.StorageManager, CurrentGate.levels[0], GateLevelTrigger, WorldEntry, true);
								Owner.LevelProgresses.Add(GateLevelEntry);
								PreviousGateLevel = GateLevelEntry;
								// Example: a gate with levels g0, g1 and g2 gives g1 on g0 and g2
								// on g1. A gate with a single level skips this loop.
								for (LevelIndex = 1; LevelIndex < CurrentGate.levels.Count; LevelIndex++)
								{
									ChainLink = new Telravo.LevelUp.ObjectGroupCondition(PreviousGateLevel);
									NextGateLevelEntry = new StarLevelUp(Owner.StorageManager, CurrentGate.levels[LevelIndex], ChainLink, WorldEntry, false);
									Owner.LevelProgresses.Add(NextGateLevelEntry);
									PreviousGateLevel = NextGateLevelEntry;
								}
							}
						}
						// The world is added after its levels, so Skills keeps the order of
						// GameAsset.worlds.
						Owner.Skills.Add(WorldEntry);
					}
					// The tutorial level sits outside the world chain. Its condition wraps a
					// LevelUpObject built over the tutorial asset itself, and it is attached to
					// the first world. The collection returned by GetWorlds() must therefore not
					// be empty.
					TutorialLink = new Telravo.LevelUp.ObjectGroupCondition(new Telravo.LevelUp.LevelUpObject(GameAsset.tutorial));
					Owner.LevelProgresses.Add(new StarLevelUp(Owner.StorageManager, GameAsset.tutorial, TutorialLink, Owner.GetWorlds()[0], true));
					foreach (var chest in GameAsset.chests)
					{
						CurrentChest = chest;
						ChestEntry = new ChestLevelUpObject(Owner.StorageManager, CurrentChest);
						Owner.ChestProgressesProperty.Add(ChestEntry);
					}
					// Each hero adds one entry to Perks2 and adds all of its base, middle and
					// ultra skill trees to the shared Perks list, in that order. These tree lists
					// are enumerated without null checks.
					foreach (var hero in GameAsset.heroes)
					{
						CurrentHero = hero;
						HeroEntry = new WeaponTreeSkillUpgrade(Owner.StorageManager, CurrentHero);
						Owner.Perks2.Add(HeroEntry);
						foreach (var baseTree in CurrentHero.base_skillTrees)
						{
							CurrentBaseSkillTree = baseTree;
							BaseSkillTreeEntry = new SkillTreesLevelUpObject(Owner.StorageManager, CurrentBaseSkillTree);
							Owner.Perks.Add(BaseSkillTreeEntry);
						}
						foreach (var middleTree in CurrentHero.middle_skillTrees)
						{
							CurrentMiddleSkillTree = middleTree;
							MiddleSkillTreeEntry = new SkillTreesLevelUpObject(Owner.StorageManager, CurrentMiddleSkillTree);
							Owner.Perks.Add(MiddleSkillTreeEntry);
						}
						foreach (var ultraTree in CurrentHero.ultra_skillTrees)
						{
							CurrentUltraSkillTree = ultraTree;
							UltraSkillTreeEntry = new SkillTreesLevelUpObject(Owner.StorageManager, CurrentUltraSkillTree);
							Owner.Perks.Add(UltraSkillTreeEntry);
						}
					}
					// The tutorial hero is appended after all regular heroes in Perks2.
					TutorialHeroEntry = new WeaponTreeSkillUpgrade(Owner.StorageManager, GameAsset.tutorial_hero);
					Owner.Perks2.Add(TutorialHeroEntry);
					foreach (var weaponTree in GameAsset.weaponTree)
					{
						CurrentWeaponTree = weaponTree;
						WeaponTreeEntry = new WeaponTreeLevelUp(Owner.StorageManager, CurrentWeaponTree);
						Owner.Upgrades.Add(WeaponTreeEntry);
						// Each weapon-tree sub-list may be null and is then skipped. Broken,
						// started and regular weapons go to Weapons, while started shields and
						// shields go to WeaponCatalog.
						if (CurrentWeaponTree.brokenWeapon != null)
						{
							foreach (var brokenWeapon in CurrentWeaponTree.brokenWeapon)
							{
								CurrentBrokenWeapon = brokenWeapon;
								BrokenWeaponEntry = new WeaponLevelUp(Owner.StorageManager, CurrentBrokenWeapon);
								Owner.Weapons.Add(BrokenWeaponEntry);
							}
						}
						if (CurrentWeaponTree.startedWeapon != null)
						{
							foreach (var startedWeapon in CurrentWeaponTree.startedWeapon)
							{
								CurrentStartedWeapon = startedWeapon;
								StartedWeaponEntry = new WeaponLevelUp(Owner.StorageManager, CurrentStartedWeapon);
								Owner.Weapons.Add(StartedWeaponEntry);
							}
						}
						if (CurrentWeaponTree.startedShields != null)
						{
							foreach (var startedShield in CurrentWeaponTree.startedShields)
							{
								CurrentStartedShield = startedShield;
								StartedShieldEntry = new WeaponLevelUp(Owner.StorageManager, CurrentStartedShield);
								Owner.WeaponCatalog.Add(StartedShieldEntry);
							}
						}
						if (CurrentWeaponTree.weapons != null)
						{
							foreach (var weapon in CurrentWeaponTree.weapons)
							{
								CurrentWeapon = weapon;
								WeaponEntry = new WeaponLevelUp(Owner.StorageManager, CurrentWeapon);
								Owner.Weapons.Add(WeaponEntry);
							}
						}
						if (CurrentWeaponTree.shields != null)
						{
							foreach (var shield in CurrentWeaponTree.shields)
							{
								CurrentShield = shield;
								ShieldEntry = new WeaponLevelUp(Owner.StorageManager, CurrentShield);
								Owner.WeaponCatalog.Add(ShieldEntry);
							}
						}
					}
					foreach (var item in GameAsset.items)
					{
						CurrentItem2 = item;
						ItemEntry = new ItemLevelUp(Owner.StorageManager, CurrentItem2);
						// Items are added through the list that GetItemProgresses() returns, not
						// through a list field assigned in this stage.
						Owner.GetItemProgresses().Add(ItemEntry);
					}
					foreach (var talent in GameAsset.talents)
					{
						CurrentTalent = talent;
						TalentEntry = new TalentEntry(Owner.StorageManager, CurrentTalent);
						Owner.Talents.Add(TalentEntry);
					}
					// Profile and Gems take their periods from event-setting timers, and stage 1
					// reads both of them.
					Owner.Profile = new WaveProgressTimerObject(Owner.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.avalibleTimer.GetInterval());
					Owner.Gems = new AssetTimerLevelUp(Owner.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.timeToSpawnKey.GetPeriod());
					LastAvailableWorld = Owner.GetLastAvalibleWorld();
					// The last available world's stored text must be a WorldAsset, because the
					// as-cast gives null otherwise and the next statement reads chestTimerToOpen
					// from it. The chest timer's length therefore follows the furthest available
					// world.
					LastAvailableWorldAsset = LastAvailableWorld.GetStoredText() as Defense.Core.Assets.WorldAsset;
					Owner.SetChestTimer(new ChestTimerObject(Owner.StorageManager, GameAsset.eventSetting, LastAvailableWorldAsset.chestTimerToOpen.GetTimeSpan()));
					// The three counters share Owner.Catalog and differ only in the key that Owner
					// supplies for each one.
					Owner.talentPoints = new Telravo.LevelUp.LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetProtectedKey());
					Owner.availablePoints = new Telravo.LevelUp.LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetEncryptedKeyLiteral());
					Owner.amuletTable = new Telravo.LevelUp.LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetDecryptedText());
					// Yielding null here splits the heavy build above from the checks in stage 1,
					// which run on the next call.
					Current5 = null;
					State = 1;
					return true;
				case 1:
					// Stage 1 checks run in order and each acts on its own, so a later check sees
					// what earlier calls changed. ReloadAsset can run twice in one pass, here and
					// again further down.
					if (Owner.Gems.IsCompleted(true) && Owner.Gems.ReadWasGet2())
					{
						Owner.ReloadAsset();
					}
					if (Owner.Catalog.IsRewardDiamondUnlocked() && !Owner.Relics.OnDatabaseLost())
					{
						Owner.ReloadStateIfNeeded();
					}
					if (Owner.Catalog.IsRewardDiamondOn() && !Owner.Gems.OnDatabaseLost())
					{
						Owner.ReloadAsset();
					}
					// A timer that is not running is started with a zero delay.
					if (!Owner.Timer.IsRunning())
					{
						Owner.StartTimer(System.TimeSpan.Zero);
					}
					if (!Owner.RerollTimerProperty.OnDatabaseLost())
					{
						Owner.CommitLevelState();
					}
					// World progress is applied only while the catalog reports the event open, and
					// then only when the profile timer has not started or reports energy
					// available.
					if (Owner.Catalog.IsEventOpen())
					{
						if (!Owner.Profile.IsStarted() || Owner.Profile.GetEnergyAvailable(false))
						{
							Owner.ApplyWorldProgress();
						}
					}
					if (!Owner.Rank.OnDatabaseLost())
					{
						Owner.Rank.Restart();
					}
					// Rank is restarted, when needed, before its completion check, so ApplyRank
					// acts on the restarted state.
					if (Owner.Rank.IsCompletedOrSnapshot(false))
					{
						Owner.ApplyRank();
					}
					// Mission slots are filled after all of the timer checks, and IsPreviewing is
					// set true before the final stage.
					Owner.FillMissionSlots();
					Owner.IsPreviewing = true;
					Current5 = null;
					State = 2;
					return true;
				case 2:
					// The first-run block runs when the catalog's no-first state is false. It
					// calls AddFifth(0) on the second item entry, so Upgrades2 must hold at least
					// two entries. It then sets NoFirstFlag, sends a GUI message and calls the
					// storage manager's dirty-value flush.
					if (!Owner.Catalog.GetNoFirstState())
					{
						Owner.Upgrades2[1].AddFifth(0);
						Owner.Catalog.NoFirstFlag = false;
						Defense.GUI.GuiMessenger.Send("null", string.Empty);
						Owner.StorageManager.FlushDirtyValuesIterator();
					}
					// When the level-0 trigger has fired, both the first tutorial item's key name
					// and its key id are set to 1 in the catalog. tutorialItems must therefore
					// hold at least one entry.
					if (PlayerStateChecks.IsTriggered(GameAsset.level0Trigger))
					{
						Owner.Catalog.SetItemKey(GameAsset.tutorialItems[0].GetKeyName(), 1);
						Owner.Catalog.SetItemKeyBase(GameAsset.tutorialItems[0].GetKeyId(), 1);
					}
					// OnComplete runs before State is reset, and the return of false ends the
					// coroutine. Any later call also returns false.
					OnComplete();
					State = -1;
					break;
				}
				return false;
			}
			/// <summary>
			/// Every Current accessor returns Current5, which each stage sets to null, so the
			/// coroutine only ever yields null.
			/// </summary>
			private object CurrentObject2()
			{
				return Current5;
			}
			private object CurrentNonGeneric()
			{
				return Current5;
			}
			private object CurrentValue2()
			{
				return Current5;
			}
			/// <summary>
			/// Setting State to -1 makes any later MoveNext11 call fall through the switch and
			/// return false.
			/// </summary>
			public void Dispose7()
			{
				State = -1;
			}
			private object CurrentState()
			{
				return Current5;
			}
		}
		private sealed partial class PriceSumAccumulator
		{
			/// <summary>
			/// The running sum starts at 0, the int field default, and only grows through the Add
			/// methods. The additions are plain int adds, so unless checked arithmetic is on, a
			/// total past int.MaxValue wraps to a negative number.
			/// </summary>
			internal int total;
			internal void AddAmuletValueA(AmuletLevelUp amulet)
			{
				// Example: with total 7 and GetNewFlag returning 2, total becomes 9. The Add
				// methods differ only in the value they read. AddAmuletValueA, E and G all read
				// GetNewFlag, and AddAmuletValueD and H both read GetGradeForCheck.
				total = total + amulet.GetNewFlag();
			}
			internal void AddAmuletValueB(AmuletLevelUp amulet)
			{
				total = total + amulet.GetGradeTally();
			}
			internal void AddAmuletValueC(AmuletLevelUp amulet)
			{
				total = total + amulet.GetGradeLive();
			}
			internal void AddAmuletValueD(AmuletLevelUp amulet)
			{
				total = total + amulet.GetGradeForCheck();
			}
			internal void AddAmuletValueE(AmuletLevelUp amulet)
			{
				total = total + amulet.GetNewFlag();
			}
			internal void AddItemFieldValueA(WeaponLevelUp weapon)
			{
				// The weapon methods read either the CurrentGrade field (here and in
				// AddItemFieldValueB) or a getter. AddItemValueD and AddItemValueI both read
				// GetGradeForCheck.
				total = total + weapon.CurrentGrade;
			}
			internal void AddAmuletFieldValue(AmuletLevelUp amulet)
			{
				total = total + amulet.CurrentGrade;
			}
			internal void AddAmuletValueF(AmuletLevelUp amulet)
			{
				total = total + amulet.GetGradeBase();
			}
			internal void AddItemFieldValueB(WeaponLevelUp weapon)
			{
				total = total + weapon.CurrentGrade;
			}
			internal void AddItemValueC(WeaponLevelUp weapon)
			{
				total = total + weapon.GetGradeIndex();
			}
			internal void AddItemValueD(WeaponLevelUp weapon)
			{
				total = total + weapon.GetGradeForCheck();
			}
			internal void AddItemValueE(WeaponLevelUp weapon)
			{
				total = total + weapon.GetGradeTotal();
			}
			internal void AddItemValueF(WeaponLevelUp weapon)
			{
				total = total + weapon.GetNewFlag();
			}
			internal void AddItemValueG(WeaponLevelUp weapon)
			{
				total = total + weapon.GetGrade();
			}
			internal void AddItemValueH(WeaponLevelUp weapon)
			{
				total = total + weapon.GetGradeLive();
			}
			internal void AddAmuletValueG(AmuletLevelUp amulet)
			{
				total = total + amulet.GetNewFlag();
			}
			internal void AddItemValueI(WeaponLevelUp weapon)
			{
				total = total + weapon.GetGradeForCheck();
			}
			internal void AddAmuletValueH(AmuletLevelUp amulet)
			{
				total = total + amulet.GetGradeForCheck();
			}
			internal void AddAmuletValueI(AmuletLevelUp amulet)
			{
				total = total + amulet.GetGradeSlot();
			}
			internal void AddTimedAmuletValue(AmuletLevelUp amulet)
			{
				// The amulet is viewed as a CardUpgrade, and that view's GetGradeValue is added to
				// the total.
				total = total + ((CardUpgrade)amulet).GetGradeValue();
			}
			internal void AddAmuletValueJ(AmuletLevelUp amulet)
			{
				total = total + amulet.ReadStoredValue();
			}
			internal void AddItemValueJ(WeaponLevelUp weapon)
			{
				total = total + weapon.GetGradeValue();
			}
			internal void AddAmuletValueK(AmuletLevelUp amulet)
			{
				// This method adds the int returned by ClearSnapshot.
				total = total + amulet.ClearSnapshot();
			}
		}
	}
}
