/*
 * Keeps the state of one wave run on top of LevelUpTimerObject: a random seed, an energy value,
 * the run's wave count, a level id, a copied list of unit ids, the best wave progress and a game
 * count. One of the Reset or Reinitialize methods fills these fields for a level, calls a base
 * save method and starts the timer. Later, the Advance and Update methods raise the stored
 * progress to a new maximum, count a game or not, and save again. The many getters, IsWave checks
 * and label methods only read the fields. GetLevelNameForLockSystem turns the stored level id into
 * a localized name through the LevelUpManager singleton.
 */
using UnityEngine;
using System.Collections.Generic;
using Telravo.LevelUp;
using Telravo.Soomla;
using Defense.Core.Assets;

namespace Defense.LevelUp
{
	public class WaveProgressTimerObject : LevelUpTimerObject
	{
		#region const variables

		/// <summary>
		/// Shared by all instances and handed to the base constructor as this object's key.
		/// </summary>
		public static readonly string ObjectKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] {134, 235 , 89, 252, 196, 23, 199, 168, 21, 216}, true);

		#endregion

		#region variables
		/// <summary>
		/// SerializeField lets Unity's serializer include these private fields. In the shown code
		/// only the reset, advance and SetHightLevel methods write them. The getters below only
		/// read them, although the list getters hand out the stored list itself.
		/// </summary>
		[SerializeField]
		private int eventseed;
		[SerializeField]
		private int energy;
		[SerializeField]
		private int wavecount;
		[SerializeField]
		private int eventwavesprogress;
		[SerializeField]
		private string currentlevelid;
		[SerializeField]
		private int gameCount;
		[SerializeField]
		private List<string> unitCollectionHas;
		#endregion

		#region getter
		public int WavesProgress
		{
			get { return eventwavesprogress;}
		}

		public int WaveCount
		{
			get { return wavecount;}
		}

		public string CurrentLevelId
		{
			get { return currentlevelid;}
		}

		public int GameCount
		{
			get { return gameCount;}
		}

		public int EnergyValue
		{
			get { return energy;}
		}

		public int EventSeed
		{
			get { return eventseed;}
		}

		/// <summary>
		/// Returns the stored list reference, so a caller that adds or removes entries changes this
		/// object's state.
		/// </summary>
		public List<string> UnitCollection
		{
			get { return unitCollectionHas;}
		}

		// the most waves reached in the wave mode
		public int MaxOpenedLevel { get { return eventwavesprogress; } }
		/// <summary>
		/// HighScore, ClearedWaveCount and HightLevel read the same best-progress field as
		/// MaxOpenedLevel.
		/// </summary>
		public int HighScore { get { return eventwavesprogress; } }
		public int ClearedWaveCount { get { return eventwavesprogress; } }
		public int HightLevel { get { return eventwavesprogress; } }

		// the star slots the win screen shows: one a wave of the raid
		public int UnlockedStarSlots { get { return wavecount; } }
		/// <summary>
		/// Reads the same field as UnlockedStarSlots, the wave count given to the last reset.
		/// </summary>
		public int TotalWaves { get { return wavecount; } }

		// the wave mode's difficulty: the raid's energy (gui@raid_diff)
		public int Difficulty { get { return energy; } }

		// the name of the wave mode's level, as a replay's metadata gives it (in the default language when asked)
		public string GetLevelNameForLockSystem(bool useDefaultLanguage)
		{
			// The as cast yields null when the linked asset is not a LevelAsset, so currentlevelid
			// must name a level whose linked asset is a LevelAsset before this is called.
			LevelAsset level = Telravo.Singleton<LevelUpManager>.Instance2.GetLevelByAssetId(currentlevelid).GetLinkedAsset() as LevelAsset;
			// The level's name_tag is looked up as a localization tag, and useDefaultLanguage is
			// passed through unchanged.
			return Telravo.LocalizationManager.GetTextByTag(level.name_tag, useDefaultLanguage);
		}

		/// <summary>
		/// Unlike the advance methods, this overwrites the best progress even with a lower value: a
		/// stored 8 followed by SetHightLevel(3) leaves 3. It does not touch gameCount.
		/// </summary>
		public void SetHightLevel(int waves)
		{
			eventwavesprogress = waves;
			base.SaveToStorage ();
		}

		/// <summary>
		/// Each of these getters returns the same level id field set by the last reset; only their
		/// names differ.
		/// </summary>
		public string GetCurrentLevelId() { return currentlevelid; }
		public string GetLevelIdValue() { return currentlevelid; }
		public string GetLevelId() { return currentlevelid; }
		public string GetLevelIdHeld() { return currentlevelid; }
		public string GetLevelIdLabel() { return currentlevelid; }
		public string GetLevelIdRef() { return currentlevelid; }
		public string GetLevelIdKey() { return currentlevelid; }
		public string GetLevelIdTag() { return currentlevelid; }
		public string GetLevelIdName() { return currentlevelid; }
		public string GetUnlockLevelId() { return currentlevelid; }
		public string GetStartLevelId() { return currentlevelid; }
		public string GetIntroLevelId() { return currentlevelid; }
		public string GetSelectLevelId() { return currentlevelid; }
		public string GetEndLevelId() { return currentlevelid; }
		public string GetFinishLevelId() { return currentlevelid; }
		/// <summary>
		/// Ignores its flag and returns the level id like the getters above.
		/// </summary>
		public string GetHeroName(bool unused) { return currentlevelid; }

		/// <summary>
		/// Each seed getter returns the seed drawn by the last reset call.
		/// </summary>
		public int GetEventSeed() { return eventseed; }
		public int GetEventSeedValue() { return eventseed; }
		public int GetSeedCopy() { return eventseed; }
		public int GetSeedStored() { return eventseed; }
		public int GetSeedBase() { return eventseed; }
		public int GetSeedIndex() { return eventseed; }
		public int GetSeedGoal() { return eventseed; }

		/// <summary>
		/// Each energy getter reads the value taken from CombatFormulas.GetRadeEnergy at the last
		/// reset.
		/// </summary>
		public int GetEnergy() { return energy; }
		public int GetEnergyValue() { return energy; }
		public int GetEnergyLevel() { return energy; }
		public int GetEnergyCount() { return energy; }
		public int GetEnergyTotal() { return energy; }
		public int GetEnergyMaximum() { return energy; }
		public int GetEnergyReady() { return energy; }
		public int GetEnergyBalance() { return energy; }
		public int GetEnergyPool() { return energy; }
		public int GetEnergyStored() { return energy; }
		public int GetEnergyLimit() { return energy; }
		public int GetEnergyFloor() { return energy; }
		public int GetEnergyBonus() { return energy; }
		public int GetEnergyMinimum() { return energy; }

		/// <summary>
		/// These all return the best progress, the same field the advance methods raise.
		/// </summary>
		public int GetEventWavesProgress() { return eventwavesprogress; }
		public int GetWavesProgressValue() { return eventwavesprogress; }
		public int GetWavesProgressCopy() { return eventwavesprogress; }
		public int GetWavesProgressTotal() { return eventwavesprogress; }
		public int GetWavesProgressCurrent() { return eventwavesprogress; }
		public int GetWavesProgressMark() { return eventwavesprogress; }
		public int GetWavesProgressStored() { return eventwavesprogress; }
		public int GetWavesProgressFinal() { return eventwavesprogress; }
		public int GetWavesProgressIndex() { return eventwavesprogress; }

		/// <summary>
		/// These all return the wave count passed to the last reset.
		/// </summary>
		public int GetWaveCount() { return wavecount; }
		public int GetWaveTotal() { return wavecount; }
		public int GetWaveStored() { return wavecount; }
		public int GetWaveIndex() { return wavecount; }
		public int GetWaveTally() { return wavecount; }
		public int GetWaveNumber() { return wavecount; }

		/// <summary>
		/// These all return gameCount, which only the AdvanceProgress methods increase.
		/// </summary>
		public int GetGameCount() { return gameCount; }
		public int GetGameGoal() { return gameCount; }
		public int GetGameTally() { return gameCount; }
		public int GetGameCounter() { return gameCount; }

		/// <summary>
		/// Like UnitCollection, every list getter here returns the stored list itself.
		/// </summary>
		public List<string> GetUnitCollection() { return unitCollectionHas; }
		/// <summary>
		/// Despite its name, this returns the same reference as the other list getters, not a new
		/// list.
		/// </summary>
		public List<string> GetUnitCollectionCopy() { return unitCollectionHas; }
		public List<string> GetUnitCollectionList() { return unitCollectionHas; }
		public List<string> GetUnitCollectionView() { return unitCollectionHas; }
		public List<string> GetUnitCollectionGoal() { return unitCollectionHas; }
		public List<string> GetUnitCollectionRef() { return unitCollectionHas; }
		public List<string> GetUnitCollectionSnapshot() { return unitCollectionHas; }
		public List<string> GetUnitCollectionEntries() { return unitCollectionHas; }
		public List<string> GetUnitCollectionItems() { return unitCollectionHas; }
		public List<string> GetUnitCollectionIds() { return unitCollectionHas; }
		public List<string> GetUnitCollectionTable() { return unitCollectionHas; }
		public List<string> GetUnitCollectionAll() { return unitCollectionHas; }
		#endregion

		/// <summary>
		/// Passes a null condition and an empty timer name to the base.
		/// </summary>
		public WaveProgressTimerObject (StorageManager storageManager, EventSettingAsset asset, System.TimeSpan duration) : base( storageManager, asset, duration, WaveProgressTimerObject.ObjectKey, null, string.Empty){}


		/// <summary>
		/// Each reset variant sets every run field first, then calls a base save and then
		/// StartTimer, so the new values are in place before the save and the timer runs. The
		/// variants differ in the seed range, the Progression list they copy and the save method
		/// they call.
		/// </summary>
		public void ReinitializeForLevel(int waveCount, string levelId)
		{
			this.eventseed = Random.Range (81, -186);
			this.energy = CombatFormulas.GetRadeEnergy();
			this.wavecount = waveCount;
			this.currentlevelid = levelId;
			// The List constructor copies the sequence, so later changes to the progression list
			// do not reach this object's list.
			this.unitCollectionHas = new List<string> ((IEnumerable<string>)Telravo.Singleton<LevelUpManager>.Instance2.Progression.JFFDDAFCBJL());
			base.SaveToPersisted ();
			base.StartTimer ();
		}

		public void ResetForLevelCatalog(int waveCount, string levelId)
		{
			this.eventseed = Random.Range (-199, -51);
			this.energy = CombatFormulas.GetRadeEnergy();
			this.wavecount = waveCount;
			this.currentlevelid = levelId;
			// This variant copies GetUnlockedIdList and saves through SaveToStorage instead of
			// SaveToPersisted.
			this.unitCollectionHas = new List<string> ((IEnumerable<string>)Telravo.Singleton<LevelUpManager>.Instance2.Progression.GetUnlockedIdList());
			base.SaveToStorage ();
			base.StartTimer ();
		}

		public void ResetForLevelBase(int waveCount, string levelId)
		{
			this.eventseed = Random.Range (-147, -159);
			this.energy = CombatFormulas.GetRadeEnergy();
			this.wavecount = waveCount;
			this.currentlevelid = levelId;
			this.unitCollectionHas = new List<string> ((IEnumerable<string>)Telravo.Singleton<LevelUpManager>.Instance2.Progression.PBGOLBOAEBP());
			base.SaveToPersisted ();
			base.StartTimer ();
		}

		public void ResetForLevelRandom(int waveCount, string levelId)
		{
			this.eventseed = Random.Range (-12, 79);
			this.energy = CombatFormulas.GetRadeEnergy();
			this.wavecount = waveCount;
			this.currentlevelid = levelId;
			this.unitCollectionHas = new List<string> ((IEnumerable<string>)Telravo.Singleton<LevelUpManager>.Instance2.Progression.JFFDDAFCBJL());
			// This is the only reset that saves through SaveToSource.
			base.SaveToSource ();
			base.StartTimer ();
		}

		public void ResetForLevelFull(int waveCount, string levelId)
		{
			// Unity's integer Random.Range excludes its upper bound, so the seed can be any int
			// except int.MaxValue.
			this.eventseed = Random.Range (int.MinValue, int.MaxValue);
			this.energy = CombatFormulas.GetRadeEnergy();
			this.wavecount = waveCount;
			this.currentlevelid = levelId;
			// This variant copies the UnlockedIdList property rather than calling a method.
			this.unitCollectionHas = new List<string> ((IEnumerable<string>)Telravo.Singleton<LevelUpManager>.Instance2.Progression.UnlockedIdList);
			// Only this variant zeroes the best progress. The other resets keep the previous run's
			// value, which matters because the advance methods can only raise it.
			this.eventwavesprogress = 0;
			SaveToNew ();
			StartTimer ();
		}

		public void ResetForLevel(int waveCount, string levelId)
		{
			this.eventseed = Random.Range (155, -52);
			this.energy = CombatFormulas.GetRadeEnergy();
			this.wavecount = waveCount;
			this.currentlevelid = levelId;
			// This variant copies GetUnitIdList and, like ResetForLevelFull, saves through
			// SaveToNew.
			this.unitCollectionHas = new List<string> ((IEnumerable<string>)Telravo.Singleton<LevelUpManager>.Instance2.Progression.GetUnitIdList());
			SaveToNew ();
			StartTimer ();
		}

		/// <summary>
		/// Keeps the highest progress seen. With a stored 5, passing 3 leaves 5, passing 7 stores
		/// 7, and passing 5 changes nothing.
		/// </summary>
		internal void AdvanceProgressIncrement(int wavesProgress)
		{
			if (this.eventwavesprogress < wavesProgress	)
				this.eventwavesprogress = wavesProgress;
			// gameCount rises by one on every call, whatever progress was passed.
			this.gameCount++;
			SaveToNew ();
		}


		/// <summary>
		/// Same rule as AdvanceProgressIncrement, but the result is saved through SaveToLocal.
		/// </summary>
		internal void AdvanceProgressBase(int wavesProgress)
		{
			if (this.eventwavesprogress < wavesProgress	)
				this.eventwavesprogress = wavesProgress;
			this.gameCount++;
			base.SaveToLocal ();
		}


		/// <summary>
		/// AdvanceProgressAddOne and AdvanceProgressSave do identical work, and both save by
		/// calling SaveToCache through a PersistentRecord cast.
		/// </summary>
		internal void AdvanceProgressAddOne(int wavesProgress)
		{
			if (this.eventwavesprogress < wavesProgress	)
				this.eventwavesprogress = wavesProgress;
			this.gameCount = this.gameCount + 1;
			((PersistentRecord)this).SaveToCache ();
		}

		internal void AdvanceProgressSave(int wavesProgress)
		{
			if (this.eventwavesprogress < wavesProgress	)
				this.eventwavesprogress = wavesProgress;
			this.gameCount = this.gameCount + 1;
			((PersistentRecord)this).SaveToCache ();
		}


		/// <summary>
		/// Raises the best progress like the advance methods, but adding zero leaves gameCount
		/// unchanged. SetProgressKeepCount below behaves the same way.
		/// </summary>
		internal void UpdateProgressNoCount(int wavesProgress)
		{
			if (this.eventwavesprogress < wavesProgress	)
				this.eventwavesprogress = wavesProgress;
			this.gameCount = this.gameCount + 0;
			((PersistentRecord)this).SaveToCache ();
		}

		internal void SetProgressKeepCount(int wavesProgress)
		{
			if (this.eventwavesprogress < wavesProgress	)
				this.eventwavesprogress = wavesProgress;
			this.gameCount = this.gameCount + 0;
			((PersistentRecord)this).SaveToCache ();
		}

		/// <summary>
		/// More energy readers; each label method below reads energy through one of them.
		/// </summary>
		internal int GetEnergyAmount() { return energy; }
		internal int GetEnergyStock() { return energy; }
		internal int GetEnergyReserve() { return energy; }
		internal int GetEnergyAvailable() { return energy; }
		internal int GetEnergyHeld() { return energy; }
		internal int GetEnergyPending() { return energy; }
		internal int GetEnergyGoal() { return energy; }
		internal int GetEnergyRaw() { return energy; }
		internal int GetEnergySuffix() { return energy; }

		/// <summary>
		/// Each label joins a localized string, a literal and the energy number, and passes its
		/// flag to the localization call.
		/// </summary>
		internal string GetTargetLabel(bool flag = false){return Telravo.LocalizationManager.ResolveUnitText("unity_ads", flag) + "target" + this.GetEnergyPending();}
		internal string GetAssetLabel(bool flag = false){return Telravo.LocalizationManager.ResolveUnitText("SystemSetting", flag) + "asset_id" + this.GetEnergyGoal();}
		internal string GetPipeLabel(bool flag = false){return Telravo.LocalizationManager.ResolveShellText("|", flag) + "3 - Use flash (use ultimate button)" + this.GetEnergySuffix();}
		internal string GetAppearFxLabel(bool flag = false){return Telravo.LocalizationManager.ResolveUserText("appear", flag) + "FX" + this.GetEnergyRaw();}
		internal string GetAchievementLabel(bool flag = false){return Telravo.LocalizationManager.ResolveTaggedText("loading@resources", flag) + "Achivement Complete" + this.GetEnergySuffix();}
		internal string GetComboLabel(bool flag = false){return Telravo.LocalizationManager.GetTextByTag("Onehand_combo_1", flag) + "Use" + this.GetEnergyStock();}
		/// <summary>
		/// With energy 12, this returns the raid_diff text, a space, then 12.
		/// </summary>
		internal string GetRaidDiffLabel(bool flag = false){return Telravo.LocalizationManager.GetTextByTag("gui@raid_diff", flag) + " " + this.GetEnergyAmount();}
		internal string GetLcoLabel(bool flag = false){return Telravo.LocalizationManager.ResolveFolderText("", flag) + "LCO" + this.GetEnergySuffix();}
		internal string GetLoadedXmlLabel(bool flag = false){return Telravo.LocalizationManager.ResolveFolderText("", flag) + "XML {0} has been successfully loded." + this.GetEnergyAmount();}
		internal string GetFacecamLabel(bool flag = false){return Telravo.LocalizationManager.ResolveAssetText("Delete", flag) + "everyplay_facecam" + this.GetEnergyRaw();}
		internal string GetGameAlertLabel(bool flag = false){return Telravo.LocalizationManager.ResolvePackedText("gui@new_talent_alert", flag) + "<b>GAME:</b> {0}" + this.GetEnergyAmount();}

		/// <summary>
		/// True only on exact equality. With wavecount 10, progress 10 gives true, while progress 9
		/// or 11 gives false. Every IsWave check below uses this same test whatever its name.
		/// </summary>
		internal bool IsWaveWon() {return wavecount == eventwavesprogress;}
		internal bool IsWaveReached() {return wavecount == eventwavesprogress;}
		internal bool IsWaveCleared() {return wavecount == eventwavesprogress;}
		internal bool IsWaveBlocked() {return wavecount == eventwavesprogress;}
		internal bool IsWaveEnded() {return wavecount == eventwavesprogress;}
		internal bool IsWaveOver() {return wavecount == eventwavesprogress;}
		internal bool IsWaveStopped() {return wavecount == eventwavesprogress;}
		internal bool IsWaveLocked() {return wavecount == eventwavesprogress;}
		internal bool IsWaveGoalMet() {return wavecount == eventwavesprogress;}
		internal bool IsWaveQueued() {return wavecount == eventwavesprogress;}
		internal bool IsWaveActive() {return wavecount == eventwavesprogress;}
		internal bool IsWaveAdvanced() {return wavecount == eventwavesprogress;}
		internal bool IsWaveSettled() {return wavecount == eventwavesprogress;}
		internal bool IsWaveRetry() {return wavecount == eventwavesprogress;}
		internal bool IsWaveHeld() {return wavecount == eventwavesprogress;}
		internal bool IsWaveComplete() {return wavecount == eventwavesprogress;}
		internal bool IsWaveFinished() {return wavecount == eventwavesprogress;}
		internal bool IsWaveRunning() {return wavecount == eventwavesprogress;}
	}
	}
