/*
 * Runs one defense level from a Singleton-based controller. It keeps the level's counters (gold,
 * lives, score, combo, energy) and announces changes through static events. It spawns units,
 * shells and effects by giving BehaviourManager a prefab path and a Hashtable of parameters; the
 * instantiation callback reads the same keys back to place and set up the new object. Timed
 * behaviour is built from enumerator objects that get this controller as owner and are run with
 * StartCoroutine. Combo scoring links HandleComboHit, a timer coroutine restarted on each hit, and
 * a reward paid when the current combo level's kill target is reached.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Defense.Core.Assets;
using Telravo;
using static Telravo.Delegates;
using Telravo.RuntimeConsole;
using Defense.Audio;
using Defense.GUI;
using Defense.LevelUp;
using Defense._Appodeal;

namespace Defense.LevelGame
{
    public partial class LevelController : Singleton<LevelController>, IRuntimeConsoleHandler
    {
        public LevelCameraController CameraController;
        public Light LevelLight;
        public Transform SpawnPointA;
        public Transform SpawnPointB;
        public float SpawnInterval;
        /// <summary>
        /// Indexed by the lane number given to SpawnUnit, so that number must be within the array.
        /// The lane's y and z become the spawned unit's y and z.
        /// </summary>
        public Transform[] LanePoints;
        public Transform HeroAnchor;
        public Transform UnitAnchor;
        public Transform ShellAnchor;
        public Transform FxAnchor;
        public Transform RuneAnchor;
        public List<Transform> SpawnAnchors;

        private HeroMechanic activeHero;
        private float levelStartTime;

        internal AudioController ambientAudio;
        internal AudioController battleAudio;
        internal AudioController effectAudio;

        private ActionController mainAction;

        private int peakCount;
        private int heroCount;
        private int scoreTotal;
        public int Gold;
        public int Lives;
        public int ShotsFired;
        public int FailureCount;
        public int Score;
        public int ComboIndex;
        private int aliveUnits;
        private int enemiesLeft;
        private int pendingSpawns;
        private int killCount;
        private int energyBonus;
        /// <summary>
        /// Decremented in OnUnitInstantiated each time a unit spawned through SpawnUnit finishes
        /// instantiating.
        /// </summary>
        private int activeUnits;
        private float nextWaveTime;
        /// <summary>
        /// Hits counted toward the current combo level. It goes back to 0 once it equals that
        /// level's killsToCombo.
        /// </summary>
        private int comboKills;
        /// <summary>
        /// Index given to GetKillsCombo and raised by one for each completed combo. When no asset
        /// exists for it, HandleComboHit raises OnComboBroken instead of counting.
        /// </summary>
        private int comboLevel;
        /// <summary>
        /// While false, the next HandleComboHit only sets it to true and counts nothing, so that
        /// hit never adds to the combo.
        /// </summary>
        public bool IsFirstCombo;
        public int ComboCount;
        /// <summary>
        /// Holds the running ComboTimerRoutine enumerator so the next counted hit can stop it
        /// before starting a fresh one. It is null until the first counted hit.
        /// </summary>
        private IEnumerator comboCoroutine;

        private LevelScene resultPanel;
        private GameObject heroHolder;
        private GameObject levelHolder;
        private List<RunaAsset> equippedRunas;
        /// <summary>
        /// Set by StartLevel; the callback to run once the level start is finished.
        /// </summary>
        private System.Action onCompleted;

        private int killMultiplier;
        private ObfuscatedInt energyBuffer;
        private ObfuscatedInt energy;
        private WeaponAsset equippedWeapon;
        private WeaponAsset selectedWeapon;
        private List<WeaponAsset> availableWeapons;
        private List<WeaponAsset> ownedWeapons;
        private ItemAsset pendingItem;
        private ItemAsset selectedItem;
        private Vector2 spawnPosition;
        private ObfuscatedInt elapsedTime;
        private ObfuscatedInt currentState;
        private ObfuscatedInt energyCap;
        private LevelAsset currentLevel;
        private HeroesAsset heroesAsset;
        private bool isLevelRunning;
        private int baseReward;
        private int spawnedCount;

        public List<WeaponAsset> WeaponsInLevel = new List<WeaponAsset>();
        public List<WeaponAsset> SelectedWeapons = new List<WeaponAsset>();
        public List<ItemAsset> LevelItems = new List<ItemAsset>();

        /// <summary>
        /// Starts at -1 so HasNextWave already reports wave 0. With one wave, -1 + 1 = 0 &lt; 1
        /// gives true.
        /// </summary>
        public int WaveIndex = -1;

        public OneArgEvent<RunaAsset> OnRunaChanged = new OneArgEvent<RunaAsset>();

        /// <summary>
        /// These events are static, so every instance shares them and handlers stay registered
        /// until they are removed.
        /// </summary>
        public static NoArgEvent LevelReady = new NoArgEvent();
        public static NoArgEvent OnLevelEnded = new NoArgEvent();
        public static NoArgEvent OnWaveCleared = new NoArgEvent();
        public static NoArgEvent OnScoreChanged = new NoArgEvent();
        public static NoArgEvent OnHeroDied = new NoArgEvent();
        public static OneArgEvent<WeaponAsset> OnWeaponSelected = new OneArgEvent<WeaponAsset>();
        public static OneArgEvent<int> OnUpgradeLevelChanged = new OneArgEvent<int>();
        public static ThreeArgEvent<ItemAsset, int, bool> ItemUsed = new ThreeArgEvent<ItemAsset, int, bool>();
        public static OneArgEvent<SkillSlot> OnSkillGranted = new OneArgEvent<SkillSlot>();
        public static NoArgEvent OnBattleStarted = new NoArgEvent();
        public static NoArgEvent OnBossSpawned = new NoArgEvent();
        public static NoArgEvent OnStarsChanged = new NoArgEvent();
        public static NoArgEvent KillCountChanged = new NoArgEvent();
        public static NoArgEvent OnRunaUsed = new NoArgEvent();
        public static NoArgEvent OnWaveStarted = new NoArgEvent();
        public static NoArgEvent OnHeroLeveled = new NoArgEvent();
        public static NoArgEvent OnComboHit = new NoArgEvent();
        public static NoArgEvent OnComboBroken = new NoArgEvent();
        public static OneArgEvent<float> OnTimeScaleChanged = new OneArgEvent<float>();
        public static NoArgEvent OnComboCompleted = new NoArgEvent();

        public bool IsLevelRunning
        {
            get { return isLevelRunning; }
            private set { isLevelRunning = value; }
        }

        public ObfuscatedInt Energy
        {
            get { return energy; }
            private set { energy = value; }
        }

        public ItemAsset SelectedItem
        {
            get { return selectedItem; }
            private set { selectedItem = value; }
        }

        public WeaponAsset SelectedWeapon
        {
            get { return selectedWeapon; }
            private set { selectedWeapon = value; }
        }

        public List<WeaponAsset> AvailableWeapons
        {
            get { return availableWeapons; }
            private set { availableWeapons = value; }
        }

        /// <summary>
        /// Returns an enumerator object owned by this controller, which reaches the level state
        /// through Owner when Unity steps it as a coroutine.
        /// </summary>
        private IEnumerator WaveRoutine()
        {
            TimerRoutineState routine = new TimerRoutineState();
            routine.Owner = this;
            return routine;
        }

        /// <summary>
        /// Packs the arguments under fixed keys that OnShellInstantiated reads back, so the key
        /// names must match on both sides. target.position is read here, so target must not be
        /// null. onSpawned is handed on to BehaviourManager unchanged.
        /// </summary>
        internal void SpawnShell(ShellAsset shellAsset, Transform target, Vector3 offset, bool attachToTarget, IUnitSkillSource owner, CollisionType collisionType, SingleAction<GameObject> onSpawned = null)
        {
            Hashtable parameters = new Hashtable();
            parameters["offset"] = offset;
            parameters["target"] = target;
            parameters["parent"] = attachToTarget;
            parameters["collisionType"] = collisionType;
            parameters["asset"] = shellAsset;
            parameters["referenceMechanic"] = owner;
            BehaviourManager.Instance.InstantiateGameObject(shellAsset.prefab.path, target.position, parameters, new SingleAction<SpawnInfo>(OnShellInstantiated), onSpawned, "Shell");
        }

        private IEnumerator StartWavesRoutine()
        {
            TimerRoutineState routine = new TimerRoutineState();
            routine.Owner = this;
            return routine;
        }

        /// <summary>
        /// useFullFilter picks FilterWeapons, otherwise FilterWeaponsForTree. Each result goes
        /// through LevelUpState.AddWeaponAsset, which fills the new Weapons list that is returned.
        /// </summary>
        internal List<WeaponAsset> GetLevelUpWeapons(WeaponTreeAsset weaponTree, bool onlyAvailable, bool useFullFilter)
        {
            List<WeaponLevelUp> weaponLevelUps;
            LevelUpState levelUpState = new LevelUpState();
            weaponLevelUps = useFullFilter
                ? Singleton<LevelUpManager>.Instance2.FilterWeapons(weaponTree, onlyAvailable)
                : Singleton<LevelUpManager>.Instance2.FilterWeaponsForTree(weaponTree, onlyAvailable);
            levelUpState.Weapons = new List<WeaponAsset>();
            weaponLevelUps.ForEach(levelUpState.AddWeaponAsset);
            return levelUpState.Weapons;
        }

        /// <summary>
        /// Reads the "Asset" key written by SpawnUnit and tags the object name. It then sets up its
        /// UnitController with no owner and counts one fewer unit pending.
        /// </summary>
        private void OnUnitInstantiated(SpawnInfo spawnInfo)
        {
            UnitAsset unitAsset = spawnInfo.Properties["Asset"] as UnitAsset;
            spawnInfo.Preview.name += "_From_Action";
            MonoScriptable<UnitAsset, UnitMechanic> unitController = spawnInfo.Preview.GetComponent<UnitController>();
            unitController.Setup(unitAsset, null);
            activeUnits--;
        }

        /// <summary>
        /// Entries and entriesCopy get the same list reference, not two separate lists.
        /// </summary>
        private IEnumerator PlayUnitSequence(List<LevelScene.SceneObject> entries)
        {
            EntrySpawnState routine = new EntrySpawnState();
            routine.Entries = entries;
            routine.entriesCopy = entries;
            routine.Owner = this;
            return routine;
        }

        /// <summary>
        /// Stores the callback first. When the reroll timer can be used and an interstitial is
        /// shown, NotifyCompleted is not called here. In every other case it runs at once.
        /// </summary>
        internal void StartLevel(System.Action callback)
        {
            onCompleted = callback;
            if (Singleton<LevelUpManager>.Instance2.CanUseRerollTimer())
            {
                if (!Singleton<AppodealController>.Instance2.TryShowInterstitial(true))
                {
                    NotifyCompleted();
                }
            }
            else
            {
                NotifyCompleted();
            }
        }

        private IEnumerator ComboResetRoutine()
        {
            return new ComboDelayState();
        }

        private void SetMaxEnergy(ObfuscatedInt value)
        {
            elapsedTime = value;
        }

        /// <summary>
        /// Both duration and startValue get the same number, so the timer starts full. For example,
        /// 3 seconds sets both to 3.
        /// </summary>
        private IEnumerator ComboTimerRoutine(float duration)
        {
            ComboTimerState routine = new ComboTimerState();
            routine.duration = duration;
            routine.startValue = duration;
            routine.owner = this;
            return routine;
        }

        private IEnumerator GameOverRoutine()
        {
            GameOverState routine = new GameOverState();
            routine.Owner = this;
            return routine;
        }

        private void PlayVoiceLine()
        {
            battleAudio.SetAllMutedD(MuteSettings.BackgroundMuted);
        }

        //Apply to slot 0
        internal void EquipItem(ItemAsset item, int slotNumber)
        {
            // Slot 0 writes SelectedItem2 and slot 1 writes SelectedItem. Any other slot number
            // changes neither, but OnUpgradeLevelChanged is still raised with that number.
            if(slotNumber == 0)
            {
                SelectedItem2 = item;
            }

            if(slotNumber == 1)
            {
                SelectedItem = item;
            }

            OnUpgradeLevelChanged.Invoke(slotNumber);
        }

        private void GrantSkillToken(SkillSlot slot)
        {
            // Builds the token from the skill tree, level and grade looked up for the slot, then
            // registers it under TokenKind.Skill2.
            SkillToken token = new SkillToken(Singleton<AssetDataBaseManager>.Instance2.GetSkillTreeByGame(slot), GetSkillLevelBySlot(slot), slot, GetSkillGradeBySlot(slot));
            Singleton<TokenManager>.Instance2.AddToken(TokenKind.Skill2, token);
        }

        internal void AddGold(int count)
        {
            // Adds count to killCount and lowers PendingLevel by the same amount, clamped at zero.
            // For example, PendingLevel 3 with count 5 gives -2, which is reset to 0.
            killCount += count;
            PendingLevel = PendingLevel - count;
            if (PendingLevel < 0)
            {
                PendingLevel = new ObfuscatedInt(0);
            }
            KillCountChanged.Invoke();
        }

        internal void SpawnRuna(Transform target, AssetColor color, bool needDropTutorial = false)
        {
            RunaAsset dropRuna;
            ColorFilter colorFilter = new ColorFilter();
            colorFilter.Color = color;

            // With needDropTutorial set, the random roll is skipped. Otherwise a failed
            // TryDropRoll ends the call before anything is looked up.
            if (needDropTutorial == false && !CombatFormulas.TryDropRoll())
            {
                return;
            }

            // List.Find returns the first runa whose color matches, or null when none does.
            dropRuna = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().runas.Find(colorFilter.MatchesColor);

            // Checked after the lookup but before any info, coroutine or sound, so nothing is
            // shown while the combo GUI is visible.
            if (RunaGUIController.ComboVisible)
            {
                return;
            }

            // The ?? operator only replaces a true null reference, so a destroyed Transform that
            // is still referenced is not swapped for HeroTransform.
            Singleton<InfograficGUIController>.Instance2.InstantiateRunaInfo(dropRuna, target ?? HeroTransform);

            StartCoroutine(LoadAssetRoutine(dropRuna));
            effectAudio.PlayChannelSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().dropFirstRuna, false, false, false);
        }

        /// <summary>
        /// Adds count to scoreTotal and takes the same count off Health before notifying listeners.
        /// </summary>
        internal void AddScore(int count)
        {
            scoreTotal += count;
            Health = Health - count;
            OnScoreChanged.Invoke();
        }

        internal void CollectStar(Transform target)
        {
            // The increment goes through the Energy property's getter and private setter. It then
            // starts a unit spawn at the star's target and plays the star sound.
            Energy++;
            StartCoroutine(SpawnUnitRoutine(target));
            Singleton<PlayerController>.Instance2.PlaySound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().star1, false);
        }

        /// <summary>
        /// Returns a new empty list on each call, so this handler adds no console commands.
        /// </summary>
        public List<ConsoleCommand> GetCommands()
        {
            return new List<ConsoleCommand>();
        }

        internal void ResetLives()
        {
            Lives += 0;
        }

        /// <summary>
        /// Activates the background, sky, hero and every tower of resultPanel, so resultPanel and
        /// each part's Instance must already be set.
        /// </summary>
        private void ShowResultPanel()
        {
            resultPanel.Background.Instance.SetActive(true);
            resultPanel.Sky.Instance.SetActive(true);
            resultPanel.Hero.Instance.SetActive(true);
            resultPanel.Towers.ForEach(tower => tower.Instance.SetActive(true));
        }

        internal void TriggerActions(ActionAsset asset, Transform target, IUnitSkillSource owner, SingleAction<GameObject> callback, float lifetime)
        {
            // An asset with no actions ends the call before target is touched. Otherwise the
            // overload gets the target's x position, so target must then be non-null.
            if (asset.actions == null || asset.actions.Count == 0)
            {
                return;
            }
            TriggerActions(asset, target.position.x, target, owner, callback, lifetime);
        }

        internal void IncrementShots()
        {
            ShotsFired++;
        }

        private void OnShellInstantiated(SpawnInfo spawnInfo)
        {
            // The bool, Vector3 and CollisionType casts unbox and throw if their key is missing.
            // The as casts for target, asset and owner yield null instead.
            bool attachToTarget = (bool)spawnInfo.Properties["parent"];
            Vector3 offset = (Vector3)spawnInfo.Properties["offset"];
            Transform target = spawnInfo.Properties["target"] as Transform;
            GameObject shell = spawnInfo.Preview;
            CollisionType collisionType = (CollisionType)spawnInfo.Properties["collisionType"];
            ShellAsset shellAsset = spawnInfo.Properties["asset"] as ShellAsset;
            IUnitSkillSource owner = spawnInfo.Properties["referenceMechanic"] as IUnitSkillSource;

            // An attached shell is parented without keeping its world position and then placed at
            // offset in target space. A detached shell is moved to target + offset in world space.
            // With a null target, the shell keeps the position it was instantiated at.
            if (attachToTarget)
            {
                shell.transform.SetParent(target, false);
                shell.transform.localPosition = offset;
            }
            else if (target != null)
            {
                shell.transform.position = target.position + offset;
            }

            // Sets the layer from the collision type. Any other type keeps the prefab's own layer.
            if (collisionType == CollisionType.UnitCollision)
            {
                shell.layer = LayerMask.NameToLayer("Unit Collision");
            }
            else if (collisionType == CollisionType.HeroCollision)
            {
                shell.layer = LayerMask.NameToLayer("Hero Collision");
            }
            else if (collisionType == CollisionType.AnyCollision)
            {
                shell.layer = LayerMask.NameToLayer("Any Collilsion");
            }

            // A new ShellController component is added on every instantiation, then set up with
            // the asset and owner from the parameters.
            MonoScriptable<ShellAsset, ShellMechanic> shellController = shell.AddComponent<ShellController>();
            shellController.Setup(shellAsset, owner);
        }

        /// <summary>
        /// Works like SpawnShell, but also stores the target's position at call time. It uses
        /// SpawnFxFromParams as the instantiation callback and has no collision or owner keys.
        /// </summary>
        internal void SpawnFx(FXAsset asset, Transform target, Vector3 offset, bool attachToTarget, SingleAction<GameObject> onSpawned = null)
        {
            Hashtable parameters = new Hashtable();
            parameters["offset"] = offset;
            parameters["asset"] = asset;
            parameters["parent"] = attachToTarget;
            parameters["target"] = target;
            parameters["position"] = target.position;
            BehaviourManager.Instance.InstantiateGameObject(asset.prefab.path, target.position, parameters, new SingleAction<SpawnInfo>(SpawnFxFromParams), onSpawned, "FX");
        }

        private IEnumerator ExecuteWaveRoutine()
        {
            DelayedStartIterator routine = new DelayedStartIterator();
            routine.Owner = this;
            return routine;
        }

        /// <summary>
        /// Reuses an ActionController already on the target or adds one. Initialize runs in both
        /// cases, so a reused controller is set up again with the new asset and owner.
        /// </summary>
        public static ActionController InstantiateActionController(GameObject target, ActionAsset asset, IUnitSkillSource owner)
        {
            ActionController actionController = target.GetComponent<ActionController>();
            if (actionController == null)
            {
                actionController = target.AddComponent<ActionController>();
            }
            actionController.Initialize(asset, owner);
            return actionController;
        }

        public List<ConsoleCommand> GetRuntimeCommands()
        {
            return new List<ConsoleCommand>();
        }

        internal void HandleComboHit()
        {
            if(IsFirstCombo == false)
            {
                IsFirstCombo = true;
                return;
            }

            // A null asset means no combo is defined for comboLevel. The hit is then not counted
            // and OnComboBroken is raised instead.
            KIllsComboAsset killsComboAsset = Singleton<AssetDataBaseManager>.Instance2.GetKillsCombo(comboLevel);

            if(killsComboAsset == null)
            {
                OnComboBroken.Invoke();
                return;
            }

            // Stops the previous timer so only one runs, and each counted hit restarts the combo
            // window from GetTimeForKillsCombo.
            if (comboCoroutine != null)
            {
                StopCoroutine(comboCoroutine);
            }
            comboKills++;
            ComboCount++;
            OnComboHit.Invoke();
            comboCoroutine = ComboTimerRoutine(Singleton<AssetDataBaseManager>.Instance2.GetTimeForKillsCombo());
            StartCoroutine(comboCoroutine);

            // The test uses equality. With killsToCombo 5, the fifth counted hit completes the
            // combo, moves to the next level and resets the count to 0.
            if (comboKills == killsComboAsset.killsToCombo)
            {
                OnComboCompleted.Invoke();

                comboLevel++;

                // Pays the level's currency, scaled by CombatFormulas.ScaleByLevel, through
                // AddSpawnedUnits at the hero's infographic offset.
                AddSpawnedUnits(CombatFormulas.ScaleByLevel(killsComboAsset.currency), null, ActiveHero.InfograficOffset);

                comboKills = 0;

                StartCoroutine(ComboResetRoutine());

                // This overload matches by method name and only stops coroutines started with the
                // same string. That is why the restart on the next line also uses the name and
                // passes killsComboAsset as its argument.
                StopCoroutine("CompleteComboDelay");
                StartCoroutine("CompleteComboDelay", killsComboAsset);

                effectAudio.PlayChannelSound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().comboAudio, false, false, false);
            }
        }

        /// <summary>
        /// x comes from the caller, while y and z come from the lane point. OnUnitInstantiated
        /// finishes setup once BehaviourManager has created the object.
        /// </summary>
        internal void SpawnUnit(UnitAsset unitAsset, int laneIndex, float positionX)
        {
            Vector3 position = new Vector3(positionX, LanePoints[laneIndex].position.y, LanePoints[laneIndex].position.z);
            Hashtable parameters = new Hashtable();
            parameters["Asset"] = unitAsset;
            BehaviourManager.Instance.InstantiateGameObject(unitAsset.prefab.path, position, parameters, new SingleAction<SpawnInfo>(OnUnitInstantiated), null, "Unit");
        }

        /// <summary>
        /// True while a wave exists after WaveIndex. With 3 waves and WaveIndex 1, 2 &lt; 3 gives
        /// true; with WaveIndex 2 it gives false.
        /// </summary>
        internal bool HasNextWave()
        {
            return WaveIndex + 1 < LevelAsset.waves.Count;
        }
    }
}
