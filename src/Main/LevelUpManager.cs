/*
 * Builds the level-up manager's model from a LevelUpParameters asset, as a coroutine. It creates
 * one storage manager keyed by EntryKey, binds six event channels to handlers, and wraps each
 * asset entry (achievements, worlds, missions, levels, gates, chests, heroes, weapon trees, items,
 * talents) in an object tied to that storage manager. Levels are linked into an unlock chain
 * through condition objects. After a frame yield it reconciles timers and flags with stored state
 * and fills mission slots. After a second yield it applies first-run grants and calls OnComplete.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;
using System;
using Telravo.Soomla;
using Telravo.LevelUp;
using Telravo.Serialized;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.Core;

namespace Defense.LevelUp
{
	/// <summary>
	/// Level up manager.
	/// </summary>
	public partial class LevelUpManager : Telravo.Singleton <LevelUpManager>
	{
		/// <summary>
		/// The body runs only while the enumerator is stepped, for example by a coroutine runner,
		/// and OnComplete fires only after the last step. Each top-level asset collection walked
		/// with foreach must be non-null. Only the weapon-tree sublists are null-checked.
		/// </summary>
		IEnumerator Initialize(LevelUpParameters GameAsset, Action OnComplete)
		{
			GuiMessenger.SetLoadingText ("loading@resources", string.Empty);

			// Every object built below takes this storage manager, so it has to exist before any
			// of them.
			StorageManager = new Telravo.Soomla.StorageManager (EntryKey);
			RegisterTrigger (new Trigger (StorageManager));
			ContentTrackerProperty = new LevelUpPanel (StorageManager, GameAsset);

			// UnityEvent.AddListener does not remove duplicates, so each run of this coroutine
			// adds another subscription to each channel.
			LevelUpEventManager.PrimaryHandlers.AddListener (OnLevelUpObjectAvailable);
			LevelUpEventManager.SecondaryHandlers.AddListener (OnLevelUpObjectGranted);
			LevelUpEventManager.TertiaryHandlers.AddListener (OnLevelUpObjectRewarded);
			LevelUpEventManager.QuaternaryHandlers.AddListener (HandleGemEarned);
			LevelUpEventManager.QuinaryHandlers.AddListener (ShowContentCard);
			LevelUpEventManager.SenaryHandlers.AddListener (ShowLevelUpCard);

			// The lists are replaced rather than cleared, so each run starts from empty
			// collections.
			LevelProgresses = new List<StarLevelUp> ();
			Skills = new List <WorldLevelUp>();
			Perks2 = new List <WeaponTreeSkillUpgrade>();
			Talents = new List <TalentEntry>();
			Missions = new List <MissionLevelUp>();
			Upgrades2 = new List <ItemLevelUp>();
			Weapons = new List <WeaponLevelUp>();
			WeaponCatalog = new List <WeaponLevelUp>();
			Buffs = new List <GateTimerObject>();
			Upgrades = new List <WeaponTreeLevelUp>();
			Perks = new List <SkillTreesLevelUpObject>();
			Achievements = new List <AchievementLevelUp>();
			ChestProgressesProperty = new List <ChestLevelUpObject>();
			Boosts = new List <AmuletLevelUp>();
			Quests = new List <RunaLevelUpObject>();
			Trophies = new List <MultiMissionLevelUp>();
			BonusProgressesProperty = new List <SingleMissionLevelUp>();
			Catalog = new LevelUpConfig (StorageManager, GameAsset);
			Timer = new EventSettingTimerObject (StorageManager, GameAsset.eventSetting);
			RerollTimerProperty = new ItemAdsTimerObject (StorageManager, GameAsset.eventSetting);
			Rank = new CardShopTimer (StorageManager, GameAsset.eventSetting);
			Progression = new UnitLevelUp (StorageManager, GameAsset);
			Tier = new TimedLevelUp (StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.firstOfferWaitTimer.ToTimeSpan ());

			foreach (var CurrentAchiv in GameAsset.achivs)
			{
				var AchivEntry = new AchievementLevelUp(StorageManager, CurrentAchiv);
				Achievements.Add (AchivEntry);
			}

			foreach (var CurrentSocialAchiv in GameAsset.socialAchives)
			{
				var SocialAchivEntry = new MultiMissionLevelUp(StorageManager, CurrentSocialAchiv);
				Trophies.Add (SocialAchivEntry);
			}

			foreach (var CurrentLeaderboard in GameAsset.socialLeaderboard)
			{
				var LeaderboardEntry = new SingleMissionLevelUp(StorageManager, CurrentLeaderboard);
				BonusProgressesProperty.Add (LeaderboardEntry);
			}

			foreach (var CurrentRuna in GameAsset.runas)
			{
				var RunaEntry = new RunaLevelUpObject(StorageManager, CurrentRuna);
				Quests.Add (RunaEntry);
			}

			foreach (var CurrentAmulet in GameAsset.amulets)
			{
				var AmuletEntry = new AmuletLevelUp(StorageManager, CurrentAmulet, GameAsset.eventSetting.amuletTimer.GetDuration());
				Boosts.Add (AmuletEntry);
			}

			// PreviousLevel is carried across worlds and is set only by main levels. It starts
			// null, so the first world and its first level have no predecessor.
			StarLevelUp PreviousLevel = null;


			foreach (var CurrentWorld in GameAsset.worlds)
			{

				// A world depends on the last main level of the world before it. Example: world A
				// has L1 and L2, and L1 has gate G with levels g1 and g2. Then G depends on L1, g1
				// on G, g2 on g1, L2 on L1 (not g2), and world B on L2.
				ObjectGroupCondition WorldLink = new ObjectGroupCondition (PreviousLevel);
				var WorldEntry = new WorldLevelUp (StorageManager, CurrentWorld, WorldLink);

				foreach (var CurrentMission in CurrentWorld.missions)
				{
					// Missions are tied directly to their world entry, not to a level condition.
					var MissionEntry = new MissionLevelUp (StorageManager, CurrentMission, WorldEntry);
					Missions.Add (MissionEntry);
				}

				foreach (var CurrentLevel in CurrentWorld.levels)
				{

					// Each main level depends on both the preceding main level and its own world.
					LevelUpCondition LevelCondition = new LevelUpCondition (PreviousLevel, WorldEntry);

					var LevelEntry = new StarLevelUp (StorageManager, CurrentLevel, LevelCondition, WorldEntry, true);
					PreviousLevel = LevelEntry;
					LevelProgresses.Add (LevelEntry);

					foreach (var CurrentGate in CurrentLevel.gates)
					{
						ObjectGroupCondition GateLink = new ObjectGroupCondition (LevelEntry);
						var GateEntry = new GateTimerObject (StorageManager, CurrentGate, GateLink, CurrentGate.timer.GetInterval());
						Buffs.Add (GateEntry);

						ObjectGroupCondition GateLevelTrigger = new ObjectGroupCondition (GateEntry);
						// The first gate level is read without a count check, so each gate needs
						// at least one level. It unlocks from the gate object itself, not from a
						// level.
						var GateLevelEntry = new StarLevelUp (StorageManager, CurrentGate.levels[0], GateLevelTrigger, WorldEntry, true);
						LevelProgresses.Add (GateLevelEntry);

						StarLevelUp PreviousGateLevel = GateLevelEntry;

						for (int LevelIndex = 1; LevelIndex < CurrentGate.levels.Count; ++ LevelIndex)
						{
							ObjectGroupCondition ChainLink = new ObjectGroupCondition (PreviousGateLevel);
							// Later gate levels each unlock from the previous gate level. Unlike
							// main levels and the first gate level, they pass false as the last
							// argument.
							var NextGateLevelEntry = new StarLevelUp (StorageManager, CurrentGate.levels [LevelIndex], ChainLink, WorldEntry, false);
							LevelProgresses.Add (NextGateLevelEntry);
							PreviousGateLevel = NextGateLevelEntry;
						}

					}

				}

				// The world is registered only after its missions, levels and gates are built.
				GetWorldProgresses ().Add (WorldEntry);
			}

			// The tutorial level's condition wraps a new LevelUpObject over the tutorial asset,
			// not any earlier level. It is attached to the entry at index 1 of GetWorlds(), so
			// that list needs at least two entries.
			ObjectGroupCondition TutorialLink = new ObjectGroupCondition (new LevelUpObject (GameAsset.tutorial));
			LevelProgresses.Add (new StarLevelUp (StorageManager, GameAsset.tutorial, TutorialLink, GetWorlds () [1], false));

			foreach (var CurrentChest in GameAsset.chests)
			{
				var ChestEntry = new ChestLevelUpObject(StorageManager, CurrentChest);
				ChestProgressesProperty.Add (ChestEntry);
			}

			foreach (var CurrentHero in GameAsset.heroes)
			{
				var HeroEntry = new WeaponTreeSkillUpgrade (StorageManager, CurrentHero);
				Perks2.Add(HeroEntry);

				foreach (var CurrentBaseSkillTree in CurrentHero.base_skillTrees)
				{
					var BaseSkillTreeEntry = new SkillTreesLevelUpObject (StorageManager, CurrentBaseSkillTree);
					Perks.Add (BaseSkillTreeEntry);
				}

				foreach (var CurrentMiddleSkillTree in CurrentHero.middle_skillTrees)
				{
					var MiddleSkillTreeEntry = new SkillTreesLevelUpObject (StorageManager, CurrentMiddleSkillTree);
					Perks.Add (MiddleSkillTreeEntry);
				}

				foreach (var CurrentUltraSkillTree in CurrentHero.ultra_skillTrees)
				{
					var UltraSkillTreeEntry = new SkillTreesLevelUpObject (StorageManager, CurrentUltraSkillTree);
					Perks.Add (UltraSkillTreeEntry);
				}
			}

			// The tutorial hero is appended after all regular heroes, so it is the last entry in
			// Perks2. Its skill trees are not added to Perks.
			var TutorialHeroEntry = new WeaponTreeSkillUpgrade (StorageManager, GameAsset.tutorial_hero);
			Perks2.Add(TutorialHeroEntry);

			foreach (var CurrentWeaponTree in GameAsset.weaponTree)
			{
				var WeaponTreeEntry = new WeaponTreeLevelUp (StorageManager, CurrentWeaponTree);
				Upgrades.Add(WeaponTreeEntry);

				// Any of these sublists may be null and is then skipped. Broken, started and
				// regular weapons go to Weapons, and started and regular shields go to
				// WeaponCatalog.
				if (CurrentWeaponTree.brokenWeapon != null)
				{
					foreach (var CurrentBrokenWeapon in CurrentWeaponTree.brokenWeapon)
					{
						var BrokenWeaponEntry = new WeaponLevelUp (StorageManager, CurrentBrokenWeapon);
						Weapons.Add (BrokenWeaponEntry);
					}
				}

				if (CurrentWeaponTree.startedWeapon != null)
				{
					foreach (var CurrentStartedWeapon in CurrentWeaponTree.startedWeapon)
					{
						var StartedWeaponEntry = new WeaponLevelUp (StorageManager, CurrentStartedWeapon);
						Weapons.Add (StartedWeaponEntry);
					}
				}

				if (CurrentWeaponTree.startedShields != null)
				{
					foreach (var CurrentStartedShield in CurrentWeaponTree.startedShields)
					{
						var StartedShieldEntry = new WeaponLevelUp (StorageManager, CurrentStartedShield);
						WeaponCatalog.Add (StartedShieldEntry);
					}
				}

				if (CurrentWeaponTree.weapons != null)
				{
					foreach (var CurrentWeapon in CurrentWeaponTree.weapons)
					{
						var WeaponEntry = new WeaponLevelUp (StorageManager, CurrentWeapon);
						Weapons.Add (WeaponEntry);
					}
				}

				if (CurrentWeaponTree.shields != null)
				{
					foreach (var CurrentShield in CurrentWeaponTree.shields)
					{
						var ShieldEntry = new WeaponLevelUp (StorageManager, CurrentShield);
						WeaponCatalog.Add (ShieldEntry);
					}
				}
			}

			foreach (var CurrentItem2 in GameAsset.items)
			{
				var ItemEntry = new ItemLevelUp (StorageManager, CurrentItem2);
				Upgrades2.Add(ItemEntry);
			}

			foreach (var CurrentTalent in GameAsset.talents)
			{
				var TalentEntry = new TalentEntry (StorageManager, CurrentTalent);
				Talents.Add (TalentEntry);
			}

			Profile = new WaveProgressTimerObject (StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.avalibleTimer.ToTimeSpan());
			Gems = new AssetTimerLevelUp (StorageManager, GameAsset.eventSetting, GameAsset.eventSetting.timeToSpawnKey.GetTimeSpan());

			// This has to follow the world loop, because the chest timer's duration comes from the
			// asset of the last available world.
			var LastAvailableWorld = GetLastAvalibleWorld ();
			var LastAvailableWorldAsset = LastAvailableWorld.GetCachedValue () as WorldAsset;
			Relics = new ChestTimerObject (StorageManager, GameAsset.eventSetting, LastAvailableWorldAsset.chestTimerToOpen.GetDuration());

			// Counters
			talentPoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetProtectedKey ());

			availablePoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetProtectedText ());

			amuletTable = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetDecryptedText ());

			// The remaining checks wait one frame, after every object above has been constructed.
			yield return null;

			// ReloadAsset is also reached below, when the diamond reward is on but the Gems timer
			// is not running.
			if (Gems.IsCompleted (true) && Gems.ReadWasGet1 ())
			{
				ReloadAsset ();
			}

			// When the diamond reward is unlocked but the chest timer was never started, the
			// stored state is reloaded.
			if (Catalog.IsRewardDiamondUnlocked () && !Relics.IsTimerStarted ())
			{
				ReloadStateIfNeeded ();
			}

			if (Catalog.IsRewardDiamondOn () && !Gems.IsTimerRunning ())
			{
				ReloadAsset ();
			}

			// When OnDatabaseLost returns false, the timer starts with zero delay.
			if (!Timer.OnDatabaseLost ())
			{
				StartTimer (TimeSpan.Zero);
			}

			if (!RerollTimerProperty.IsTimerRunning ())
			{
				// CommitLevelState runs whenever the reroll timer is not running.
				CommitLevelState ();
			}

			if (Catalog.GetNewFlag ())
			{
				// Only when the new flag is set, world progress is applied if the profile timer
				// never started or has completed.
				if (!Profile.IsTimerStarted () || Profile.CheckCompletedState (false))
				{
					ApplyWorldProgress ();
				}
			}

			// A timer restarted here is then checked in the same pass, so both checks can act
			// during one run.
			if (!Rank.IsTimerSet ())
			{
				Rank.RestartTimer ();
			}
			if (Rank.IsCompletedSnapshot (false))
			{
				ApplyRank ();
			}

			FillMissionSlots ();

			// IsPreviewing is cleared before the final frame yield.
			IsPreviewing = false;

			yield return null;

			// This is the first-run grant. Upgrades2 must hold at least one item. Setting
			// NoFirstFlag before the flush stores the flag, so the grant happens once.
			if (!Catalog.GetNoFirstFlag ())
			{
				Upgrades2 [0].AddEighth (1);
				Catalog.NoFirstFlag = true;
				GuiMessenger.ShowNotification ("Unit", string.Empty);
				StorageManager.FlushDirtyValuesIterator ();
			}

			// When the level-0 trigger has fired, the first two tutorial items are each set to 1
			// in Catalog. This needs at least two tutorial items.
			if (PlayerStateChecks.IsTriggered (GameAsset.level0Trigger))
			{
				Catalog.SetItemKey (GameAsset.tutorialItems [0].GetKey (), 1);
				Catalog.SetItemKey (GameAsset.tutorialItems [1].GetId (), 1);
			}

			// OnComplete must be non-null, since it is invoked directly.
			OnComplete.Invoke ();
		}

	}
}
