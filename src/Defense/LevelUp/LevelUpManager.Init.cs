/*
 * Builds the progression model from a GamesAsset over three frames, then calls OnComplete. One
 * StorageManager is shared by every progress object. The method subscribes handlers to the
 * level-up event channels, wraps each configured achievement, world, level, gate, chest, hero,
 * weapon, item and talent in a storage-backed object, and links levels into an unlock chain
 * through condition objects. After one yielded frame it reconciles timers and rewards with saved
 * state, and after another it applies first-run setup. Callers must run it as a coroutine and wait
 * for OnComplete.
 */
using Telravo;
using Telravo.Soomla;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Defense.Core.Assets;
using System;
using Defense.GUI;
using Telravo.LevelUp;

namespace Defense.LevelUp
{
	public partial class LevelUpManager: Singleton<LevelUpManager>
	{
		IEnumerator Init(GamesAsset GameAsset, Action OnComplete)
		{
			GuiMessenger.Send("level",string.Empty);
			// Every object below receives this StorageManager, so it has to exist before any of
			// them is created.
			StorageManager = new StorageManager(EntryKey);
			InitializeItemsData(new Trigger(StorageManager));
			ContentTrackerProperty = new LevelUpPanel(StorageManager,GameAsset);
			LevelUpEventManager.PrimaryHandlers.AddListener(UpdateAllAvaliable);
			LevelUpEventManager.SecondaryHandlers.AddListener(OnLevelUpObjectGranted);
			LevelUpEventManager.TertiaryHandlers.AddListener(OnLevelUpObjectRewarded);
			LevelUpEventManager.QuaternaryHandlers.AddListener(HandleGemEarned);
			LevelUpEventManager.QuinaryHandlers.AddListener(ShowContentCard);
			LevelUpEventManager.SenaryHandlers.AddListener(ShowLevelUpCard);
			// The lists are replaced with new empty ones, so running Init again discards the
			// objects built before.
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
			Catalog = new LevelUpConfig(StorageManager,GameAsset);
			Timer = new EventSettingTimerObject(StorageManager,GameAsset.eventSetting);
			RerollTimerProperty = new ItemAdsTimerObject(StorageManager,GameAsset.eventSetting);
			Rank = new CardShopTimer(StorageManager,GameAsset.eventSetting);
			Progression = new UnitLevelUp(StorageManager,GameAsset);
			Tier = new TimedLevelUp(StorageManager,GameAsset.eventSetting,GameAsset.eventSetting.firstOfferWaitTimer.GetSeconds());
			foreach (var CurrentAchiv in GameAsset.achivs) {
				var AchivEntry = new AchievementLevelUp(StorageManager,CurrentAchiv);
				Achievements.Add(AchivEntry);
			}
			foreach (var CurrentSocialAchiv in GameAsset.socialAchives) {
				var SocialAchivEntry = new MultiMissionLevelUp(StorageManager,CurrentSocialAchiv);
				Trophies.Add(SocialAchivEntry);
			}
			foreach (var CurrentLeaderboard in GameAsset.socialLeaderboard) {
				var LeaderboardEntry = new SingleMissionLevelUp(StorageManager,CurrentLeaderboard);
				BonusProgressesProperty.Add(LeaderboardEntry);
			}
			foreach (var CurrentRuna in GameAsset.runas) {
				var RunaEntry = new RunaLevelUpObject(StorageManager,CurrentRuna);
				Quests.Add(RunaEntry);
			}
			foreach (var CurrentAmulet in GameAsset.amulets) {
				var AmuletEntry = new AmuletLevelUp(StorageManager,CurrentAmulet,GameAsset.eventSetting.amuletTimer.ToSeconds());
				Boosts.Add(AmuletEntry);
			}
			// PreviousLevel carries across worlds. The first world is linked to null, and each
			// later world and its first level depend on the last main level of the world before.
			StarLevelUp PreviousLevel = null;
			foreach (var CurrentWorld in GameAsset.worlds) {
				var WorldLink = new ObjectGroupCondition(PreviousLevel);
				var WorldEntry = new WorldLevelUp(StorageManager,CurrentWorld,WorldLink);
				foreach (var CurrentMission in CurrentWorld.missions) {
					var MissionEntry = new MissionLevelUp(StorageManager,CurrentMission,(LevelUpObject)WorldEntry);
					Missions.Add(MissionEntry);
				}
				foreach (var CurrentLevel in CurrentWorld.levels) {
					// Each main level is conditioned on the previous main level and on its world.
					// Gate levels never update PreviousLevel, so with world A holding levels 1 and
					// 2 and world B holding level 3, level 3 depends on level 2 even when level 2
					// has gates.
					var LevelCondition = new LevelUpCondition(PreviousLevel,WorldEntry);
					var LevelEntry = new StarLevelUp(StorageManager,CurrentLevel,LevelCondition,WorldEntry,false);
					PreviousLevel = LevelEntry;
					LevelProgresses.Add(LevelEntry);
					foreach (var CurrentGate in CurrentLevel.gates) {
						// A gate follows the level that contains it, and the gate's first level
						// follows the gate, so CurrentGate.levels must hold at least one entry.
						var GateLink = new ObjectGroupCondition(LevelEntry);
						var GateEntry = new GateTimerObject(StorageManager,CurrentGate,GateLink,CurrentGate.timer.GetSeconds());
						Buffs.Add(GateEntry);
						var GateLevelTrigger = new ObjectGroupCondition(GateEntry);
						var GateLevelEntry = new StarLevelUp(StorageManager,CurrentGate.levels[0],GateLevelTrigger,WorldEntry,false);
						LevelProgresses.Add(GateLevelEntry);
						StarLevelUp PreviousGateLevel = GateLevelEntry;
						// Each later gate level depends on the one before it and is created with
						// true as the last argument, unlike the first gate level.
						for (int LevelIndex = 1; LevelIndex < CurrentGate.levels.Count; LevelIndex++) {
							var ChainLink = new ObjectGroupCondition(PreviousGateLevel);
							var NextGateLevelEntry = new StarLevelUp(StorageManager,CurrentGate.levels[LevelIndex],ChainLink,WorldEntry,true);
							LevelProgresses.Add(NextGateLevelEntry);
							PreviousGateLevel = NextGateLevelEntry;
						}
					}
				}
				Skills.Add(WorldEntry);
			}
			var TutorialLink = new ObjectGroupCondition(new LevelUpObject((Telravo.Serialized.Scriptable)GameAsset.tutorial));
			// Relies on GetWorlds returning at least one world.
			LevelProgresses.Add(new StarLevelUp(StorageManager,GameAsset.tutorial,TutorialLink,GetWorlds()[0],false));
			foreach (var CurrentChest in GameAsset.chests) {
				var ChestEntry = new ChestLevelUpObject(StorageManager,CurrentChest);
				ChestProgressesProperty.Add(ChestEntry);
			}
			foreach (var CurrentHero in GameAsset.heroes) {
				var HeroEntry = new WeaponTreeSkillUpgrade(StorageManager,CurrentHero);
				Perks2.Add(HeroEntry);
				foreach (var CurrentBaseSkillTree in CurrentHero.base_skillTrees) {
					var BaseSkillTreeEntry = new SkillTreesLevelUpObject(StorageManager,CurrentBaseSkillTree);
					Perks.Add(BaseSkillTreeEntry);
				}
				foreach (var CurrentMiddleSkillTree in CurrentHero.middle_skillTrees) {
					var MiddleSkillTreeEntry = new SkillTreesLevelUpObject(StorageManager,CurrentMiddleSkillTree);
					Perks.Add(MiddleSkillTreeEntry);
				}
				foreach (var CurrentUltraSkillTree in CurrentHero.ultra_skillTrees) {
					var UltraSkillTreeEntry = new SkillTreesLevelUpObject(StorageManager,CurrentUltraSkillTree);
					Perks.Add(UltraSkillTreeEntry);
				}
			}
			var TutorialHeroEntry = new WeaponTreeSkillUpgrade(StorageManager,GameAsset.tutorial_hero);
			Perks2.Add(TutorialHeroEntry);
			foreach (var CurrentWeaponTree in GameAsset.weaponTree) {
				var WeaponTreeEntry = new WeaponTreeLevelUp(StorageManager,CurrentWeaponTree);
				Upgrades.Add(WeaponTreeEntry);
				// Any of the weapon tree's arrays may be null, and a null one is skipped. Broken,
				// started and regular weapons go into Weapons, while started shields and shields
				// go into WeaponCatalog.
				if (CurrentWeaponTree.brokenWeapon != null) {
					foreach (var CurrentBrokenWeapon in CurrentWeaponTree.brokenWeapon) {
						var BrokenWeaponEntry = new WeaponLevelUp(StorageManager,CurrentBrokenWeapon);
						Weapons.Add(BrokenWeaponEntry);
					}
				}
				if (CurrentWeaponTree.startedWeapon != null) {
					foreach (var CurrentStartedWeapon in CurrentWeaponTree.startedWeapon) {
						var StartedWeaponEntry = new WeaponLevelUp(StorageManager,CurrentStartedWeapon);
						Weapons.Add(StartedWeaponEntry);
					}
				}
				if (CurrentWeaponTree.startedShields != null) {
					foreach (var CurrentStartedShield in CurrentWeaponTree.startedShields) {
						var StartedShieldEntry = new WeaponLevelUp(StorageManager,CurrentStartedShield);
						WeaponCatalog.Add(StartedShieldEntry);
					}
				}
				if (CurrentWeaponTree.weapons != null) {
					foreach (var CurrentWeapon in CurrentWeaponTree.weapons) {
						var WeaponEntry = new WeaponLevelUp(StorageManager,CurrentWeapon);
						Weapons.Add(WeaponEntry);
					}
				}
				if (CurrentWeaponTree.shields != null) {
					foreach (var CurrentShield in CurrentWeaponTree.shields) {
						var ShieldEntry = new WeaponLevelUp(StorageManager,CurrentShield);
						WeaponCatalog.Add(ShieldEntry);
					}
				}
			}
			foreach (var CurrentItem2 in GameAsset.items) {
				var ItemEntry = new ItemLevelUp(StorageManager,CurrentItem2);
				Upgrades2.Add(ItemEntry);
			}
			foreach (var CurrentTalent in GameAsset.talents) {
				var TalentEntry = new TalentEntry(StorageManager,CurrentTalent);
				Talents.Add(TalentEntry);
			}
			Profile = new WaveProgressTimerObject(StorageManager,GameAsset.eventSetting,GameAsset.eventSetting.avalibleTimer.GetTotalSeconds());
			Gems = new AssetTimerLevelUp(StorageManager,GameAsset.eventSetting,GameAsset.eventSetting.timeToSpawnKey.ReadSeconds());
			var LastAvailableWorld = GetLastAvalibleWorld();
			// The as cast yields null when the cached asset is not a WorldAsset, and the next line
			// would then throw a NullReferenceException.
			var LastAvailableWorldAsset = LastAvailableWorld.SaveToCache() as WorldAsset;
			SetChestTimer(new ChestTimerObject(StorageManager,GameAsset.eventSetting,LastAvailableWorldAsset.chestTimerToOpen.SecondsValue()));
			// The three counters are built over Catalog, so they must be created after it.
			talentPoints = new LevelUpCounter<LevelUpConfig,int>(Catalog,GetProtectedKey());
			availablePoints = new LevelUpCounter<LevelUpConfig,int>(Catalog,GetEncryptedKeyLiteral());
			amuletTable = new LevelUpCounter<LevelUpConfig,int>(Catalog,GetDecryptedText());
			// The yield defers the timer and reward checks below to the next frame.
			yield return null;

			if (Gems.CheckCompletedState(true) && Gems.ReadWasGet2())
			{
				ReloadAsset();
			}
			if (Catalog.IsRewardDiamondOn() && !Relics.IsRunning())
			{
				ReloadStateIfNeeded();
			}
			if (Catalog.IsRewardDiamondUnlocked() && !Gems.IsRunning())
			{
				ReloadAsset();
			}
			// Timers that are not running yet are started or restarted here.
			if (!Timer.IsRunning())
			{
				StartTimer(TimeSpan.Zero);
			}
			if (!RerollTimerProperty.OnDatabaseLost())
			{
				CommitLevelState();
			}
			if (Catalog.GetCurrentValue())
			{
				if (!((LevelUpTimerObject)GetActiveTimer()).IsStarted() || GetActiveTimer().IsCompletedSnapshot(true))
				{
					ApplyWorldProgress();
				}
			}
			if (!((LevelUpTimerObject)Rank).IsStarted())
			{
				Rank.Restart();
			}
			if (Rank.CheckCompletedState(false))
			{
				ApplyRank();
			}
			FillMissionSlots();
			IsPreviewing = false;
			yield return null;

			// Runs only while the first-run flag is unset. It sets the flag and flushes storage,
			// so later runs skip the block once the flag is saved. GetItemProgresses must return
			// at least two entries.
			if (!Catalog.GetNoFirstFlag())
			{
				GetItemProgresses()[1].AddSeventh(0);
				Catalog.SetNoFirstBase(true);
				GuiMessenger.ShowMessage("Один из аудиоассетов == null",string.Empty);
				StorageManager.FlushDirtyValues();
			}
			// Once the level-0 trigger has fired, the first two tutorial items get keys 0 and 1,
			// so tutorialItems needs at least two entries.
			if (TriggerChecker.IsTriggered(GameAsset.level0Trigger))
			{
				Catalog.SetItemKey(GameAsset.tutorialItems[0].id,0);
				Catalog.SetItemKey(((Telravo.Serialized.Scriptable)GameAsset.tutorialItems[1]).GetId(),1);
			}
			// Reached only when every step above completed. An exception ends the coroutine
			// without calling OnComplete.
			OnComplete();
		}
	}
}
