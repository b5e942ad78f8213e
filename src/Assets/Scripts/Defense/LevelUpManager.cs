/*
 * Builds the game's level-up state from a loaded GamesAsset as a coroutine, then runs the startup
 * checks and calls back when it is done. It creates one StorageManager and hands that same
 * instance to the trigger, the panel, the config and every progress or timer object. It then wires
 * six event channels to handler methods and fills one list per asset category. Worlds, levels and
 * gates get chained unlock conditions. Timers and counters are built only after all the lists
 * exist, and the startup checks and first-run setup run in the frames after that.
 */
using UnityEngine;
using UnityEngine.Events;
using System;
using System.Collections;
using System.Collections.Generic;
using Telravo;
using Defense.Core.Assets;
using Telravo.Serialized;
using Telravo.LevelUp;
using Defense.GUI;
using Telravo.Soomla;

namespace Defense.LevelUp
{
	public partial class LevelUpManager : Singleton<LevelUpManager>
	{
		/// <summary>
		/// The work is spread over three frames by the two yields, so the caller has to drive this
		/// with StartCoroutine. onComplete runs only if every step before it finishes without
		/// throwing.
		/// </summary>
		public IEnumerator GameStart( GamesAsset project, Action onComplete )
		{
			GuiMessenger.CleanFolders("/", string.Empty);

			// This instance must exist before any object below, because each of them is built with
			// it.
			StorageManager = new StorageManager(EntryKey);
			LevelTrigger = new Trigger(StorageManager);
			ContentTrackerProperty = new LevelUpPanel(StorageManager, project);

			#region registering all structures

			LevelUpEventManager.PrimaryHandlers.AddListener(OnLevelUpObjectCompleted);
			LevelUpEventManager.SecondaryHandlers.AddListener(OnLevelUpObjectGranted);
			LevelUpEventManager.TertiaryHandlers.AddListener(OnLevelUpObjectRewarded);
			LevelUpEventManager.QuaternaryHandlers.AddListener(HandleGemEarned);
			LevelUpEventManager.QuinaryHandlers.AddListener(ShowContent);
			LevelUpEventManager.SenaryHandlers.AddListener(ShowLevelUpCard);

			#region LevelUpObjects initializing

			// Each call creates fresh lists, so earlier contents are dropped. The trailing
			// comments name what each list holds.
			LevelProgresses = new List<StarLevelUp>();					//levels and tutorial level
			Missions = new List<MissionLevelUp>();						//missions for worlds
			Talents = new List<TalentEntry>();							//talents
			Quests = new List<RunaLevelUpObject>();						//runas
			BonusProgressesProperty = new List<SingleMissionLevelUp>();	//social LB
			Boosts = new List<AmuletLevelUp>();							//amulets
			Skills = new List<WorldLevelUp>();							//worlds
			Perks2 = new List<WeaponTreeSkillUpgrade>();				//heroes and tutorial hero
			Perks = new List<SkillTreesLevelUpObject>();				//skill trees
			Achievements = new List<AchievementLevelUp>();				//achievements
			ChestProgressesProperty = new List<ChestLevelUpObject>();	//chests
			Weapons = new List<WeaponLevelUp>();						//weapons
			Upgrades = new List<WeaponTreeLevelUp>();					//weapons trees
			Upgrades2 = new List<ItemLevelUp>();						//items
			Buffs = new List<GateTimerObject>();						//gates
			Trophies = new List<MultiMissionLevelUp>();					//social achievements
			WeaponCatalog = new List<WeaponLevelUp>();					//shields

			#endregion

			#region LevelUpObjects assigning

			Catalog = new LevelUpConfig(StorageManager, project);
			Timer = new EventSettingTimerObject(StorageManager, project.eventSetting);
			RerollTimerProperty = new ItemAdsTimerObject(StorageManager, project.eventSetting);
			Rank = new CardShopTimer(StorageManager, project.eventSetting);
			Progression = new UnitLevelUp(StorageManager, project);
			// Unlike the other timers here, Tier gets its wait as a TimeSpan converted from
			// firstOfferWaitTimer.
			Tier = new TimedLevelUp(StorageManager, project.eventSetting, project.eventSetting.firstOfferWaitTimer.ToTimeSpan());

			#endregion

			int i;

			// Each simple category below gets one object per asset entry, added in the same order
			// as the asset list.
			for (i = 0; i < project.achivs.Count; i++)
			{
				AchievementLevelUp null_achievement = new AchievementLevelUp(StorageManager, project.achivs[i]);
				Achievements.Add(null_achievement);
			}			
						
			for (i = 0; i < project.socialAchives.Count; i++)
			{
				MultiMissionLevelUp null_socialAchievement = new MultiMissionLevelUp(StorageManager, project.socialAchives[i]);
				Trophies.Add(null_socialAchievement);
			}			
			
			for (i = 0; i < project.socialLeaderboard.Count; i++)
			{
				SingleMissionLevelUp null_laederBoardLevelUp_object = new SingleMissionLevelUp(StorageManager, project.socialLeaderboard[i]);
				BonusProgressesProperty.Add(null_laederBoardLevelUp_object);
			}			
			
			for (i = 0; i < project.runas.Count; i++)
			{
				RunaLevelUpObject mildRuna = new RunaLevelUpObject(StorageManager, project.runas[i]);
				Quests.Add(mildRuna);
			}			
			
			for (i = 0; i < project.amulets.Count; i++)
			{
				AmuletLevelUp playerUpgrade = new AmuletLevelUp(StorageManager, project.amulets[i], project.eventSetting.amuletTimer.GetDuration());
				Boosts.Add(playerUpgrade);
			}

			// previousLevel carries over between worlds. Both a world's condition and its first
			// level's condition point at the last main level of the world before it, and at null
			// for world 0. For example, with worlds holding [A,B] and [C], world 1's condition
			// gets B, and C's condition gets B together with world 1.
			StarLevelUp previousLevel = null;

			for (i = 0; i < project.worlds.Count; i++)
			{
				ObjectGroupCondition worldCondition = new ObjectGroupCondition(previousLevel);
				WorldLevelUp rootWorld = new WorldLevelUp(StorageManager, project.worlds[i], worldCondition);

				for (int m = 0; m < project.worlds[i].missions.Count; m++)
				{
					MissionLevelUp mission = new MissionLevelUp(StorageManager, project.worlds[i].missions[m], rootWorld);

					Missions.Add(mission);
				}		
				
				for (int j = 0; j < project.worlds[i].levels.Count; j++)
				{
					// Gate levels never update previousLevel, so each main level depends on the
					// previous main level, not on any gate.
					LevelUpCondition lastObject = new LevelUpCondition(previousLevel, rootWorld);
					StarLevelUp lvl = new StarLevelUp(StorageManager, project.worlds[i].levels[j], lastObject, rootWorld, true);

					previousLevel = lvl;

					LevelProgresses.Add(lvl);

					// Each gate depends on its host level, and the gate's first level depends on
					// the gate. Each later gate level depends on the one before it, so a gate with
					// three levels G1, G2, G3 chains as gate→G1→G2→G3. levels[0] is read directly,
					// so every gate needs at least one level.
					for (int k = 0; k < project.worlds[i].levels[j].gates.Count; k++)
					{
						ObjectGroupCondition lvlObject = new ObjectGroupCondition(lvl);
						GateTimerObject gateLvlUp_object = new GateTimerObject(StorageManager, project.worlds[i].levels[j].gates[k], lvlObject, project.worlds[i].levels[j].gates[k].timer.GetTimeSpan());

						Buffs.Add(gateLvlUp_object);

						ObjectGroupCondition gateLvlUpObject = new ObjectGroupCondition(gateLvlUp_object);
						StarLevelUp gateLevel1LvlUp_object = new StarLevelUp(StorageManager, project.worlds[i].levels[j].gates[k].levels[0], gateLvlUpObject, rootWorld, true);

						LevelProgresses.Add(gateLevel1LvlUp_object);

						StarLevelUp gateRootObject = gateLevel1LvlUp_object;

						for (int q = 1; q < project.worlds[i].levels[j].gates[k].levels.Count; q++)
						{
							ObjectGroupCondition someGatesLevelUpObject = new ObjectGroupCondition(gateRootObject);
							StarLevelUp gatesLevelUps_object = new StarLevelUp(StorageManager, project.worlds[i].levels[j].gates[k].levels[q], someGatesLevelUpObject, rootWorld, true);

							LevelProgresses.Add(gatesLevelUps_object);

							gateRootObject = gatesLevelUps_object;
						}
					}
				}

				GetWorlds().Add(rootWorld);
			}

			// The tutorial's condition wraps a new LevelUpObject built from the tutorial asset
			// itself. Unlike the world levels, it passes false as the last argument. It is
			// appended after every world and gate level, and reading Skills[0] requires Skills to
			// be non-empty.
			ObjectGroupCondition tutorialLvl = new ObjectGroupCondition(new LevelUpObject(project.tutorial));
			LevelProgresses.Add(new StarLevelUp(StorageManager, project.tutorial, tutorialLvl, Skills[0], false));

			for (i = 0; i < project.chests.Count; i++)
			{
				ChestLevelUpObject chestLvlUpObject = new ChestLevelUpObject(StorageManager, project.chests[i]);
				ChestProgressesProperty.Add(chestLvlUpObject);
			}

			// For each hero, its base, middle and ultra skill trees are appended to Perks in that
			// order.
			for (i = 0; i < project.heroes.Count; i++)
			{
				WeaponTreeSkillUpgrade lvlUpHeroObject = new WeaponTreeSkillUpgrade(StorageManager, project.heroes[i]);
				Perks2.Add(lvlUpHeroObject);

				for (int b = 0; b < project.heroes[i].base_skillTrees.Count; b++)
				{
					SkillTreesLevelUpObject skillTree = new SkillTreesLevelUpObject(StorageManager, project.heroes[i].base_skillTrees[b]);
					Perks.Add(skillTree);
				}	
						
				for (int b = 0; b < project.heroes[i].middle_skillTrees.Count; b++)
				{
					SkillTreesLevelUpObject skillTree = new SkillTreesLevelUpObject(StorageManager, project.heroes[i].middle_skillTrees[b]);
					Perks.Add(skillTree);
				}			
				
				for (int b = 0; b < project.heroes[i].ultra_skillTrees.Count; b++)
				{
					SkillTreesLevelUpObject skillTree = new SkillTreesLevelUpObject(StorageManager, project.heroes[i].ultra_skillTrees[b]);
					Perks.Add(skillTree);
				}	
			}

			//tutorial hero
			WeaponTreeSkillUpgrade tutorialHero = new WeaponTreeSkillUpgrade(StorageManager, project.tutorial_hero);
			// The tutorial hero is added after the loop, so it is always the last entry in Perks2.
			Perks2.Add(tutorialHero);

			for (i = 0; i < project.weaponTree.Count; i++)
			{
				WeaponTreeLevelUp upgErWeaponObject = new WeaponTreeLevelUp(StorageManager, project.weaponTree[i]);
				Upgrades.Add(upgErWeaponObject);

				// Each of the five weapon collections may be null and is then skipped. For each
				// tree, Weapons receives broken, then started, then regular weapons, and
				// WeaponCatalog receives started shields, then shields.
				if (project.weaponTree[i].brokenWeapon != null)
				{
					foreach (WeaponAsset weapon in project.weaponTree[i].brokenWeapon)
					{
						WeaponLevelUp w = new WeaponLevelUp(StorageManager, weapon);

						Weapons.Add(w);
					}
				}

				if (project.weaponTree[i].startedWeapon != null)
				{
					foreach (WeaponAsset weapon in project.weaponTree[i].startedWeapon)
					{
						WeaponLevelUp w = new WeaponLevelUp(StorageManager, weapon);

						Weapons.Add(w);
					}
				}					
				
				if (project.weaponTree[i].startedShields != null)
				{
					foreach (WeaponAsset weapon in project.weaponTree[i].startedShields)
					{
						WeaponLevelUp s = new WeaponLevelUp(StorageManager, weapon);

						WeaponCatalog.Add(s);
					}
				}

				if (project.weaponTree[i].weapons != null)
				{
					foreach (WeaponAsset weapon in project.weaponTree[i].weapons)
					{
						WeaponLevelUp w = new WeaponLevelUp(StorageManager, weapon);

						Weapons.Add(w);
					}
				}

				if (project.weaponTree[i].shields != null)
				{
					foreach (WeaponAsset weapon in project.weaponTree[i].shields)
					{
						WeaponLevelUp s = new WeaponLevelUp(StorageManager, weapon);

						WeaponCatalog.Add(s);
					}
				}
			}

			for (i = 0; i < project.items.Count; i++)
			{
				ItemLevelUp currency = new ItemLevelUp(StorageManager, project.items[i]);
				Upgrades2.Add(currency);
			}

			for (i = 0; i < project.talents.Count; i++)
			{
				TalentEntry achiv = new TalentEntry(StorageManager, project.talents[i]);
				Talents.Add(achiv);
			}

			#endregion

			Profile = new WaveProgressTimerObject(StorageManager, project.eventSetting, project.eventSetting.avalibleTimer.GetInterval());
			Gems = new AssetTimerLevelUp(StorageManager, project.eventSetting, project.eventSetting.timeToSpawnKey.GetPeriod());

			// Relics takes its duration from the chestTimerToOpen of the last available world, so
			// it can only be built after the world loop. If the cached value is not a WorldAsset,
			// the as cast yields null and the next line throws.
			var world = GetLastAvalibleWorld();
			var lastWorldAsset = world.GetCachedValue() as WorldAsset;

			Relics = new ChestTimerObject(StorageManager, project.eventSetting, lastWorldAsset.chestTimerToOpen.GetSpan());

			// All three counters read from Catalog and differ only in the key they use.
			talentPoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetProtectedKey());
			availablePoints = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetProtectedText());
			amuletTable = new LevelUpCounter<LevelUpConfig, int>(Catalog, GetDecryptedText());

			// The startup checks below run on the following frame.
			yield return null;

			#region starting LoadingState

			// ReloadAsset is called for either of two conditions, and if both hold it runs twice.
			if (Gems.IsCompleted(true) && Gems.ReadWasGet5())
				ReloadAsset();

			if (Catalog.IsRewardDiamondUnlocked() && !Relics.IsRunning())
				ReloadStateIfNeeded();

			if (Catalog.IsRewardDiamondOn() && !Gems.IsRunning())
				ReloadAsset();

			// A stopped Timer is restarted with zero delay rather than a configured one.
			if (!Timer.IsRunning())
				StartTimer(TimeSpan.Zero);

			if (!RerollTimerProperty.OnDatabaseLost())
				CommitLevelState();

			// World progress is applied only when the flag is set and Profile is either not
			// running or its snapshot reports completed.
			if (Catalog.GetNewFlag())
			{
				if (!Profile.IsRunning() || Profile.IsCompletedSnapshot(false))
					ApplyWorldProgress();
			}

			// Rank is initialized first so that the completion check below works on an initialized
			// timer.
			if (!Rank.IsInitialized())
				Rank.Initialize();

			if (Rank.CheckCompletedState(true))
				ApplyRank();

			// IsPreviewing is cleared only after the mission slots are filled.
			FillMissionSlots();

			IsPreviewing = false;

			#endregion

			yield return null;

			// This first-run block sets the flag and flushes storage, which keeps it from running
			// again. GetItemProgresses()[1] needs at least two entries to exist.
			if (!Catalog.GetNoFirstFlag())
			{
				GetItemProgresses()[1].AddFifth3(0);

				Catalog.SetNoFirstBase(true);

				GuiMessenger.SendEvent("Gate SpeedUp", string.Empty);

				StorageManager.FlushDirtyValues();
			}

			// tutorialItems needs at least two entries. The first is stored by key and the second
			// by name, each with the value 1.
			if (PlayerStateChecks.IsTriggered(project.level0Trigger))
			{
				Catalog.SetItemKey(project.tutorialItems[0].GetKey(), 1);
				Catalog.SetItemKeyBase(project.tutorialItems[1].GetName(), 1);
			}

			onComplete.Invoke();
		}
    }
}
