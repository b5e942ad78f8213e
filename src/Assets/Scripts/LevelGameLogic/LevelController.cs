/*
 * Runs a level's live state: unit deaths clear waves or finish the level, experience crossing
 * thresholds raises CurrentState and queues level-ups, and souls and gold build up in fields that
 * CompleteLevel pays out through LevelUpManager. Start loads level data, fills Health from the
 * base currency, picks the two item slots and adds its listeners. PlaceLevelObjects then places
 * the background, hero, wave units and towers and counts the units into energyBonus.
 * RegisterLevelTokens turns the results into TokenManager tokens and processes them, and several
 * routines return hand-built enumerator states that carry this controller as their owner.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using System.Collections;
using Telravo;
using Telravo.RuntimeConsole;
using System.Collections.Generic;
using static Telravo.Delegates;
using System;
using Defense.Core.Assets;
using System.Linq;
using Defense.GUI;
using UnityEngine.UI;
using Defense.LevelUp;
using Defense._Appodeal;

namespace Defense.LevelGame {

	public partial class LevelController : Telravo.Singleton<LevelController>, IRuntimeConsoleHandler {
		/// <summary>
		/// Builds one ResolveLevelToken from energy, peak, state, the hero's lowest health and
		/// mana, the item count, the weapon tree, the hero and the three skill trees, and registers
		/// it with the count, level, weapon and damage tokens. Damage is registered twice: once
		/// with Score and the flag false, once with ComboIndex and the flag true. The resolved
		/// token is also registered as LevelFinished only when registerResult is set, and
		/// ProcessTokens gets the negation of suppressProcessing.
		/// </summary>
		void RegisterLevelTokens (bool suppressProcessing, bool registerResult)  {
		AssetDataBaseManager assetManager = Telravo.Singleton<AssetDataBaseManager>.Instance2;
		HeroesAsset hero = assetManager.GetSelectedHero();
		LevelAsset levelAsset = LevelAsset;
		ResolveLevelToken levelToken;
		DamageToken scoreToken,comboToken;
		WeaponTreeAsset weaponTree;
		int energy = Energy.GetValue ();
		int peak = peakCount;
		int state = CurrentState.GetValue ();
		// The skill tree list is always in First, Second, Third order.
		levelToken = new ResolveLevelToken (levelAsset, energy, peak, state
		,(int)ActiveHero.lowestHealth
		,(int)ActiveHero.LowestRecordedMana
		,LevelItems.Count,assetManager.GetWeaponTree(), hero,
		new List<SkillTreesAsset>{
		assetManager.GetSkillTreeByGame(SkillSlot.First),
		assetManager.GetSkillTreeByGame(SkillSlot.Second),
		assetManager.GetSkillTreeByGame(SkillSlot.Third)
		},LevelItems);
		scoreToken	=
		new DamageToken (hero,false,Score);
		comboToken	=
		new DamageToken (hero, true,ComboIndex);
		weaponTree = assetManager.GetWeaponTree ();
		TokenManager tokenManager = Telravo.Singleton<TokenManager>.Instance2;
		tokenManager.RegisterToken(TokenKind.LevelResolved,levelToken);
		tokenManager.RegisterToken(TokenKind.HeroCount,new IntToken(heroCount));
		tokenManager.RegisterToken(TokenKind.CurrentLevel,new IntToken(CurrentLevel.GetValue()));
		tokenManager.RegisterToken(TokenKind.Gold,new WeaponToken(EquippedWeapon,weaponTree, hero, ActiveHero.SkinId, Gold));
		tokenManager.RegisterToken(TokenKind.Lives,new WeaponToken(EquippedWeapon,weaponTree, hero, ActiveHero.SkinId, Lives));
		tokenManager.RegisterToken(TokenKind.ShotsFired,new WeaponToken(SelectedWeapon, weaponTree, hero, ActiveHero.SkinId, ShotsFired));
		tokenManager.RegisterToken(TokenKind.Failures,new WeaponToken(EquippedWeapon,weaponTree, hero, ActiveHero.SkinId,FailureCount));
		tokenManager.RegisterToken(TokenKind.Damage,scoreToken);
		tokenManager.RegisterToken(TokenKind.Damage,comboToken);
		if (registerResult) {
			tokenManager.RegisterToken(TokenKind.LevelFinished,levelToken);
		}
		tokenManager.ProcessTokens(!suppressProcessing);
		}
		/// <summary>
		/// Counts the death and fires OnRunaUsed, then decides whether the level moves on. While
		/// IsLevelRunning, the wave ends once no scene object of its first WaveAsset has a live
		/// UnitController, where a null Instance or a missing controller counts as not alive.
		/// Otherwise the level finishes once activeUnits reaches energyBonus, the unit count from
		/// PlaceLevelObjects. HandleComboHit runs in every case.
		/// </summary>
		internal void OnUnitDied (Transform target)  {
		activeUnits ++;
		OnRunaUsed.Invoke ();
		if (IsLevelRunning) {
			// Only the first entry of the current wave slot is checked.
			WaveAsset wave = LevelAsset.waves[WaveIndex].wave[0];
			LevelScene.SceneObject aliveUnit = resultPanel.WaveObjects[wave].Find (sceneObject => {
			if (sceneObject.Instance == null) {
				return false;
			}
			UnitController unit = sceneObject.Instance.GetComponent<UnitController> ();
			if (unit == null) {
				return false;
			}
			return !unit.IsDead;
			});
			if (aliveUnit == null) {
			CollectStar (target);
			// The soul reward depends on how MaxOpenedLevel compares with Energy: below pays
			// soulForNewWave, equal pays soulForEquilsWave, above pays soulForOldWave. For
			// example, MaxOpenedLevel 4 with Energy 5 pays soulForNewWave.
			int reachedLevel = Telravo.Singleton<LevelUpManager>.Instance2.Profile.MaxOpenedLevel;
			int souls = 0;
			if (reachedLevel < Telravo.Singleton<LevelController>.Instance2.Energy.GetValue ()) {
				souls = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().soulForNewWave;
			} else if (reachedLevel == Telravo.Singleton<LevelController>.Instance2.Energy.GetValue ()) {
				souls = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().soulForEquilsWave;
			} else {
				souls = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().soulForOldWave;
			}
			// useChance is false, so wave-clear souls are added without a drop roll.
			AddSouls (target, souls, false);
			// With 3 waves, clearing WaveIndex 2 finishes the level, and lower indices start the
			// next wave routine.
			if (WaveIndex + 1 == LevelAsset.waves.Count){
				FinishLevel ();
				} else {
				StartCoroutine (StartWavesRoutine ());
			}
			}
		} else {
			if (activeUnits >= energyBonus) {
			CollectStar (target);
			FinishLevel ();
			} 
		}
		HandleComboHit ();
		}
		/// <summary>
		/// LoadLevelData runs before Health is read from the base currency and before the items are
		/// chosen, and the event listeners are added last.
		/// </summary>
		void Start () {
		levelStartTime = Time.time;
		effectAudio = gameObject.AddComponent<Defense.Audio.AudioController> ();
		AppodealController.VideoCompleted.AddListener(NotifyCompleted);
		LoadLevelData ();
		Telravo.Singleton<LevelUpManager>.Instance2.RefreshActiveBoosts ();
		Telravo.Singleton<AssetDataBaseManager>.Instance2.ClearTalents ();
		Health = new  ObfuscatedInt (Telravo.Singleton<AssetDataBaseManager>.Instance2.GetBaseCurrency ());
		ItemLevelUp firstItemProgress = Telravo.Singleton<LevelUpManager>.Instance2.FindItemProgress(Telravo.Singleton<AssetDataBaseManager>.Instance2.FirstItem2);
		ItemLevelUp secondItemProgress = Telravo.Singleton<LevelUpManager>.Instance2.FindItemProgress(Telravo.Singleton<AssetDataBaseManager>.Instance2.SecondItem);
		SelectItem (Telravo.Singleton<AssetDataBaseManager>.Instance2.FirstItem2, 0);
		// Slot 0 always gets FirstItem2. Slot 1 is cleared only when one item has a count of one
		// and both lookups return the same ItemLevelUp object; in every other case it gets
		// SecondItem.
		if (firstItemProgress.GetCountOrOne2 () == 1 || secondItemProgress.GetCountOrOne2 () == 1) {
		if (firstItemProgress == secondItemProgress) {
			SelectItem (null, 1);
			} else {
			SelectItem (Telravo.Singleton<AssetDataBaseManager>.Instance2.SecondItem, 1);
			}
		} else {
		SelectItem (Telravo.Singleton<AssetDataBaseManager>.Instance2.SecondItem, 1);
		}
		OnSkillGranted.AddListener(GrantSkillToken);
		ItemUsed.AddListener(OnItemUsed);
		Telravo.MuteSettings.BackgroundMuteChanged.AddListener (PlayVoiceLine);
		Telravo.MuteSettings.GameMuteChanged.AddListener (PlayVoiceLine);
		}
		/// <summary>
		/// While running, the multiplier is Energy clamped to at least 1 and the level routine
		/// starts; otherwise it is 1 and the idle routine starts. Pending level-up gold is paid,
		/// and levelRewardGiven is set so later AddPendingLevelUps calls pay at once. Souls are
		/// paid as BaseReward times KillMultiplier, for example 40 × 3 = 120 with Energy 3. Both
		/// rollers are released before OnLevelEnded and the LevelEnded action with the energy
		/// value.
		/// </summary>
		internal void CompleteLevel ()  {
		if (IsLevelRunning) {
			KillMultiplier = Mathf.Clamp (Energy.GetValue (), 1, int.MaxValue);
			StartCoroutine (StartLevelRoutine ());
		} else {
			KillMultiplier = 1;
			StartCoroutine (IdleRoutine ());
		}
		Telravo.Singleton<LevelUpManager>.Instance2.AddGold (PendingLevelUps);
		levelRewardGiven = true;
		Telravo.Singleton<LevelUpManager>.Instance2.GainSouls (BaseReward * KillMultiplier);
		CombatFormulas.ReleaseDropRoller ();
		CombatFormulas.ReleaseSoulRoller ();
		OnLevelEnded.Invoke ();
		ActionHandler.InvokeCustomEvent (ActionEvent.LevelEnded, Energy.ToString ());
		}
		/// <summary>
		/// With useChance the souls are added only if TrySoulRoll succeeds; without it they always
		/// are. A drop spawns the effect at target, plays the drop sound and adds amount to
		/// BaseReward, which CompleteLevel pays out.
		/// </summary>
		internal void AddSouls (Transform target, int amount, bool useChance)  {
		bool dropped = true;
		if (useChance) {
			dropped = CombatFormulas.TrySoulRoll ();
		}
		if (dropped) {
		SpawnFx(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().dropSoulEffect, target, Vector3.zero, false, null);
		AudioUtils.PlayOneShotAudio2D (Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2 ().dropSoulAudio, false);
		BaseReward += amount;
		Debug.Log("Update souls:" + BaseReward);
		}
		}
		/// <summary>
		/// Before the reward is given, the amount only builds up in PendingLevelUps for
		/// CompleteLevel; after that it is also paid as gold at once.
		/// </summary>
		internal void AddPendingLevelUps (int amount)  {
		PendingLevelUps  += amount;
		if (levelRewardGiven) {
			Telravo.Singleton<LevelUpManager>.Instance2.AddGold (amount);
		}
		}
		/// <summary>
		/// Backed by elapsedTime, and the private setter means only this class changes it, for
		/// example AddExperience.
		/// </summary>
		public ObfuscatedInt CurrentLevel{
		get { return elapsedTime; }
		private set { elapsedTime = value; }
		}
		public Vector2 GetSpawnPosition()  {
		return spawnPosition;}
		/// <summary>
		/// Backed by energyCap and raised by one per QueueLevelUp.
		/// </summary>
		public ObfuscatedInt PendingLevel{
		get { return energyCap; }
		private set { energyCap = value; }
		}
		internal WeaponController InstantiateHeroWeapon(WeaponAsset weaponAsset, Transform parent)  {
		return InstantiateWeapon(weaponAsset,parent, heroHolder);
		}
		/// <summary>
		/// AddExperience calls this once or twice per threshold crossing, and each call starts its
		/// own effect routine on target.
		/// </summary>
		internal void QueueLevelUp (Transform target)  {
		PendingLevel = ObfuscatedInt.op_Increment2(PendingLevel);
		StartCoroutine (AttachEffectRoutine(target));
		}
		void NotifyTimeScaleChanged (float timeScale )  {
		OnTimeScaleChanged.Invoke (timeScale);
		}
		void SetKillMultiplier ( int value)  {
		killMultiplier = value;
		}
		/// <summary>
		/// Returns a hand-built enumerator state that holds the combo asset and this controller;
		/// the routine's steps are in ComboDelayState2.
		/// </summary>
		IEnumerator KillsComboRoutine (KIllsComboAsset killsCombo) {
		ComboDelayState2 state = new ComboDelayState2 ();
		state.killsCombo = killsCombo;
		state.comboCopy = killsCombo;
		state.owner = this;
		return state;
		}
		/// <summary>
		/// Reads progress through GetElapsedTime and the thresholds through
		/// GetExperienceToNextLevel and GetExperienceAtLevel, and stores the total through
		/// SetMaxEnergy rather than CurrentLevel. A zero nextThreshold returns before anything is
		/// stored, so the rolled amount is dropped.
		/// </summary>
		internal void AddEnergyExperience (int amount, Transform target) {
		amount = CombatFormulas.RollExperience (amount);
		int total = GetElapsedTime().GetDecodedValue () + amount;
		int nextThreshold = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(CurrentState.GetStoredValue ());
		int followingThreshold = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel (CurrentState.GetPlainValue () + 1);
		if (nextThreshold == 0) {
			return;
		}
		if (ObfuscatedInt.op_LessThan2 (CurrentLevel, nextThreshold) && total >= nextThreshold) {
			// The extra step here needs the total to pass followingThreshold by more than 1, while
			// AddExperience needs more than 0.
			if(total - followingThreshold > 1 && followingThreshold != 0) {
				CurrentState = ObfuscatedInt.op_Increment2 (CurrentState);
			QueueLevelUp (target);
			effectAudio.PlaySoundAlt (Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset ().levelUpAudio, false, true, false);
			}
		CurrentState = ObfuscatedInt.op_UnaryPlus5 (CurrentState);
		effectAudio.PlaySoundExclusive (Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().levelUpAudio, true, false, false);
		OnStarsChanged.Invoke ();
		QueueLevelUp (target);
		}
		SetMaxEnergy (new ObfuscatedInt (total));
		OnBossSpawned.Invoke ();
		}	
		public ObfuscatedInt Health{
		get { return energyBuffer; }
		private set { energyBuffer = value; }
		}
		/// <summary>
		/// Slot 0 sets SelectedItem2 and slot 1 sets SelectedItem; any other slot changes nothing
		/// but still fires OnUpgradeLevelChanged with that slot.
		/// </summary>
		internal void SelectItem (ItemAsset item, int slot)  {
		if (slot == 0) {
			SelectedItem2 = item;
		}
		if (slot == 1) {
			SelectedItem = item;
		}
		OnUpgradeLevelChanged.Invoke (slot);
		}
		IEnumerator AttachEffectLoop (Transform target) {
		AttachEffectState state = new AttachEffectState ();
		state.InfoAnchor = target;
		state.Anchor = target;
		state.Owner = this;
		return state;
		}
		internal void AddLife ()  {
		Lives ++;
		}
		/// <summary>
		/// Needs the hero scene object to be instantiated; SpawnRuna falls back to it when target
		/// is null.
		/// </summary>
		public Transform HeroTransform {
			get {
			return resultPanel.Hero.Instance.transform;
			}
		}

		/// <summary>
		/// OnComboBroken fires before ComboCount is reset, so listeners still read the old count.
		/// </summary>
		void ResetCombo ()  {
				comboLevel = 0;
				comboKills = 0;
				IsFirstCombo = false;
				OnComboBroken.Invoke ();
				ComboCount = 0;
		}
		/// <summary>
		/// Without force, a failed TryDropRoll ends the call. The equipped runas are read from
		/// LevelUpManager once and cached, so an empty list ends every later call. A runa is picked
		/// by weight before the combo check, so while the combo GUI is shown the pick is dropped
		/// with no info, load or sound.
		/// </summary>
		internal void SpawnRuna (Transform target, bool force = false) {
			if (!force) {
				if (!CombatFormulas.TryDropRoll ()) {
					return;
				}
			}
			if (equippedRunas == null) {
				equippedRunas = Telravo.Singleton<LevelUpManager>.Instance2.GetActiveRunas().ConvertAll (runaObject => runaObject.GetLinkedAsset() as RunaAsset);
			}
			if (equippedRunas.Count == 0) {
				return;
			}
			RunaAsset runa = Telravo.WeightedPicker.PickWeighted<RunaAsset>(equippedRunas,null);
			InfograficGUIController infograficController = Telravo.Singleton<InfograficGUIController>.Instance2;
			if (RunaGUIController.ComboVisible) {
				return;
			}
			infograficController.InstantiateRunaInfo (runa, target ?? HeroTransform);
			StartCoroutine (LoadAssetRoutine (runa));
			effectAudio.PlaySound (Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2 ().dropFirstRuna, false, false, false);

		}
		
		internal int GetBaseReward () {
		return baseReward;
		}
		/// <summary>
		/// Places the background, parents the sky under SpawnPointB, and sets the hero at
		/// UnitAnchor's x and z with LanePoints[3]'s height, so LanePoints needs at least four
		/// entries. Each wave graf with a unit goes to HeroAnchor's x plus the unit's spawnOffsetX
		/// on its lane, is set up, and adds one to energyBonus.
		/// </summary>
		void PlaceLevelObjects ()  {
		resultPanel.Background.Instance.transform.position = SpawnPointA.position;
		resultPanel.Sky.Instance.transform.SetParent(SpawnPointB, false);
		resultPanel.Hero.Instance.transform.position = new Vector3 (UnitAnchor.position.x, LanePoints[3].position.y, UnitAnchor.position.z);
		HeroController heroController = resultPanel.Hero.Instance.GetComponent<HeroController>();
		heroController.Setup (HeroesAsset, null);
		for (int waveIndex =0; waveIndex < LevelAsset.waves.Count; waveIndex ++) {
			WaveAsset wave = LevelAsset.waves[waveIndex].wave[0];
			for (int grafIndex = 0; grafIndex < wave.timelineGrafs.Count; grafIndex ++) {
				TimelineGraf graf = wave.timelineGrafs[grafIndex];
				if (graf.unit != null) {
					resultPanel.WaveObjects[wave][grafIndex].Instance.transform.position = 
					new Vector3 (HeroAnchor.position.x + graf.unit.spawnOffsetX, LanePoints[graf.line].position.y, LanePoints[graf.line].position.z);
				UnitController unitController = resultPanel.WaveObjects[wave][grafIndex].Instance.GetComponent<UnitController>();
				unitController.Setup (graf.unit, null);
				energyBonus++;
				}
			}
		}
		// Tower 0 uses tower1offset and each later tower uses tower2offset; SpawnAnchors and
		// resultPanel.Towers need at least as many entries as LevelAsset.towers.
		if(LevelAsset.towers != null) {
		for (int towerIndex = 0; towerIndex < LevelAsset.towers.Count; towerIndex ++) {
			resultPanel.Towers[towerIndex].Instance.transform.position = SpawnAnchors[towerIndex].position + new Vector3 (towerIndex == 0 ? LevelAsset.tower1offset : LevelAsset.tower2offset, 0.0f);
				TowerController towerController = resultPanel.Towers[towerIndex].Instance.GetComponent<TowerController>();
				towerController.Setup (LevelAsset.towers[towerIndex], null);
				towerController.SetBeginStatus (GetTowerStatusFull(towerIndex));
			}
		}
		CameraController.Prepare (resultPanel.Hero.Instance.transform);
		StartCoroutine (GameOverRoutine ());
		}
		/// <summary>
		/// Created on first use from this game object and the level asset, then reused.
		/// </summary>
		ActionController ActionHandler {
			get {

			if (mainAction == null) {
				mainAction = InstantiateActionController(gameObject, LevelAsset, null);
			}
			return mainAction;
			}
		}



		internal void SetSpawnPosition (Vector2 position) {
			SpawnPosition = position;
		}
		internal void RefreshLives ()  {
		Lives += 0;
		}
		/// <summary>
		/// Returns for an asset with no actions. Otherwise the arguments travel in a Hashtable to
		/// BehaviourManager, which spawns at target's position and passes the table back to
		/// OnActionObjectSpawned, so the keys must match the ones read there. target is
		/// dereferenced here and must not be null.
		/// </summary>
		internal void TriggerActions (ActionAsset asset, float x, Transform target, IUnitSkillSource reference, SingleAction<GameObject> onCreated, float lifetime) {
		if (asset.actions == null || asset.actions.Count == 0) {
			return;
		}
		Hashtable properties = new Hashtable ();
		properties ["asset"] = asset;
		properties ["x"] = x;
		properties ["reference"] = reference;
		properties ["target"] = target;
		properties ["lifetime"] = lifetime;
		BehaviourManager.Instance.InstantiateGameObject (target.position, properties, OnActionObjectSpawned, onCreated, asset.assetName + " Actoin Object");
		}
		/// <summary>
		/// x and lifetime are unboxed as float, matching what TriggerActions stored. With a target,
		/// the object moves to x at target's y and z; it is destroyed after lifetime seconds, or
		/// after 1 second when lifetime is 0.
		/// </summary>
		void OnActionObjectSpawned (SpawnInfo spawnInfo)  {
		GameObject actionObject = spawnInfo.Preview;
		Hashtable properties = spawnInfo.Properties;
		ActionAsset asset = properties ["asset"] as ActionAsset;
		IUnitSkillSource reference = properties ["reference"] as IUnitSkillSource;
		Transform target = properties ["target"] as Transform;
		float x = (float)properties ["x"];
		float lifetime = (float)properties ["lifetime"];
		InstantiateActionController (actionObject, asset, reference);
		if (target != null) {
			actionObject.transform.position = new Vector3 (x, target.position.y, target.position.z);
		}
		BehaviourManager.Instance.DestroyGameObject (actionObject, lifetime == 0 ? 1.0f : lifetime);
		}
		/// <summary>
		/// The token is built before IncrementSkillSlot, so it records the skill and grade from
		/// before the purchase, and AddGold gets that same next skill's price.
		/// </summary>
		internal void BuySkill (SkillSlot slot) {
			SkillToken skillToken = new SkillToken (Telravo.Singleton<AssetDataBaseManager>.Instance2.GetSkillTreeByGame(slot), GetNextSkill(slot), slot, GetSkillGradeBySlot (slot));
			AddGold(GetNextSkill (slot).price);
			IncrementSkillSlot (slot);
			OnBattleStarted.Invoke ();
			Telravo.Singleton<TokenManager>.Instance2.RegisterToken (TokenKind.SkillPurchased, skillToken);
		}
		/// <summary>
		/// Each slot has its own counter; a value outside the three slots leaves all of them
		/// unchanged.
		/// </summary>
		internal void IncrementSkillSlot (SkillSlot slot) {
		switch (slot) {
			case SkillSlot.First:
				aliveUnits++;
				break;
			case SkillSlot.Second:
				enemiesLeft++;
				break;
			case SkillSlot.Third:
				pendingSpawns++;
				break;
		}     
		}
		IEnumerator ComboDelayRoutine () {
		ComboDelayState state = new ComboDelayState ();
		return state;
		}
		IEnumerator TimerRoutine () {
		TimerRoutineState state = new TimerRoutineState ();
		state.Owner = this;
		return state;
		}
		[System.Diagnostics.DebuggerHidden]
		IEnumerator ActionSpawnRoutine (float delay, EmptyAsset asset) {
		ActionSpawnEnumerator state = new ActionSpawnEnumerator ();
		state.Delay = delay;
		state.Asset = asset;
		state.SpawnDelay = delay;
		state.FallbackAsset = asset;
		state.Owner = this;
		return state;
		}
		internal WeaponController InstantiateLevelWeapon (WeaponAsset weaponAsset, Transform parent ) {
			return InstantiateWeapon(weaponAsset, parent, levelHolder);
		}
		/// <summary>
		/// Adds amount to scoreTotal and takes it from Health, which Start filled from the base
		/// currency; for example, Health 100 after spending 30 holds 70.
		/// </summary>
		internal void SpendCurrency (int amount)  {
		scoreTotal += amount;
		Health = ObfuscatedInt.op_Subtraction2(Health, amount);
		OnScoreChanged.Invoke ();
		}
		/// <summary>
		/// Backed by spawnedCount; AddPendingLevelUps adds to it and CompleteLevel pays it as gold.
		/// </summary>
		public int PendingLevelUps{
		get { return spawnedCount; }
		private set { spawnedCount = value; }
		}
		internal void AssignItem (ItemAsset item, int slot)  {
		if (slot == 0) {
			SelectedItem2 = item;
		}
		if (slot == 1) {
			SelectedItem = item;
		}
		OnUpgradeLevelChanged.Invoke (slot);
		}
		/// <summary>
		/// Adds a rolled amount to CurrentLevel's value and checks it against the threshold for the
		/// current CurrentState and the next one. A zero threshold returns with nothing stored.
		/// When the old value was below nextThreshold and the total reaches it, CurrentState rises
		/// by one with a level-up, and by one more if the total also passes a nonzero
		/// followingThreshold. Example: thresholds 100 and 150, value 90, roll 70: the total of 160
		/// crosses both, so CurrentState rises by two and QueueLevelUp runs twice.
		/// </summary>
		internal void AddExperience (int amount, Transform target)  {
		amount = CombatFormulas.RollExperience (amount); 
		int total = CurrentLevel.GetValue () + amount;
		int nextThreshold = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(CurrentState.GetValue ());
		int followingThreshold = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel (CurrentState.GetValue () + 1);
		if (nextThreshold == 0) {
			return;
		}
		if (ObfuscatedInt.op_LessThan2 (CurrentLevel, nextThreshold) && total >= nextThreshold) {
			if(total - followingThreshold > 0 && followingThreshold != 0) {
				CurrentState = ObfuscatedInt.op_Increment2 (CurrentState);
			QueueLevelUp (target);
			effectAudio.PlaySound (Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().levelUpAudio, false, false, false);
			}
		CurrentState = ObfuscatedInt.op_Increment2 (CurrentState);
		effectAudio.PlaySound (Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().levelUpAudio, false, false, false);
		OnStarsChanged.Invoke ();
		QueueLevelUp (target);
		}	
		// Stored after the state changes, so the threshold test above used the old value.
		CurrentLevel = new ObfuscatedInt (total);
		OnBossSpawned.Invoke ();
		}
		IEnumerator IdleStateRoutine () {
		IdleState state = new IdleState ();
		state.Owner = this;
		return state;
		}


	}
}
