/*
 * Builds the LevelUpManager's whole progress model in three steps, one per call to MoveNext, with
 * null as Current between steps. Step 0 creates the shared StorageManager, registers the event
 * listeners, and turns each GameAsset collection into progress objects that read and write through
 * that storage. Step 1 reconciles timers and counters with what was loaded from storage. Step 2
 * does first-run and tutorial setup, then invokes OnComplete. State holds the next step to run and
 * is -1 while a step runs, after the last step, and after Dispose.
 */
using Defense.Core.Assets;
using Defense.GUI;
using Telravo;
using Telravo.LevelUp;
using Telravo.Serialized;
using Telravo.Soomla;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Defense.LevelUp
{
	public partial class LevelUpManager : Singleton<LevelUpManager>
	{
		private sealed partial class LevelUpInitializer : IDisposable, IEnumerator, IEnumerator<object>
		{
			/// <summary>
			/// Returns true after steps 0 and 1 and false after step 2. A trace from State 0 gives
			/// true (State 1), then true (State 2), then OnComplete and false. Later calls return
			/// false without invoking OnComplete, because -1 cast to uint matches no case.
			/// </summary>
			public bool MoveNext()
			{
				uint num = (uint)State;
				// State is cleared before the step runs, so if a step throws, later calls end the
				// iteration instead of repeating a half-finished step.
				State = -1;
				switch (num)
				{
				case 0u:
					GuiMessenger.ICOKEEPIMAK("gui@persec", string.Empty);
					// The storage must exist first, because every progress object and counter
					// built below takes it in its constructor.
					Owner.StorageManager = new Telravo.Soomla.StorageManager(LevelUpManager.EntryKey);
					Owner.LevelTrigger = new Trigger(Owner.StorageManager);
					Owner.ContentTrackerProperty = new LevelUpPanel(Owner.StorageManager, GameAsset);
					LevelUpEventManager.PrimaryHandlers.AddListener(Owner.MFIMINMHJNE);
					LevelUpEventManager.SecondaryHandlers.AddListener(Owner.OnLevelUpObjectGranted);
					LevelUpEventManager.TertiaryHandlers.AddListener(Owner.OnLevelUpObjectRewarded);
					LevelUpEventManager.QuaternaryHandlers.AddListener(Owner.HandleGemEarned);
					LevelUpEventManager.QuinaryHandlers.AddListener(Owner.ShowContentCard);
					LevelUpEventManager.SenaryHandlers.AddListener(Owner.ShowLevelUpCard);
					// The lists are replaced with new ones rather than cleared. They must exist
					// before the loops below add to them.
					Owner.LevelProgresses = new List<StarLevelUp>();
					Owner.Skills = new List<WorldLevelUp>();
					Owner.Perks2 = new List<WeaponTreeSkillUpgrade>();
					Owner.Talents = new List<TalentEntry>();
					Owner.Missions = new List<MissionLevelUp>();
					Owner.Upgrades2 = new List<ItemLevelUp>();
					Owner.OCIEFHLDCIM(new List<WeaponLevelUp>());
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
					Owner.BFKKGCPGNFA(new LevelUpConfig(Owner.StorageManager, GameAsset));
					Owner.Timer = new EventSettingTimerObject(Owner.StorageManager, GameAsset.eventSetting);
					Owner.RerollTimerProperty = new ItemAdsTimerObject(Owner.StorageManager, GameAsset.eventSetting);
					Owner.Rank = new CardShopTimer(Owner.StorageManager, GameAsset.eventSetting);
					Owner.Progression = new UnitLevelUp(Owner.StorageManager, GameAsset);
					Owner.Tier = new TimedLevelUp(Owner.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.firstOfferWaitTimer.MEEAIHNDMDF());
					// Each loop makes one progress object per asset entry, in asset order, so an
					// entry's index in the owner's list matches its index in the asset collection.
					AchivEnumerator = GameAsset.achivs.GetEnumerator();
					while (AchivEnumerator.MoveNext())
					{
						CurrentAchiv = AchivEnumerator.Current;
						AchivEntry = new AchievementLevelUp(Owner.StorageManager, CurrentAchiv);
						Owner.Achievements.Add(AchivEntry);
					}
					SocialAchivEnumerator = GameAsset.socialAchives.GetEnumerator();
					while (SocialAchivEnumerator.MoveNext())
					{
						CurrentSocialAchiv = SocialAchivEnumerator.Current;
						SocialAchivEntry = new MultiMissionLevelUp(Owner.StorageManager, CurrentSocialAchiv);
						Owner.Trophies.Add(SocialAchivEntry);
					}
					LeaderboardEnumerator = GameAsset.socialLeaderboard.GetEnumerator();
					while (LeaderboardEnumerator.MoveNext())
					{
						CurrentLeaderboard = LeaderboardEnumerator.Current;
						LeaderboardEntry = new SingleMissionLevelUp(Owner.StorageManager, CurrentLeaderboard);
						Owner.BonusProgressesProperty.Add(LeaderboardEntry);
					}
					RunaEnumerator = GameAsset.runas.GetEnumerator();
					while (RunaEnumerator.MoveNext())
					{
						CurrentRuna = RunaEnumerator.Current;
						RunaEntry = new RunaLevelUpObject(Owner.StorageManager, CurrentRuna);
						Owner.Quests.Add(RunaEntry);
					}
					AmuletEnumerator = GameAsset.amulets.GetEnumerator();
					while (AmuletEnumerator.MoveNext())
					{
						CurrentAmulet = AmuletEnumerator.Current;
						AmuletEntry = new AmuletLevelUp(Owner.StorageManager, CurrentAmulet, GameAsset.eventSetting.amuletTimer.BBJNKEFHPCF());
						Owner.Boosts.Add(AmuletEntry);
					}
					// PreviousLevel links the main levels into one chain that runs across worlds.
					// With worlds A (levels a1, a2) and B (level b1): A's link and a1's condition
					// wrap null, a2 depends on a1, B's link wraps a2, and b1 depends on a2.
					PreviousLevel = null;
					WorldEnumerator = GameAsset.worlds.GetEnumerator();
					while (WorldEnumerator.MoveNext())
					{
						CurrentWorld = WorldEnumerator.Current;
						// The world's link wraps the last main level of the previous world, or
						// null for the first world.
						WorldLink = new ObjectGroupCondition(PreviousLevel);
						WorldEntry = new WorldLevelUp(Owner.StorageManager, CurrentWorld, WorldLink);
						MissionEnumerator = CurrentWorld.missions.GetEnumerator();
						while (MissionEnumerator.MoveNext())
						{
							CurrentMission = MissionEnumerator.Current;
							// Missions belong to their world entry and take no level condition.
							MissionEntry = new MissionLevelUp(Owner.StorageManager, CurrentMission, WorldEntry);
							Owner.Missions.Add(MissionEntry);
						}
						LevelEnumerator = CurrentWorld.levels.GetEnumerator();
						while (LevelEnumerator.MoveNext())
						{
							CurrentLevel = LevelEnumerator.Current;
							LevelCondition = new LevelUpCondition(PreviousLevel, WorldEntry);
							LevelEntry = new StarLevelUp(Owner.StorageManager, CurrentLevel, LevelCondition, WorldEntry, false);
							// Only main levels update PreviousLevel. Gate levels therefore hang
							// off the main chain without breaking it.
							PreviousLevel = LevelEntry;
							Owner.LevelProgresses.Add(LevelEntry);
							// Each gate timer depends on the level it follows. The gate's first
							// level depends on the gate, and each later level depends on the one
							// before. A gate with levels g0, g1, g2 gives gate→g0→g1→g2. A gate
							// with no levels makes levels[0] throw, so each gate needs at least
							// one.
							GateEnumerator = CurrentLevel.gates.GetEnumerator();
							while (GateEnumerator.MoveNext())
							{
								CurrentGate = GateEnumerator.Current;
								GateLink = new ObjectGroupCondition(LevelEntry);
								GateEntry = new GateTimerObject(Owner.StorageManager, CurrentGate, GateLink, CurrentGate.timer.KIICCEKDDOD());
								Owner.Buffs.Add(GateEntry);
								GateLevelTrigger = new ObjectGroupCondition(GateEntry);
								GateLevelEntry = new StarLevelUp(Owner.StorageManager, CurrentGate.levels[0], GateLevelTrigger, WorldEntry, false);
								Owner.LevelProgresses.Add(GateLevelEntry);
								PreviousGateLevel = GateLevelEntry;
								LevelIndex = 1;
								while (LevelIndex < CurrentGate.levels.Count)
								{
									ChainLink = new ObjectGroupCondition(PreviousGateLevel);
									NextGateLevelEntry = new StarLevelUp(Owner.StorageManager, CurrentGate.levels[LevelIndex], ChainLink, WorldEntry, false);
									Owner.LevelProgresses.Add(NextGateLevelEntry);
									PreviousGateLevel = NextGateLevelEntry;
									LevelIndex++;
								}
							}
						}
						// The world entry is added only after its missions and levels have been
						// built.
						Owner.FPIHOFNIADA().Add(WorldEntry);
					}
					// The tutorial level is built after all worlds. Its condition wraps a
					// LevelUpObject made straight from the tutorial asset. It is assigned to the
					// first world entry, so at least one world must exist. Its last argument is
					// true, while every other StarLevelUp here passes false.
					TutorialLink = new ObjectGroupCondition(new LevelUpObject((Scriptable)GameAsset.tutorial));
					Owner.LevelProgresses.Add(new StarLevelUp(Owner.StorageManager, GameAsset.tutorial, TutorialLink, Owner.FPIHOFNIADA()[0], true));
					ChestEnumerator = GameAsset.chests.GetEnumerator();
					while (ChestEnumerator.MoveNext())
					{
						CurrentChest = ChestEnumerator.Current;
						ChestEntry = new ChestLevelUpObject(Owner.StorageManager, CurrentChest);
						Owner.ChestProgressesProperty.Add(ChestEntry);
					}
					HeroEnumerator = GameAsset.heroes.GetEnumerator();
					while (HeroEnumerator.MoveNext())
					{
						CurrentHero = HeroEnumerator.Current;
						HeroEntry = new WeaponTreeSkillUpgrade(Owner.StorageManager, CurrentHero);
						Owner.Perks2.Add(HeroEntry);
						// The base, middle and ultra skill trees of every hero go into one Perks
						// list, in that order for each hero.
						BaseSkillTreeEnumerator = CurrentHero.base_skillTrees.GetEnumerator();
						while (BaseSkillTreeEnumerator.MoveNext())
						{
							CurrentBaseSkillTree = BaseSkillTreeEnumerator.Current;
							BaseSkillTreeEntry = new SkillTreesLevelUpObject(Owner.StorageManager, CurrentBaseSkillTree);
							Owner.Perks.Add(BaseSkillTreeEntry);
						}
						MiddleSkillTreeEnumerator = CurrentHero.middle_skillTrees.GetEnumerator();
						while (MiddleSkillTreeEnumerator.MoveNext())
						{
							CurrentMiddleSkillTree = MiddleSkillTreeEnumerator.Current;
							MiddleSkillTreeEntry = new SkillTreesLevelUpObject(Owner.StorageManager, CurrentMiddleSkillTree);
							Owner.Perks.Add(MiddleSkillTreeEntry);
						}
						UltraSkillTreeEnumerator = CurrentHero.ultra_skillTrees.GetEnumerator();
						while (UltraSkillTreeEnumerator.MoveNext())
						{
							CurrentUltraSkillTree = UltraSkillTreeEnumerator.Current;
							UltraSkillTreeEntry = new SkillTreesLevelUpObject(Owner.StorageManager, CurrentUltraSkillTree);
							Owner.Perks.Add(UltraSkillTreeEntry);
						}
					}
					// The tutorial hero is appended after all regular heroes, so it is always the
					// last entry in Perks2.
					TutorialHeroEntry = new WeaponTreeSkillUpgrade(Owner.StorageManager, GameAsset.tutorial_hero);
					Owner.Perks2.Add(TutorialHeroEntry);
					WeaponTreeEnumerator = GameAsset.weaponTree.GetEnumerator();
					while (WeaponTreeEnumerator.MoveNext())
					{
						CurrentWeaponTree = WeaponTreeEnumerator.Current;
						WeaponTreeEntry = new WeaponTreeLevelUp(Owner.StorageManager, CurrentWeaponTree);
						Owner.Upgrades.Add(WeaponTreeEntry);
						// Any of a weapon tree's five lists may be null and is then skipped.
						// Broken, started and regular weapons go to Weapons, while started shields
						// and shields go to WeaponCatalog.
						if (CurrentWeaponTree.brokenWeapon != null)
						{
							BrokenWeaponEnumerator = CurrentWeaponTree.brokenWeapon.GetEnumerator();
							while (BrokenWeaponEnumerator.MoveNext())
							{
								CurrentBrokenWeapon = BrokenWeaponEnumerator.Current;
								BrokenWeaponEntry = new WeaponLevelUp(Owner.StorageManager, CurrentBrokenWeapon);
								Owner.Weapons.Add(BrokenWeaponEntry);
							}
						}
						if (CurrentWeaponTree.startedWeapon != null)
						{
							StartedWeaponEnumerator = CurrentWeaponTree.startedWeapon.GetEnumerator();
							while (StartedWeaponEnumerator.MoveNext())
							{
								CurrentStartedWeapon = StartedWeaponEnumerator.Current;
								StartedWeaponEntry = new WeaponLevelUp(Owner.StorageManager, CurrentStartedWeapon);
								Owner.Weapons.Add(StartedWeaponEntry);
							}
						}
						if (CurrentWeaponTree.startedShields != null)
						{
							StartedShieldEnumerator = CurrentWeaponTree.startedShields.GetEnumerator();
							while (StartedShieldEnumerator.MoveNext())
							{
								CurrentStartedShield = StartedShieldEnumerator.Current;
								StartedShieldEntry = new WeaponLevelUp(Owner.StorageManager, CurrentStartedShield);
								Owner.WeaponCatalog.Add(StartedShieldEntry);
							}
						}
						if (CurrentWeaponTree.weapons != null)
						{
							WeaponEnumerator = CurrentWeaponTree.weapons.GetEnumerator();
							while (WeaponEnumerator.MoveNext())
							{
								CurrentWeapon = WeaponEnumerator.Current;
								WeaponEntry = new WeaponLevelUp(Owner.StorageManager, CurrentWeapon);
								Owner.Weapons.Add(WeaponEntry);
							}
						}
						if (CurrentWeaponTree.shields != null)
						{
							ShieldEnumerator = CurrentWeaponTree.shields.GetEnumerator();
							while (ShieldEnumerator.MoveNext())
							{
								CurrentShield = ShieldEnumerator.Current;
								ShieldEntry = new WeaponLevelUp(Owner.StorageManager, CurrentShield);
								Owner.WeaponCatalog.Add(ShieldEntry);
							}
						}
					}
					ItemEnumerator = GameAsset.items.GetEnumerator();
					while (ItemEnumerator.MoveNext())
					{
						CurrentItem2 = ItemEnumerator.Current;
						ItemEntry = new ItemLevelUp(Owner.StorageManager, CurrentItem2);
						Owner.GetItemProgresses().Add(ItemEntry);
					}
					TalentEnumerator = GameAsset.talents.GetEnumerator();
					while (TalentEnumerator.MoveNext())
					{
						CurrentTalent = TalentEnumerator.Current;
						TalentEntry = new TalentEntry(Owner.StorageManager, CurrentTalent);
						Owner.Talents.Add(TalentEntry);
					}
					Owner.Profile = new WaveProgressTimerObject(Owner.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.avalibleTimer.IFHHFGJKONK());
					Owner.Gems = new AssetTimerLevelUp(Owner.StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.timeToSpawnKey.BBJNKEFHPCF());
					// This runs after the worlds are built, because the chest timer's duration
					// comes from the last available world's chestTimerToOpen. The "as" cast gives
					// null if the cached object is not a WorldAsset, and the next line then
					// throws.
					LastAvailableWorld = Owner.GetLastAvalibleWorld();
					LastAvailableWorldAsset = ((LevelUpObject)LastAvailableWorld).SaveToCache() as WorldAsset;
					Owner.PLGJCILJFLP(new ChestTimerObject(Owner.StorageManager, GameAsset.eventSetting, LastAvailableWorldAsset.chestTimerToOpen.IFHHFGJKONK()));
					// The three counters share Owner.Catalog as their backing config and differ
					// only in the key each one reads.
					Owner.talentPoints = new LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetProtectedKey());
					Owner.availablePoints = new LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetProtectedText());
					Owner.amuletTable = new LevelUpCounter<LevelUpConfig, int>(Owner.Catalog, Owner.GetDecryptedText());
					// Yields null to end step 0. The next MoveNext resumes at step 1.
					Current5 = null;
					State = 1;
					return true;
				case 1u:
					// Each check acts only when its stored condition holds. For example, Timer is
					// started with TimeSpan.Zero only if it is not already started, so a timer
					// restored as running keeps its saved progress.
					if (Owner.Gems.ADNCFDPOPLE(false) && Owner.Gems.ReadWasGet6())
					{
						Owner.ReloadAsset();
					}
					if (Owner.Catalog.IsRewardDiamondOn() && !Owner.Relics.GFJCBCIJNNJ())
					{
						Owner.ReloadStateIfNeeded();
					}
					if (Owner.Catalog.IsRewardDiamondUnlocked() && !Owner.Gems.IsStarted())
					{
						Owner.ReloadAsset();
					}
					if (!Owner.Timer.IsStarted())
					{
						Owner.StartTimer(TimeSpan.Zero);
					}
					if (!Owner.RerollTimerProperty.IsStarted())
					{
						Owner.CommitLevelState();
					}
					if (Owner.Catalog.OnPostSave() && (!Owner.Profile.IsStarted() || Owner.GHHNLGBKIEG().IDBJJLBJPML(false)))
					{
						Owner.ApplyWorldProgress();
					}
					// Rank's timer is started when its check fails. Then, in a separate check,
					// ApplyRank runs if KBELFDCJJIC(true) holds, so a freshly started timer can
					// still be checked in the same step.
					if (!((LevelUpTimerObject)Owner.Rank).GFJCBCIJNNJ())
					{
						Owner.Rank.StartTimer();
					}
					if (Owner.Rank.KBELFDCJJIC(true))
					{
						Owner.ApplyRank();
					}
					// Mission slots are filled only after every timer above has been reconciled.
					// IsPreviewing is set once that is done.
					Owner.FillMissionSlots();
					Owner.IsPreviewing = true;
					Current5 = null;
					State = 2;
					return true;
				case 2u:
					// This block runs only when GetNoFirstFlag returns false. It calls AddNinth(0)
					// on Upgrades2[1], so at least two items must be loaded.
					// FlushDirtyValuesIterator then writes the pending storage changes at once.
					if (!Owner.Catalog.GetNoFirstFlag())
					{
						Owner.Upgrades2[1].AddNinth(0);
						Owner.Catalog.SetNoFirst(false);
						GuiMessenger.GGMHJCJFLLJ("level_id", string.Empty);
						Owner.StorageManager.FlushDirtyValuesIterator();
					}
					// A pending level0Trigger assigns the first two tutorial items to slots 0 and
					// 1, so tutorialItems needs at least two entries.
					if (PlayerStateChecks.IsTriggerPending(GameAsset.level0Trigger))
					{
						Owner.Catalog.SetItemKey(((Scriptable)GameAsset.tutorialItems[0]).GetIdKey(), 0);
						Owner.Catalog.SetItemKey(GameAsset.tutorialItems[1].PNGGJKKIFFD(), 1);
					}
					// OnComplete fires only here, after all three steps have run.
					OnComplete.Invoke();
					State = -1;
					break;
				}
				return false;
			}

			/// <summary>
			/// Disposing makes every later MoveNext return false, so an initializer disposed before
			/// step 2 never invokes OnComplete.
			/// </summary>
			public void Dispose()
			{
				State = -1;
			}

			/// <summary>
			/// Current5 is only ever set to null, so each step yields null.
			/// </summary>
			object IEnumerator<object>.Current
			{
				get
				{
					return Current5;
				}
			}

			object IEnumerator.Current
			{
				get
				{
					return Current5;
				}
			}

			/// <summary>
			/// Rewinding is not supported. Running initialization again needs a new instance.
			/// </summary>
			public void Reset()
			{
				throw new NotSupportedException();
			}
		}
	}
}
