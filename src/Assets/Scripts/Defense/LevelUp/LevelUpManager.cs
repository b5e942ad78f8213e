/*
 * Builds the whole level-up state from a GamesAsset as a coroutine and then reports back through
 * OnComplete. One StorageManager, keyed by EntryKey, is created first and handed to every
 * progress, timer and config object built afterwards, so they all share one store. Event listeners
 * are attached, every collection is recreated, and each asset group is turned into progress
 * objects. Regular levels, gates and gate levels are chained through unlock conditions. The
 * coroutine then yields between phases: it reconciles timers and flags, grants first-run rewards,
 * and calls OnComplete last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Defense.Core.Assets;
using Defense.GUI;
using Telravo;
using Telravo.LevelUp;
using Telravo.Soomla;

namespace Defense.LevelUp {
public partial class LevelUpManager : Singleton<LevelUpManager> {
	public IEnumerator Initialize( GamesAsset GameAsset, Action OnComplete ) {
		GuiMessenger.Notify( "Puchased Product", string.Empty );
		
		// The store must exist before anything else, because every constructor below takes it and
		// reads or writes its state through it.
		StorageManager = new StorageManager( EntryKey );
		
		SetTrigger( new Trigger( StorageManager ) );
		ContentTrackerProperty = new LevelUpPanel( StorageManager, GameAsset );
		
		LevelUpEventManager.PrimaryHandlers.AddListener( OnLevelUpObjectUpdated );
		LevelUpEventManager.SecondaryHandlers.AddListener( OnLevelUpObjectGranted );
		LevelUpEventManager.TertiaryHandlers.AddListener( OnLevelUpObjectRewarded );
		LevelUpEventManager.QuaternaryHandlers.AddListener( HandleGemEarned );
		LevelUpEventManager.QuinaryHandlers.AddListener( ShowContent );
		LevelUpEventManager.SenaryHandlers.AddListener( ShowLevelUpCard );
		
		// Every list is replaced with a fresh one, so entries from an earlier call are dropped
		// before the loops below fill them again.
		LevelProgresses = new List<StarLevelUp>();
		Skills = new List<WorldLevelUp>();
		Perks2 = new List<WeaponTreeSkillUpgrade>();
		Talents = new List<TalentEntry>();
		Missions = new List<MissionLevelUp>();
		Upgrades2 = new List<ItemLevelUp>();
		Weapons = new List<WeaponLevelUp>();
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
		Catalog = new LevelUpConfig( StorageManager, GameAsset );
		Timer = new EventSettingTimerObject( StorageManager, GameAsset.eventSetting );
		RerollTimerProperty = new ItemAdsTimerObject( StorageManager, GameAsset.eventSetting );
		Rank = new CardShopTimer( StorageManager, GameAsset.eventSetting );
		Progression = new UnitLevelUp( StorageManager, GameAsset );
		// The timed source starts with the first-offer wait time taken from the event settings.
		SetLevelUpSource( new TimedLevelUp( StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.firstOfferWaitTimer.GetFirstOfferWaitTime() ) );
		
		foreach( AchivAsset CurrentAchiv in GameAsset.achivs ) {
			AchievementLevelUp AchivEntry = new AchievementLevelUp( StorageManager, CurrentAchiv );
			Achievements.Add( AchivEntry );
		}
		foreach( SocialAchivAsset CurrentSocialAchiv in GameAsset.socialAchives ) {
			MultiMissionLevelUp SocialAchivEntry = new MultiMissionLevelUp( StorageManager, CurrentSocialAchiv );
			Trophies.Add( SocialAchivEntry );
		}
		foreach( SocialAchivAsset CurrentLeaderboard in GameAsset.socialLeaderboard ) {
			SingleMissionLevelUp LeaderboardEntry = new SingleMissionLevelUp( StorageManager, CurrentLeaderboard );
			BonusProgressesProperty.Add( LeaderboardEntry );
		}
		foreach( RunaAsset CurrentRuna in GameAsset.runas ) {
			RunaLevelUpObject RunaEntry = new RunaLevelUpObject( StorageManager, CurrentRuna );
			Quests.Add( RunaEntry );
		}
		foreach( AmuletAsset CurrentAmulet in GameAsset.amulets ) {
			// LoadDate is called once per amulet, so each amulet entry gets the amulet timer date
			// that is read at that moment.
			AmuletLevelUp AmuletEntry = new AmuletLevelUp( StorageManager, CurrentAmulet, GameAsset.eventSetting.amuletTimer.LoadDate() );
			Boosts.Add( AmuletEntry );
		}
		
		// PreviousLevel is not reset per world, so the unlock chain runs across worlds: the first
		// level of world two depends on the last regular level of world one. For the very first
		// world the link receives null.
		StarLevelUp PreviousLevel = null;
		foreach( WorldAsset CurrentWorld in GameAsset.worlds ) {
			// A world's own condition points at the last regular level built before it, which is
			// null for the first world.
			ObjectGroupCondition WorldLink = new ObjectGroupCondition( PreviousLevel );
			WorldLevelUp WorldEntry = new WorldLevelUp( StorageManager, CurrentWorld, WorldLink );
			foreach( MissionAsset CurrentMission in CurrentWorld.missions ) {
				MissionLevelUp MissionEntry = new MissionLevelUp( StorageManager, CurrentMission, WorldEntry );
				Missions.Add( MissionEntry );
			}
			foreach( LevelAsset CurrentLevel in CurrentWorld.levels ) {
				LevelUpCondition LevelCondition = new LevelUpCondition( PreviousLevel, WorldEntry );
				// Regular levels pass false as the last argument, whereas gate levels and the
				// tutorial pass true.
				StarLevelUp LevelEntry = new StarLevelUp( StorageManager, CurrentLevel, LevelCondition, WorldEntry, false );
				// Only regular levels update PreviousLevel, so gate levels never join the main
				// chain. For example, take levels A and B with gate G on A holding g0 and g1. The
				// conditions come out as G←A, g0←G, g1←g0 and B←A.
				PreviousLevel = LevelEntry;
				LevelProgresses.Add( LevelEntry );
				foreach( GateAsset CurrentGate in CurrentLevel.gates ) {
					ObjectGroupCondition GateLink = new ObjectGroupCondition( LevelEntry );
					GateTimerObject GateEntry = new GateTimerObject( StorageManager, CurrentGate, GateLink, CurrentGate.timer.GetGateTimerToUnlock() );
					Buffs.Add( GateEntry );
					ObjectGroupCondition GateLevelTrigger = new ObjectGroupCondition( GateEntry );
					// levels[0] is read without a count check, so each gate needs at least one
					// level.
					StarLevelUp GateLevelEntry = new StarLevelUp( StorageManager, CurrentGate.levels[ 0 ], GateLevelTrigger, WorldEntry, true );
					LevelProgresses.Add( GateLevelEntry );
					StarLevelUp PreviousGateLevel = GateLevelEntry;
					// Starts at index 1 because index 0 was built above; each further gate level
					// unlocks from the one before it.
					for( int LevelIndex = 1; LevelIndex < CurrentGate.levels.Count; ++LevelIndex ) {
						ObjectGroupCondition ChainLink = new ObjectGroupCondition( PreviousGateLevel );
						StarLevelUp NextGateLevelEntry = new StarLevelUp( StorageManager, CurrentGate.levels[ LevelIndex ], ChainLink, WorldEntry, true );
						LevelProgresses.Add( NextGateLevelEntry );
						PreviousGateLevel = NextGateLevelEntry;
					}
				}
			}
			Skills.Add( WorldEntry );
		}
		// The tutorial level is attached to the first entry of GetWorlds(), so it can only be
		// added after the world loop. Its condition wraps a plain LevelUpObject over the tutorial
		// asset.
		ObjectGroupCondition TutorialLink = new ObjectGroupCondition( new LevelUpObject( GameAsset.tutorial ) );
		LevelProgresses.Add( new StarLevelUp( StorageManager, GameAsset.tutorial, TutorialLink, GetWorlds()[ 0 ], true ) );
		
		foreach( ChestAsset CurrentChest in GameAsset.chests ) {
			ChestLevelUpObject ChestEntry = new ChestLevelUpObject( StorageManager, CurrentChest );
			ChestProgressesProperty.Add( ChestEntry );
		}
		
		// Each hero adds one entry to Perks2. Its base, middle and ultra skill trees are appended
		// to Perks in that order. The tutorial hero is appended after all heroes.
		foreach( HeroesAsset CurrentHero in GameAsset.heroes ) {
			WeaponTreeSkillUpgrade HeroEntry = new WeaponTreeSkillUpgrade( StorageManager, CurrentHero );
			Perks2.Add( HeroEntry );
			foreach( SkillTreesAsset CurrentBaseSkillTree in CurrentHero.base_skillTrees ) {
				SkillTreesLevelUpObject BaseSkillTreeEntry = new SkillTreesLevelUpObject( StorageManager, CurrentBaseSkillTree );
				Perks.Add( BaseSkillTreeEntry );
			}
			foreach( SkillTreesAsset CurrentMiddleSkillTree in CurrentHero.middle_skillTrees ) {
				SkillTreesLevelUpObject MiddleSkillTreeEntry = new SkillTreesLevelUpObject( StorageManager, CurrentMiddleSkillTree );
				Perks.Add( MiddleSkillTreeEntry );
			}
			foreach( SkillTreesAsset CurrentUltraSkillTree in CurrentHero.ultra_skillTrees ) {
				SkillTreesLevelUpObject UltraSkillTreeEntry = new SkillTreesLevelUpObject( StorageManager, CurrentUltraSkillTree );
				Perks.Add( UltraSkillTreeEntry );
			}
		}
		WeaponTreeSkillUpgrade TutorialHeroEntry = new WeaponTreeSkillUpgrade( StorageManager, GameAsset.tutorial_hero );
		Perks2.Add( TutorialHeroEntry );
		
		foreach( WeaponTreeAsset CurrentWeaponTree in GameAsset.weaponTree ) {
			WeaponTreeLevelUp WeaponTreeEntry = new WeaponTreeLevelUp( StorageManager, CurrentWeaponTree );
			Upgrades.Add( WeaponTreeEntry );
			// Each weapon group may be null and is skipped if so. Broken, started and regular
			// weapons go to Weapons, while started shields and shields go to WeaponCatalog.
			if( CurrentWeaponTree.brokenWeapon != null ) {
				foreach( WeaponAsset CurrentBrokenWeapon in CurrentWeaponTree.brokenWeapon ) {
					WeaponLevelUp BrokenWeaponEntry = new WeaponLevelUp( StorageManager, CurrentBrokenWeapon );
					Weapons.Add( BrokenWeaponEntry );
				}
			}
			if( CurrentWeaponTree.startedWeapon != null ) {
				foreach( WeaponAsset CurrentStartedWeapon in CurrentWeaponTree.startedWeapon ) {
					WeaponLevelUp StartedWeaponEntry = new WeaponLevelUp( StorageManager, CurrentStartedWeapon );
					Weapons.Add( StartedWeaponEntry );
				}
			}
			if( CurrentWeaponTree.startedShields != null ) {
				foreach( WeaponAsset CurrentStartedShield in CurrentWeaponTree.startedShields ) {
					WeaponLevelUp StartedShieldEntry = new WeaponLevelUp( StorageManager, CurrentStartedShield );
					WeaponCatalog.Add( StartedShieldEntry );
				}
			}
			if( CurrentWeaponTree.weapons != null ) {
				foreach( WeaponAsset CurrentWeapon in CurrentWeaponTree.weapons ) {
					WeaponLevelUp WeaponEntry = new WeaponLevelUp( StorageManager, CurrentWeapon );
					Weapons.Add( WeaponEntry );
				}
			}
			if( CurrentWeaponTree.shields != null ) {
				foreach( WeaponAsset CurrentShield in CurrentWeaponTree.shields ) {
					WeaponLevelUp ShieldEntry = new WeaponLevelUp( StorageManager, CurrentShield );
					WeaponCatalog.Add( ShieldEntry );
				}
			}
		}
		foreach( ItemAsset CurrentItem2 in GameAsset.items ) {
			ItemLevelUp ItemEntry = new ItemLevelUp( StorageManager, CurrentItem2 );
			// Items go in through GetItemProgresses(). That list is indexed at [1] in the
			// first-run branch, which then needs at least two items.
			GetItemProgresses().Add( ItemEntry );
		}
		foreach( TalentAsset CurrentTalent in GameAsset.talents ) {
			TalentEntry TalentEntry = new TalentEntry( StorageManager, CurrentTalent );
			Talents.Add( TalentEntry );
		}
		
		Profile = new WaveProgressTimerObject( StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.avalibleTimer.GetAvalibleTime() );
		Gems = new AssetTimerLevelUp( StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.timeToSpawnKey.GetTime() );
		// The relic timer takes its duration from the chest timer of the last available world.
		// That world's asset is recovered by casting the result of SaveToCache.
		WorldLevelUp LastAvailableWorld = GetLastAvalibleWorld();
		WorldAsset LastAvailableWorldAsset = ( (LevelUpObject)LastAvailableWorld ).SaveToCache() as WorldAsset;
		Relics = new ChestTimerObject( StorageManager, GameAsset.eventSetting, LastAvailableWorldAsset.chestTimerToOpen.GetChestTimerToOpen() );
		
		// The three counters share Catalog and differ only in the key each one is given.
		talentPoints = new LevelUpCounter<LevelUpConfig, int>( Catalog, GetProtectedKey() );
		availablePoints = new LevelUpCounter<LevelUpConfig, int>( Catalog, GetProtectedText() );
		amuletTable = new LevelUpCounter<LevelUpConfig, int>( Catalog, GetDecryptedText() );

		// The yields spread the work over frames: construction above, reconciliation below, and
		// first-run grants after the next yield.
		yield return null;
		
		// Each check reconciles a timer against stored flags. The rank check further down runs
		// after the Refresh call, so it sees the refreshed state.
		if( Gems.IsCompletedOrSnapshot( false ) && Gems.ReadWasGet8() ) {
			ReloadAsset();
		}
		if( Catalog.IsRewardDiamondUnlocked() && !Relics.IsStarted() ) {
			ReloadStateIfNeeded();
		}
		if( Catalog.IsRewardDiamondOn() && !Gems.IsTimerActive() ) {
			ReloadAsset();
		}
		if( !Timer.OnDatabaseLost() ) {
			StartTimer( TimeSpan.Zero );
		}
		if( !RerollTimerProperty.IsScheduled() ) {
			CommitLevelState();
		}
		// World progress is applied only when the new flag is set and either the profile timer is
		// inactive or the current level is already completed.
		if( Catalog.GetNewFlag() ) {
			if( !Profile.IsTimerActive() || GetCurrentLevel().IsCompletedOrSnapshot( true ) ) {
				ApplyWorldProgress();
			}
		}
		if( !Rank.OnDatabaseLost() ) {
			Rank.Refresh();
		}
		if( Rank.CheckCompletedState( false ) ) {
			ApplyRank();
		}
		FillMissionSlots();
		// IsPreviewing is set only after all reconciliation above has run.
		IsPreviewing = true;
		
		yield return null;
		
		// Runs while NoFirstFlag is false. It grants one unit to item index 1, sets the flag and
		// sends the map-loading message. The flush persists the flag, so later starts skip the
		// grant.
		if( !Catalog.NoFirstFlag ) {
			GetItemProgresses()[ 1 ].AddNinth( 1 );
			Catalog.SetNoFirstBase( true );
			GuiMessenger.Send( "loading@map", string.Empty );
			StorageManager.FlushDirtyValues();
		}
		// tutorialItems is indexed at [1] and [0], so it needs at least two entries when the
		// level-0 trigger has fired.
		if( PlayerStateChecks.IsTriggered( GameAsset.level0Trigger ) ) {
			Catalog.SetItemKey( GameAsset.tutorialItems[ 1 ].GetIdName(), 1 );
			Catalog.SetItemKeyBase( GameAsset.tutorialItems[ 0 ].GetIdName(), 1 );
		}
		
		// OnComplete runs only when every step above finishes. An exception earlier ends the
		// coroutine without calling it.
		OnComplete();
	}
}
}
