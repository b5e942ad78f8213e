/*
 * Runs one level session. InitializeLevel calls LoadLevelData, which picks the level asset, builds
 * the scene description, sorts the weapon lists and precaches assets. ApplyStartingEquipment then
 * equips the starting gear, starts the audio and initialises the drop and soul rollers. During
 * play, StartWave and ScheduleNextWave start spawn coroutines, and the kill, spawn, score and drop
 * methods update the controller's counters. FinishLevel pays out souls and gold and releases the
 * rollers. OnDestroy removes the listeners that InitializeLevel added. Most IEnumerator methods
 * only build a state object that holds their arguments and a reference back to this controller.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Defense._Appodeal;
using Defense.Analytic;
using Defense.Audio;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.LevelGame;
using Defense.LevelUp;
using Defense._Social;
using Telravo;
using Telravo.LevelUp;
using Telravo.RuntimeConsole;
using UnityEngine;
using Random = UnityEngine.Random;

#endregion

namespace Defense.LevelGame
{
    /// <summary>
    /// Контроллер LevelScene.
    /// </summary>

    public partial class LevelController : Singleton<LevelController>, IRuntimeConsoleHandler
    {
        internal int BaseReward
        {
            get { return baseReward; }
            private set { baseReward = value; }
        }

        /// <summary>
        /// Runs nothing itself; the returned state object does the work each time it is stepped,
        /// reading the target through both its anchor fields and the controller through Owner.
        /// </summary>
        [DebuggerHidden]
        private IEnumerator AttachEffectRoutine(Transform target)
        {
            var state = new AttachEffectState();
            state.InfoAnchor = target;
            state.Anchor = target;
            state.Owner = this;
            return state;
        }

        internal void AddEarnedPoints(int amount)
        {
            ComboIndex += amount;
        }

        /// <summary>
        /// Reads the effect's settings from the Properties keys "offset", "parent", "asset",
        /// "target" and "position" and positions the already created Preview object. The unboxing
        /// casts throw if a value has the wrong type, but "target" uses as, so a missing or
        /// non-Transform target becomes null.
        /// </summary>
        private void SpawnFxFromParams(SpawnInfo spawnInfo)
        {
            var offset = (Vector3) spawnInfo.Properties["offset"];
            var attachToParent = (bool) spawnInfo.Properties["parent"];
            var fxAsset = (FXAsset) spawnInfo.Properties["asset"];
            var target = spawnInfo.Properties["target"] as Transform;
            var position = (Vector3) spawnInfo.Properties["position"];
            var fxObject = spawnInfo.Preview;

            // With worldPositionStays false the effect keeps its local layout, so the offset is
            // measured from the target itself; for example, an offset of (0, 1, 0) places it one
            // unit above the target's pivot and it then follows the target.
            if (attachToParent && target != null)
            {
                fxObject.transform.SetParent(target, false);
                fxObject.transform.localPosition = offset;
            }
            else if (target != null)
            {
                // Without parenting, the effect stays in world space at position plus offset. When
                // target is null, neither branch runs and the effect keeps whatever transform it
                // already had.
                fxObject.transform.position = position + offset;
            }

            // A duration of zero or less schedules no destruction, so the effect object remains
            // until something else removes it.
            if (fxAsset.duration > 0)
            {
                BehaviourManager.Instance.DestroyGameObject(fxObject, fxAsset.duration);
            }
        }

        public List<WeaponAsset> ShieldWeapons
        {
            get { return ownedWeapons; }
            private set { ownedWeapons = value; }
        }

        /// <summary>
        /// Adds to the kill tally, moves the next state using the pending rewards and the amount,
        /// and resets that state to zero once PendingLevel drops below 1. KillCountChanged fires
        /// last, so listeners see every value already updated.
        /// </summary>
        internal void RegisterKill(int amount)
        {
            killCount += amount;

            SetNextState(ObfuscatedInt.op_Subtraction5(GetPendingRewards(), amount));

            if (ObfuscatedInt.op_LessThan2(PendingLevel, 1))
                SetNextState(new ObfuscatedInt(0));

            KillCountChanged.Invoke();
        }

        /// <summary>
        /// Handler for ItemUsed, subscribed in InitializeLevel and removed in OnDestroy.
        /// </summary>
        private void OnItemUsed(ItemAsset item, int slot, bool isFree)
        {
            // LevelItems is created on first use, so it keeps one entry per use, duplicates
            // included.
            if (LevelItems == null) LevelItems = new List<ItemAsset>();

            LevelItems.Add(item);

            // Every use, free or not, is recorded as an ItemUsed token with a count of 1, and the
            // use sound plays.
            Singleton<TokenManager>.Instance2.AddToken(TokenKind.ItemUsed,
                new ItemToken(item, isFree, 1));

            effectAudio.PlayChannelSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().useItemAudio, false,
                false, false);

            // The analytics event is sent only for paid uses, and only while the level-0 trigger
            // has not fired.
            if (!isFree && !PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
                Singleton<AnaliticManager>.Instance2.SendEvent(new UseItemEvent(item));
        }

        /// <summary>
        /// Timeline spawn coroutine started by StartWave for each timeline entry that has a unit.
        /// Each argument is stored twice in the state, once under each field name, along with the
        /// owning controller.
        /// </summary>
        [DebuggerHidden]
        private IEnumerator SpawnTimelineUnit(float delay, WaveAsset wave, int unitIndex)
        {
            var state = new TimelineUnitState();
            state.Delay = delay;
            state.Wave = wave;
            state.UnitIndex = unitIndex;
            state.Duration = delay;
            state.NextWave = wave;
            state.WaveIndex = unitIndex;
            state.Owner = this;
            return state;
        }

        public Vector2 SpawnPosition
        {
            get { return spawnPosition; }
            private set { spawnPosition = value; }
        }

        /// <summary>
        /// Gives the position between the experience thresholds of level CurrentState-1 and
        /// CurrentState as a percentage. For example, with previous 100, next 200 and current 150,
        /// the result is (150-100)*100/(200-100) = 50.
        /// </summary>
        internal float GetLevelProgressPercent()
        {
            var previousExperience = Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(CurrentState.GetValue() - 1);
            var nextExperience = Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(CurrentState.GetValue());

            // Equal thresholds would make the divisor zero, so that case reports 100 instead.
            if (nextExperience - previousExperience == 0)
                return 100;

            return (CurrentLevel.GetValue() - previousExperience) * 100 / (nextExperience - previousExperience);
        }

        /// <summary>
        /// Started at the end of LoadLevelData with every object the LevelScene collects, after the
        /// precache has been loaded.
        /// </summary>
        [DebuggerHidden]
        private IEnumerator PreloadRoutine(List<LevelScene.SceneObject> entries)
        {
            var state = new EntrySpawnState();
            state.Entries = entries;
            state.entriesCopy = entries;
            state.Owner = this;
            return state;
        }

        [DebuggerHidden]
        private IEnumerator IdleRoutine()
        {
            var state = new IdleState();
            state.Owner = this;
            return state;
        }

        public ObfuscatedInt GetRewardPool()
        {
            return energy;
        }

        internal int KillMultiplier
        {
            get { return killMultiplier; }
            private set { killMultiplier = value; }
        }

        /// <summary>
        /// Геттер главного героя.
        /// </summary>
        public HeroMechanic ActiveHero
        {
            get
            {
                // The HeroMechanic is fetched from HeroTransform on first access and cached. If
                // the component is missing, the field stays null and the lookup is repeated on the
                // next access.
                if (activeHero == null)
                    activeHero = HeroTransform.GetComponent<HeroMechanic>();
                return activeHero;
            }
        }

        /// <summary>
        /// Creates a new instance of the weapon prefab under parent without keeping world position,
        /// and attaches an action controller that uses the hero's IUnitSkillSource. Returns null
        /// when the prefab has no WeaponController.
        /// </summary>
        private WeaponController InstantiateWeapon(WeaponAsset weapon, Transform parent, GameObject weaponObject)
        {
            if (weaponObject != null)
                Destroy(weaponObject);

            weaponObject = Instantiate(weapon.prefab.Value);
            weaponObject.transform.SetParent(parent, false);

            // The skill source comes from the hero instance held by the LevelScene that
            // LoadLevelData built, so that method must run first.
            var skillSource = resultPanel.Hero.Instance.GetComponent<IUnitSkillSource>();
            InstantiateActionController(weaponObject, weapon, skillSource);

            var weaponController = weaponObject.GetComponent<WeaponController>();

            if (weaponController == null)
                return null;

            return weaponController;
        }

        /// <summary>
        /// Sets up the level in a fixed order. The level data must be loaded before boosts,
        /// talents, health and item slots are set, because those steps use the loaded state.
        /// </summary>
        private void InitializeLevel()
        {
            levelStartTime = Time.time;

            // Every AddListener call in this method has a matching RemoveListener in OnDestroy;
            // keep the two in sync so that destroyed controllers do not keep receiving events.
            AppodealController.VideoCompleted.AddListener(NotifyCompleted);

            LoadLevelData();

            Singleton<LevelUpManager>.Instance2.RefreshActiveBoosts();
            Singleton<AssetDataBaseManager>.Instance2.ClearTalents();

            // Health starts at the database's base currency value, and AddSpawnedUnits later adds
            // to it.
            Health = new ObfuscatedInt(Singleton<AssetDataBaseManager>.Instance2.GetBaseCurrency());

            var firstItemLevelUp =
                Singleton<LevelUpManager>.Instance2.FindItemProgress(Singleton<AssetDataBaseManager>.Instance2
                    .FirstItem2);
            var secondItemLevelUp =
                Singleton<LevelUpManager>.Instance2.FindItemProgress(
                    Singleton<AssetDataBaseManager>.Instance2.SecondItem);

            // The first item always goes into slot 0.
            SelectFirstItem(Singleton<AssetDataBaseManager>.Instance2.FirstItem2, 0);

            // The second slot is cleared (null in slot 1) only when both lookups return the same
            // progress object and either the first has a count of zero or the second's
            // OnUpdateRequested returns 1. In every other case, SecondItem is selected into slot
            // 0.
            if ((firstItemLevelUp.GetCountOrOne7() == 0 || secondItemLevelUp.OnUpdateRequested() == 1) &&
                firstItemLevelUp == secondItemLevelUp)
            {
                SelectFirstItem(null, 1);
            }
            else
            {
                SelectSecondItem(Singleton<AssetDataBaseManager>.Instance2.SecondItem, 0);
            }

            OnSkillGranted.AddListener(GrantSkillToken);
            ItemUsed.AddListener(OnItemUsed);

            // PlayVoiceLine runs again whenever the background or game mute setting changes, so
            // the voice audio follows the current mute state.
            MuteSettings.BackgroundMuteChanged.AddListener(PlayVoiceLine);
            MuteSettings.GameMuteChanged.AddListener(PlayVoiceLine);
        }

        public WeaponAsset EquippedWeapon
        {
            get { return equippedWeapon; }
            private set { equippedWeapon = value; }
        }

        /// <summary>
        /// Adds amount to Health, keeps peakCount at the highest Health value seen, adds amount to
        /// heroCount and starts the on-screen info sequence at the given anchor.
        /// </summary>
        internal void AddSpawnedUnits(int amount, Transform infographicParent, Vector2 anchorPosition)
        {
            Health = ObfuscatedInt.op_Addition4(Health, amount);

            if (peakCount < Health.GetValue())
                peakCount = Health.GetValue();

            heroCount += amount;

            StartCoroutine(RunSpawnRoutine(infographicParent, anchorPosition, amount));
        }

        public int GetWaveNumber()
        {
            return spawnedCount;
        }

        /// <summary>
        /// Calls the next wave early. The time still left before the scheduled wave is turned into
        /// a wave bonus and extra spawned units, and the wait is then restarted.
        /// </summary>
        internal void ScheduleNextWave()
        {
            // The wait is stopped by name, which in Unity only affects coroutines started by the
            // same string, so it must keep being started through the string overload below.
            StopCoroutine("EWaitForNextWave");

            if (!HasNextWave())
                return;

            // Clamped at zero, so if the scheduled time has already passed, the bonus is computed
            // from 0 seconds rather than a negative value.
            var remainingTime = Mathf.Clamp(nextWaveTime - Time.realtimeSinceStartup, 0, float.MaxValue);

            AddWaveBonus(CombatFormulas.GetScaledValue(remainingTime), null);
            AddSpawnedUnits(CombatFormulas.GetScaledMinValue(remainingTime), null, ActiveHero.InfograficOffset);

            nextWaveTime = 0f;
            // nextWaveTime is reset before EWaitForNextWave restarts, so the new wait begins from
            // a cleared schedule.
            StartCoroutine("EWaitForNextWave");
        }

        /// <summary>
        /// Показывает максимально эволюцию по слоту.
        /// </summary>
        public int GetSkillGradeBySlot(SkillSlot slot)
        {
            // While the level-0 trigger is set, every slot reports grade 3. Otherwise each slot
            // reads its own counter, and any slot outside the three cases gives 0.
            if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
            {
            	return 3;            	
            }            
        
            switch (slot)
            {
                case SkillSlot.First:
                    return aliveUnits;
                case SkillSlot.Second:
                    return enemiesLeft;
                case SkillSlot.Third:
                    return pendingSpawns;
            }

            return 0;
        }

        /// <summary>
        /// Towers 0 and 1 take their starting status from the level asset, and any other index is
        /// reported as Full.
        /// </summary>
        internal TowerStatus GetTowerStatusFull(int towerIndex)
        {
            if (towerIndex == 0)
                return LevelAsset.tower1beginStatus;

            if (towerIndex == 1)
                return LevelAsset.tower2beginStatus;

            return TowerStatus.Full;
        }

        /// <summary>
        /// Геттер и сеттер герои.
        /// </summary>
        public HeroesAsset HeroesAsset
        {
            get { return heroesAsset; }
            private set { heroesAsset = value; }
        }

        /// <summary>
        /// Removes every listener that InitializeLevel added, then clears the new marker on the
        /// weapons returned by both FilterWeapons passes (flag false and flag true) and clears the
        /// WaitTimer pause flag.
        /// </summary>
        private void OnDestroy()
        {
            MuteSettings.BackgroundMuteChanged.RemoveListener(PlayVoiceLine);
            MuteSettings.GameMuteChanged.RemoveListener(PlayVoiceLine);

            OnSkillGranted.RemoveListener(GrantSkillToken);
            ItemUsed.RemoveListener(OnItemUsed);

            AppodealController.VideoCompleted.RemoveListener(NotifyCompleted);

            var weaponLevelUps = Singleton<LevelUpManager>.Instance2.FilterWeapons(Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree(), false);
            weaponLevelUps.AddRange(Singleton<LevelUpManager>.Instance2.FilterWeapons(Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree(),
                true));

            weaponLevelUps.ForEach(weaponLevelUp => weaponLevelUp.ClearNewIfSet());

            WaitTimer.ClearPauseFlag();
        }

        /// <summary>
        /// Uses the same threshold formula as GetLevelProgressPercent, but measures elapsed time
        /// instead of the current level, and returns 100 when the thresholds are equal.
        /// </summary>
        internal float GetWaveRemainingPercent()
        {
            var previousExperience = Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(CurrentState.GetPlainValue() - 1);
            var nextExperience = Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(CurrentState.GetRawValue());

            if (nextExperience - previousExperience == 0)
                return 100;

            return (GetElapsedTime().GetStoredValue() - previousExperience) * 100 / (nextExperience - previousExperience);
        }

        private IEnumerator RunWaveRoutine(Transform infographicParent, Vector2 anchorPosition, int displayValue)
        {
            var state = new InfoSequenceEnumerator();
            state.InfographicParent = infographicParent;
            state.AnchorPosition = anchorPosition;
            state.DisplayValue = displayValue;
            state.TargetTransform = infographicParent;
            state.TargetPosition = anchorPosition;
            state.Frame = displayValue;
            state.Owner = this;
            return state;
        }

        public LevelAsset LevelAsset
        {
            get { return currentLevel; }
            private set { currentLevel = value; }
        }

        /// <summary>
        /// Returns the skill one grade above the slot's current grade, or null when that index is
        /// past the end. For example, with three skills, grade 1 gives skills[2] and grade 2 gives
        /// null; while the level-0 trigger is set the grade is 3, so at least five skills are
        /// needed.
        /// </summary>
        internal SkillAsset GetNextSkill(SkillSlot slot)
        {
            var skillTree = Singleton<AssetDataBaseManager>.Instance2.GetSkillTreeByGame(slot);
            var grade = GetSkillGradeBySlot(slot);

            if (grade + 1 < skillTree.skills.Count)
                return skillTree.skills[grade + 1];

            return null;
        }

        /// <summary>
        /// Info sequence started by AddSpawnedUnits; displayValue is the amount shown beside the
        /// anchor.
        /// </summary>
        [DebuggerHidden]
        private IEnumerator RunSpawnRoutine(Transform infographicParent, Vector2 anchorPosition, int displayValue)
        {
            var state = new InfoSequenceEnumerator();
            state.InfographicParent = infographicParent;
            state.AnchorPosition = anchorPosition;
            state.DisplayValue = displayValue;
            state.TargetTransform = infographicParent;
            state.TargetPosition = anchorPosition;
            state.Frame = displayValue;
            state.Owner = this;
            return state;
        }

        private IEnumerator PauseRoutine()
        {
            var state = new IdleState();
            state.Owner = this;
            return state;
        }

        private IEnumerator RunBurstRoutine(Transform infographicParent, Vector2 anchorPosition, int displayValue)
        {
            var state = new InfoSequenceEnumerator();
            state.InfographicParent = infographicParent;
            state.AnchorPosition = anchorPosition;
            state.DisplayValue = displayValue;
            state.TargetTransform = infographicParent;
            state.TargetPosition = anchorPosition;
            state.Frame = displayValue;
            state.Owner = this;
            return state;
        }

        internal void AddBonusCoins(int amount)
        {
            Score += amount;
        }

        /// <summary>
        /// Returns the same results as GetTowerStatusFull: Full for any index other than 0 or 1.
        /// </summary>
        internal TowerStatus GetTowerStatus(int towerIndex)
        {
            if (towerIndex == 0)
                return LevelAsset.tower1beginStatus;

            if (towerIndex == 1)
                return LevelAsset.tower2beginStatus;

            return TowerStatus.Full;
        }

        /// <summary>
        /// Инициализируем главное.
        /// </summary>
        private void ApplyStartingEquipment()
        {
            // Starting gear is equipped with isStarting true, so no price is charged and no
            // purchase token is recorded.
            EquipWeapon(Singleton<AssetDataBaseManager>.Instance2.GetStartingWeaponAlt(), true);

            // The starting shield is equipped only when the weapon tree has a shield, the same
            // condition LoadLevelData uses to fill ShieldWeapons.
            if (Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree().shield)
                EquipWeapon(Singleton<AssetDataBaseManager>.Instance2.GetStartedShield(), true);

            LevelLight.color = LevelAsset.light_color;

            ActionHandler.InvokeCustomEvent(ActionEvent.LevelStarted, string.Empty);

            SetupAudio();

            // Both rollers are initialised here and released in FinishLevel.
            CombatFormulas.InitDropRoller();
            CombatFormulas.InitSoulRoller();
        }

        /// <summary>
        /// Подготавливает звуки к симуляции.
        /// </summary>
        private void SetupAudio()
        {
            // A new AudioController component is added on each call, one for looping ambience and
            // one for battle audio, so this runs once per level.
            ambientAudio = gameObject.AddComponent<AudioController>();
            ambientAudio.PlayChannelSound(LevelAsset.ambient_audio, true, false, false);

            battleAudio = gameObject.AddComponent<AudioController>();
            battleAudio.PlayChannelSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().battleAudio, true,
                true, true);

            // Plays the voice line once at setup; after that, mute changes trigger it again.
            PlayVoiceLine();
        }

        public ItemAsset SelectedItem2
        {
            get { return pendingItem; }
            private set { pendingItem = value; }
        }

        /// <summary>
        /// A diamond drops only when the chance roll succeeds and diamond drops are unlocked. If
        /// either check fails, a rune is spawned instead, and forced is passed on either way.
        /// </summary>
        internal void DropRandomReward(Transform infographicParent, bool forced = false)
        {
            var diamondChance = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().diamondChance;

            if (CombatFormulas.RollChance(diamondChance) &&
                Singleton<LevelUpManager>.Instance2.Catalog.GetDropDiamondsUnlocked())
                DropDiamondReward(infographicParent, forced);
            else
                SpawnRuna(infographicParent, forced);
        }

        /// <summary>
        /// Returns Half instead of Full for towers other than 0 and 1.
        /// </summary>
        internal TowerStatus GetTowerStatusHalf(int towerIndex)
        {
            if (towerIndex == 0)
                return LevelAsset.tower1beginStatus;

            if (towerIndex == 1)
                return LevelAsset.tower2beginStatus;

            return TowerStatus.Half;
        }

        /// <summary>
        /// Stores the combo asset in two fields and keeps the owner for the delayed combo step.
        /// </summary>
        [DebuggerHidden]
        private IEnumerator CompleteComboDelay(KIllsComboAsset killsCombo)
        {
            var state = new ComboDelayState2();
            state.killsCombo = killsCombo;
            state.comboCopy = killsCombo;
            state.owner = this;
            return state;
        }

        internal void DropDiamondReward(Transform infographicParent, bool forced = false)
        {
            // Unless forced, an extra drop roll must succeed; failing it produces no diamond.
            if (!forced && !CombatFormulas.TryDropRoll())
                return;

            // Outside a generated level, no diamond drops once the current level already has three
            // stars.
            if (!IsLevelRunning && Singleton<LevelUpManager>.Instance2.FindLevelProgress(LevelAsset).GetStarCount(false) == 3)
                return;

            // The reward asset is created at runtime, one diamond at a time, and handed straight
            // to the drop GUI.
            var reward = ScriptableObject.CreateInstance<RewardAsset>();

            reward.type = RewardKind.Diamond;
            reward.count = 1;

            var itemDrop = Singleton<InfograficGUIController>.Instance2.InstanctiateItemDropGUI(infographicParent, Vector2.zero);
            itemDrop.ShowKnownReward(reward);
        }

        // a unit's drop: the item its content holds, whose actions run when the drop is picked up
        internal void DropItemReward(ItemAsset item, Transform infographicParent)
        {
            var reward = ScriptableObject.CreateInstance<RewardAsset>();

            reward.type = RewardKind.Item;
            reward.itemsReward = new List<ItemAsset> { item };

            Singleton<InfograficGUIController>.Instance2.InstanctiateItemDropGUI(infographicParent, Vector2.zero).ShowKnownReward(reward);
        }

        public ObfuscatedInt GetPendingRewards()
        {
            return energyCap;
        }

        private void SetPendingRewards(ObfuscatedInt value)
        {
            energyCap = value;
        }

        /// <summary>
        /// The path depends on IsLevelRunning. When the database reports loaded, a level is
        /// generated; otherwise the current level asset is used and its unit ids are registered
        /// with progression.
        /// </summary>
        internal void LoadLevelData()
        {
            IsLevelRunning = Singleton<AssetDataBaseManager>.Instance2.IsLoaded;

            LevelAsset = IsLevelRunning
                ? Singleton<GeneratorController>.Instance2.GenerateLevel()
                : Singleton<AssetDataBaseManager>.Instance2.GetCurrentLevel();
            if (!IsLevelRunning)
                Singleton<LevelUpManager>.Instance2.Progression.RegisterUnitIds(LevelAsset.units);

            HeroesAsset = Singleton<AssetDataBaseManager>.Instance2.GetSelectedHero();
            resultPanel = new LevelScene(LevelAsset, HeroesAsset);

            var weaponTree = Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree();

            // The two boolean flags choose between four weapon lists; ShieldWeapons is filled only
            // when the tree has a shield.
            SelectedWeapons = GetLevelUpWeapons(weaponTree, true, false);
            WeaponsInLevel = GetLevelUpWeapons(weaponTree, false, false);

            // The precache list collects the available weapons, then the shield weapons when
            // present, then the tree's broken weapons.
            var precashWeapons = new List<WeaponAsset>();

            AvailableWeapons = GetLevelUpWeapons(weaponTree, false, true);
            precashWeapons.AddRange(AvailableWeapons);

            if (weaponTree.shield)
            {
                ShieldWeapons = GetLevelUpWeapons(weaponTree, true, true);
                precashWeapons.AddRange(ShieldWeapons);
            }

            precashWeapons.AddRange(weaponTree.brokenWeapon);

            BehaviourManager.Instance.PreCash(HeroesAsset, LevelAsset.waves, LevelAsset.towers, precashWeapons,
                Singleton<AssetDataBaseManager>.Instance2.GetSkillTrees(),
                Singleton<AssetDataBaseManager>.Instance2.GetAvailableItems(),
                Singleton<AssetDataBaseManager>.Instance2.GetEffects());

            // PreCash registers heroes, waves, towers, weapons, skill trees, items and effects,
            // and LoadPrecash loads them; this happens before the scene objects are preloaded.
            BehaviourManager.Instance.LoadPrecash();

            StartCoroutine(PreloadRoutine(resultPanel.CollectAllObjects()));
        }

        public ObfuscatedInt GetElapsedTime()
        {
            return elapsedTime;
        }

        [DebuggerHidden]
        private IEnumerator SpawnUnitRoutine(Transform infographicParent)
        {
            var state = new StarsInfoRoutine();
            state.InfoAnchor = infographicParent;
            state.ParentTransform = infographicParent;
            state.Owner = this;
            return state;
        }

        /// <summary>
        /// Shield-type weapons are stored in SelectedWeapon and every other type in EquippedWeapon.
        /// Only non-starting equips call AddScore with the price and record a WeaponBought token
        /// with the hero and skin, while OnWeaponSelected fires in both cases.
        /// </summary>
        internal void EquipWeapon(WeaponAsset weapon, bool isStarting)
        {
            if (weapon.type == WeaponType.Shield)
                SelectedWeapon = weapon;
            else
                EquippedWeapon = weapon;

            if (!isStarting)
            {
                AddScore(weapon.price);
                Singleton<TokenManager>.Instance2.AddToken(TokenKind.WeaponBought,
                    new WeaponToken(weapon, Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree(),
                        Singleton<AssetDataBaseManager>.Instance2.GetSelectedHero(), ActiveHero.SkinId, 1));
            }

            OnWeaponSelected.Invoke(weapon);
        }

        /// <summary>
        /// OnHeroLeveled fires first. Then each timeline entry is scheduled at its percentage of
        /// the wave time, and a single entry can start both a unit spawn and an action spawn.
        /// </summary>
        private void StartWave(WaveAsset wave)
        {
            OnHeroLeveled.Invoke();

            for (var index = 0; index < wave.timelineGrafs.Count; index++)
            {
                // position is a percentage of wave.time. For example, position 25 in a 40-second
                // wave gives a delay of 25*40/100 = 10 seconds.
                var delay = wave.timelineGrafs[index].position * wave.time / 100;

                if (wave.timelineGrafs[index].unit != null)
                    StartCoroutine(SpawnTimelineUnit(delay, wave, index));

                if (wave.timelineGrafs[index].empty != null)
                    StartCoroutine(ActionSpawnRoutine(delay, wave.timelineGrafs[index].empty));
            }
        }

        /// <summary>
        /// In a generated level the multiplier is Energy clamped to at least 1; otherwise it comes
        /// from the database's remaining rewards. For example, BaseReward 20 with Energy 0 gives 20
        /// souls, and with Energy 3 gives 60.
        /// </summary>
        internal void FinishLevel()
        {
            if (IsLevelRunning)
            {
                KillMultiplier = Mathf.Clamp(Energy.GetValue(), 1, int.MaxValue);
            }
            else
            {
                KillMultiplier = Singleton<AssetDataBaseManager>.Instance2.GetRemainingRewards();
            }

            var souls = BaseReward * KillMultiplier;
            Singleton<LevelUpManager>.Instance2.GainSouls(souls);
            Singleton<CameraEffectContoller>.Instance2.CreatJoyEffect();

            StartCoroutine(StartLevelRoutine());
            // Pending level-ups are added as gold, and levelRewardGiven records that the payout
            // has happened.
            Singleton<LevelUpManager>.Instance2.AddGold(PendingLevelUps);
            levelRewardGiven = true;

            // Releases the rollers initialised in ApplyStartingEquipment before LevelReady and the
            // LevelFinished event, which carries the Energy value as its text, are raised.
            CombatFormulas.ReleaseDropRoller();
            CombatFormulas.ReleaseSoulRoller();
            LevelReady.Invoke();
            ActionHandler.InvokeCustomEvent(ActionEvent.LevelFinished, Energy.ToString());
        }
    }
}
