/*
 * Runs a character in a level: it tracks health, masks (modifiers held by the Masks controller),
 * two weapon slots, skin and state, and reports changes through events. Start fills health to the
 * maximum, adds the GUI controller and starts a once-per-second loop that calls UpdateCombat for
 * regeneration and per-second mask damage. Start also hooks ApplyMaskEffects to Masks.MaskRemoved.
 * AddMask and ApplyMaskEffects mirror each other: adding applies GUI, condition, FX and temporary
 * weapons, and removal undoes the FX and restores the saved weapons. Both use characterGui, so
 * they must run after Start, as must SetDamage on a killing hit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Telravo;

namespace Defense.LevelGame {
    public class CharacterMechanic<TCharacterAsset> : Mechanic<TCharacterAsset>, IUnitSkillSource where TCharacterAsset : Core.Assets.CharacterAssets {
        /// <summary>
        /// Assigning MaxHealth stores its value here rather than setting a maximum, and both
        /// MaxHealth and BaseHealth subtract it.
        /// </summary>
        private float subClassBonusHp;
        /// <summary>
        /// _weapon backs MainWeapon and _maskWeapon backs ActiveWeapon; their setters move
        /// equipment masks on and off.
        /// </summary>
        private Core.Assets.WeaponAsset _weapon,_maskWeapon;
        private float curHp;
        protected Defense.GUI.CharacterGUIController characterGui;
        /// <summary>
        /// _maskOnFx is the live FX instance from a mask, and prefab records which FX asset spawned
        /// it, so removal destroys it only for the matching mask.
        /// </summary>
        private GameObject _maskOnFx;
        private Core.Assets.FXAsset prefab;
        /// <summary>
        /// These hold the weapons that were equipped before a mask's own weapons went on, so
        /// ApplyMaskEffects can put them back.
        /// </summary>
        private Core.Assets.WeaponAsset returnWeapon,returnMaskWeapon;
        /// <summary>
        /// Set for the delay after each hit; while true, UpdateCombat skips the asset's own
        /// regeneration.
        /// </summary>
        protected bool isInvulnerable;
        private int _skinY;
        private Core.Assets.SkillSlot _condition;
        internal Telravo.NoArgEvent Died = new Telravo.NoArgEvent();
        /// <summary>
        /// The two flags separate the callers: ChangeCondition sends (false, true), ChangeStateTo
        /// sends (true, false) and ClearState sends (false, false).
        /// </summary>
        internal Telravo.ThreeArgEvent<System.Type, bool, bool> StateChanged = new Telravo.ThreeArgEvent<System.Type, bool, bool>();
        internal Telravo.OneArgEvent<int> SkinChanged = new Telravo.OneArgEvent<int>();
        internal Telravo.OneArgEvent<string> NameChanged = new Telravo.OneArgEvent<string>();
        internal Telravo.NoArgEvent Damaged = new Telravo.NoArgEvent();
        internal Telravo.NoArgEvent AttackChanged = new Telravo.NoArgEvent();
        public Telravo.NoArgEvent TimescaleChanged = new Telravo.NoArgEvent();
        /// <summary>
        /// Holds the smallest raw value ever given to the Health setter; it starts at
        /// float.MaxValue so the first assignment replaces it, and since the value is unclamped it
        /// can drop below zero.
        /// </summary>
        public float lowestHealth = float.MaxValue;
        private Telravo.ThreeArgEvent<ActionEvent, string, GameObject> _OnAction = new Telravo.ThreeArgEvent<ActionEvent, string, GameObject>();
        /// <summary>
        /// These events are static, so they are shared by every character rather than raised per
        /// instance.
        /// </summary>
        public static Telravo.NoArgEvent OnMaskWeaponAdded = new Telravo.NoArgEvent();
        public static Telravo.NoArgEvent OnMaskWeaponRemoved = new Telravo.NoArgEvent();

        public Core.Assets.SkillSlot MovementState {
            get {
                return _condition;
            }
            protected set {
                _condition = value;
            }
        }

        public Telravo.ThreeArgEvent<ActionEvent, string, GameObject> OnAction { get { return _OnAction; } }

        /// <summary>
        /// Returns the same event as OnAction.
        /// </summary>
        public Telravo.ThreeArgEvent<ActionEvent, string, GameObject> ActionEvent {
            get {
                return _OnAction;
            }
        }

        public virtual void AddMask(Core.Assets.MaskAsset mask) {
            // The result of TryAddMask picks which GUI effect is shown, and only the true branch
            // refreshes health.
            bool charav = Masks.TryAddMask(mask);
            if (charav) {
                OnHealthChanged(); characterGui.ApplyIceMask(mask);
            }
            else {
                characterGui.ApplyHealthMask(mask); 
            }
            // Only Stun and Freeze change condition; any other kind leaves the state alone.
            switch (mask.condition) {
                case Core.Assets.ConditionKind.Stun:
                    this.ChangeCondition<StunKnockBackState>();
                    break;
                case Core.Assets.ConditionKind.Freeze:
                    this.ChangeCondition<LevelConditionRules2>();
                    break;
            }
            if(mask.attack_per_10_sec != 0 || mask.attack_per_10_sec_m != 0f ) {
                if(AttackChanged != null) {
                    AttackChanged.Invoke();
                }
            }
            // A timescale of 0 or 1 counts as no change, so listeners are not told.
            if(mask.timescale != 0f && mask.timescale != 1f && TimescaleChanged != null) {
                TimescaleChanged.Invoke();
            }
            // The spawn callback destroys any earlier mask FX before storing the new one, so at
            // most one mask FX stays alive, and prefab now points at this mask's asset.
            if(mask.fxes != null) {
                prefab = mask.fxes;
                Telravo.Singleton<LevelController>.Instance2.SpawnFx(mask.fxes, transform, Vector3.zero, true, (go) => {
                    if(_maskOnFx != null) {
                        UnityEngine.GameObject.Destroy(_maskOnFx);
                    }
                    _maskOnFx = go;
                });
            }
            // The current weapons are saved before each mask weapon is equipped through
            // LevelController, and they are restored on removal.
            if(mask.maskWeapon != null && mask.maskWeapon.Count > 0) {
                returnWeapon = MainWeapon;
                returnMaskWeapon = ActiveWeapon;
                mask.maskWeapon.ForEach((e) => {
                    Singleton<LevelController>.Instance2.EquipWeapon(e,true);
                });
                OnMaskWeaponAdded.Invoke();
            }
            // Mask actions fire whether or not TryAddMask reported success.
            Singleton<LevelController>.Instance2.TriggerActions(mask, transform, this, null, 0f);
        }

        internal virtual Telravo.Serialized.AudioAsset GetDirectAudio(string id) {
            return new Telravo.Serialized.AudioAsset();
        }

        /// <summary>
        /// (Max - Base) * 100 / Base / 100 simplifies to the bonus fraction times the bar width;
        /// with base 100, max 150 and width 2 the result is 0.5 * 2 = 1.
        /// </summary>
        protected float HlthBarScale {
            get {
                float baseHP = this.BaseHealth;
                return (MaxHealth - baseHP) * 100f / baseHP / 100f * Asset.hp_bar_width;
            }
        }

        /// <summary>
        /// Includes mask bonuses, while BaseHealth uses the asset alone.
        /// </summary>
        public float MaxHealth {
            get {
                return CombatFormulas.GetMaskMaxHp(Asset, Masks) - subClassBonusHp;
            }
            set {
                subClassBonusHp = value;
            }
        }

        public float BaseHealth {
            get {
                return CombatFormulas.GetMaxHp(Asset) - subClassBonusHp;
            }
        }

        public Core.Assets.SkillAsset Skill {
            get;
            protected set;
        }

        public float Knockback {
            get {
                return CombatFormulas.GetKnockback(Asset, Masks);
            }
        }

        /// <summary>
        /// Called once per second by ActionRoutine. Mask regeneration applies whenever health is
        /// below max; the asset's regeneration (ManaRegen) applies only outside the invulnerable
        /// window. Each adds to health and clamps, e.g. max 100, health 95, regen 10 gives 100.
        /// Positive per-second mask damage then goes through SetDamage, which itself restarts
        /// invulnerability.
        /// </summary>
        protected virtual void UpdateCombat() {
            float maxhp = this.MaxHealth;
            float hpRegen = this.HealthRegen;
            float mRegen = this.ManaRegen;
            if(hpRegen > 0f && Health < maxhp) {
                Health = Health + hpRegen;
                Health = Mathf.Clamp(Health,0f,maxhp);
                OnHealthChanged();
            }
            if(mRegen > 0f && Health < maxhp && !isInvulnerable) {
                Health = Health + mRegen;
                Health = Mathf.Clamp(Health,0f,maxhp);
                OnHealthChanged();
            }
            DamageInfo2 dmg = CombatFormulas.CreateDamagePerSecResult(Asset, Masks);
            if(dmg.Power > 0f) {
                SetDamage(dmg);
            }
        }

        protected virtual void OnHealthChanged() {
        }

        public float Health {
            get {
                // The getter clamps to [0, MaxHealth]; when a mask that raised the max is removed,
                // reported health drops without curHp changing, and it returns if the max rises
                // again.
                return Mathf.Clamp(curHp, 0f, MaxHealth);
            }
            protected set {
                if(value < lowestHealth) {
                    lowestHealth = value;
                }
                curHp = value;
            }
        }

        /// <summary>
        /// Returns null when health is already zero, so callers must handle null. Defense is
        /// applied first, then the info display, the health loss and the shell-hit count. Death is
        /// checked before the popup and action event, so SpawnTowerFull runs while the rest still
        /// fires for the killing hit. Critical hits raise CriticalDamaged instead of Damaged.
        /// </summary>
        public virtual DamageInfo2 SetDamage(DamageInfo2 wAsset) {
            if(Health <= 0f) {
                return null;
            }
            wAsset = CombatFormulas.ApplyDefense(wAsset, Asset, Masks, ActiveWeapon);
            Telravo.Singleton<Defense.GUI.InfograficGUIController>.Instance2.InstantiateDamageInfo(transform, Asset.infografic_offset, wAsset);
            Health -= wAsset.ComputeTotalDamage();
            if (wAsset.Asset != null && wAsset.Asset is Core.Assets.ShellAsset)
            {
                Core.Assets.ShellToken st = new Core.Assets.ShellToken(wAsset.Asset as Core.Assets.ShellAsset, 1);
                Telravo.Singleton<TokenManager>.Instance2.ChangeCount(Core.Assets.TokenKind.ShellHit, st);
            }
            if(Health <= 0f) {
                SpawnTowerFull(wAsset.Asset);
            }
            // The popup shows a rounded integer, e.g. 12.6 total damage goes through ToRoundedInt,
            // while the action events carry the unrounded value as text.
            int dmg = CombatFormulas.ToRoundedInt(wAsset.ComputeTotalDamage());
            Telravo.Singleton<LevelController>.Instance2.GeneratePopupMessage(dmg, transform);
            if (wAsset.DamageKind != DamageKind.Critical)
            {
                InvokeActoinEvent(global::ActionEvent.Damaged, wAsset.ComputeTotalDamage().ToString(), gameObject);
            }
            else {
                InvokeActoinEvent(global::ActionEvent.CriticalDamaged, wAsset.ComputeTotalDamage().ToString(), gameObject);
            }
            OnHealthChanged();
            // A running invulnerability window is not restarted, so repeated hits do not extend
            // it.
            if(!isInvulnerable) {
                StartCoroutine(InvulnerableRoutine());
            }
            // The Damaged event is raised only for None or Physical damage kinds; other kinds
            // still reduce health.
            if(wAsset.DamageKind == DamageKind.None || wAsset.DamageKind == DamageKind.Physical) {
                Damaged.Invoke();
            }
            return wAsset;
        }

        /// <summary>
        /// Runs when a hit brings health to zero: it cancels every mask, hides the GUI and raises
        /// Died. The hitting asset is passed in but not used here.
        /// </summary>
        protected virtual void SpawnTowerFull(Telravo.Serialized.Scriptable go) {
            Masks.CancelAllMasks();
            characterGui.Hide();
            Died.Invoke();
        }

        protected virtual bool CanBeHealed() {
            return false;
        }

        protected virtual bool IsAttackEnabled() {
            return true;
        }

        public DamageInfo2 GetDamage() {
            return CombatFormulas.CalculateHitDamage(Asset, MainWeapon, null, Masks);
        }

        public float LastTimeScale {
            get {
                return CombatFormulas.GetMinMaskTimescale(Masks);
            }
        }

        /// <summary>
        /// Gives the share of the mask bonus pool still filled: base 100, max 150 and health 125
        /// give 25 * 100 / 50 = 50; at or below base it is 0.
        /// </summary>
        protected float HealthPercentRemaining {
            get {
                float mrp = BaseHealth,hp = Health - mrp;
                if(hp > 0f) {
                    return hp * 100f / (MaxHealth - mrp);
                }
                return 0f;
            }
        }

        /// <summary>
        /// Non-zero only when masks push max below base, e.g. max 80 and base 100 give 80.
        /// </summary>
        protected float MaxHealthPercent {
            get {
                float max = MaxHealth, baseHP = BaseHealth;
                if(max < baseHP) {
                    return max * 100f / baseHP;
                }
                return 0f;
            }
        }

        public void ChangeCondition(System.Type type) {
            StateChanged.Invoke(type, false, true);
        }

        public void ChangeStateTo(System.Type type) {
            StateChanged.Invoke(type, true, false);
        }

        public void ClearState(System.Type type) {
            StateChanged.Invoke(type, false, false);
        }

        /// <summary>
        /// Unlike the private SkinId setter used in Start, this raises SkinChanged.
        /// </summary>
        public void ChangeSkin(int skin) {
            _skinY = skin;
            SkinChanged.Invoke(skin);
        }

        internal int SkinId {
            get {
                return _skinY;
            }
            private set {
                _skinY = value;
            }
        }

        internal int DefaultSkin {
            get {
                return Asset.skin;
            }
        }

        public Core.Assets.WeaponAsset MainWeapon {
            get {
                return _weapon;
            }
            // Masks granted by the old weapon are removed before the new weapon's masks are added,
            // and each AddMask runs its full effect chain.
            protected set {
                if(_weapon != null)
                    _weapon.equipmentMasks.ForEach(RemoveMask);
                _weapon = value;
                if(value != null)
                    value.equipmentMasks.ForEach(AddMask);
            }
        }

        public Core.Assets.WeaponAsset ActiveWeapon {
            get {
                return _maskWeapon;
            }
            // Same swap of equipment masks as MainWeapon, for the second slot.
            protected set {
                if(_maskWeapon != null)
                    _maskWeapon.equipmentMasks.ForEach(RemoveMask);
                _maskWeapon = value;
                if(value != null)
                    value.equipmentMasks.ForEach(AddMask);
            }
        }

        /// <summary>
        /// Health is set to max before characterGui exists, and OnHealthChanged is not called here.
        /// </summary>
        protected virtual void Start() {
            SkinId = Asset.skin;
            Health = MaxHealth;
            characterGui = gameObject.AddComponent<Defense.GUI.CharacterGUIController>();
            StartCoroutine(ActionRoutine());
            Masks.MaskRemoved += ApplyMaskEffects;
        }

        /// <summary>
        /// Only removes a mask the controller tracks; the reversal happens in ApplyMaskEffects,
        /// which runs on Masks.MaskRemoved.
        /// </summary>
        public void RemoveMask(Core.Assets.MaskAsset mask) {
            Masks.RemoveIfTracked(mask);
        }

        /// <summary>
        /// The FX is destroyed only if the removed mask's fxes is the asset that spawned the
        /// current instance, so removing an older mask keeps a newer mask's FX. The saved weapons
        /// are re-equipped main first; with no saved active weapon, ActiveWeapon is cleared, and
        /// the saved slots are reset.
        /// </summary>
        protected virtual void ApplyMaskEffects(Core.Assets.MaskAsset mask) {
            characterGui.ApplyDuskMask(mask);
            OnHealthChanged();
            if(mask.attack_per_10_sec != 0 || mask.attack_per_10_sec_m != 0f ) {
                if(AttackChanged != null) {
                    AttackChanged.Invoke();
                }
            }
            if(mask.timescale != 0f && mask.timescale != 1f && TimescaleChanged != null) {
                TimescaleChanged.Invoke();
            }
            if(mask.fxes != null && prefab != null && _maskOnFx != null && mask.fxes == prefab) {
                Destroy(_maskOnFx);
                prefab = null;
            }
            if(mask.maskWeapon != null && mask.maskWeapon.Count > 0) {
                if(returnWeapon != null) {
                    Singleton<LevelController>.Instance2.EquipWeapon(returnWeapon,true);
                }
                if(returnMaskWeapon != null) {
                    Singleton<LevelController>.Instance2.EquipWeapon(returnMaskWeapon,true);
                }
                else {
                    ActiveWeapon = null;
                }
                returnWeapon = null;
                returnMaskWeapon = null;
                OnMaskWeaponRemoved.Invoke();
            }
        }

        /// <summary>
        /// Loops for as long as Unity keeps the coroutine running.
        /// </summary>
        protected IEnumerator ActionRoutine() {
            while (true) {
                yield return new WaitForSeconds(1f);
                UpdateCombat();
            }
        }

        /// <summary>
        /// The length comes from GetHpRegenDelay, so the same value sets both the hit cooldown and
        /// how long asset regeneration is paused.
        /// </summary>
        private IEnumerator InvulnerableRoutine() {
            isInvulnerable = true;
            yield return new WaitForSeconds(CombatFormulas.GetHpRegenDelay(Asset));
            isInvulnerable = false;
        }

        protected virtual bool CanCastSkill() {
            return false;
        }

        protected virtual bool CanReceiveMana() {
            return false;
        }

        public virtual void IncreaseMana(float value) {
        }

        public Transform GetTransform() {
            return transform;
        }

        /// <summary>
        /// Zero or negative values change nothing but still refresh health listeners; the stored
        /// value is unclamped, and the Health getter caps it.
        /// </summary>
        public void Healing(float value) {
            if(value > 0f) {
                Health = Health + value;
            }
            OnHealthChanged();
        }

        /// <summary>
        /// Measured against BaseHealth and capped at 100, so mask bonus health never shows above
        /// 100.
        /// </summary>
        protected float HealthPercent {
            get {
                float maxHP = this.BaseHealth;
                if(Health >= maxHP) {
                    return 100f;
                }
                return Health * 100f / maxHP;
            }
        }

        public float HealthRegen {
            get {
                return CombatFormulas.GetMaskHpRegen(Asset, Masks);
            }
        }

        /// <summary>
        /// Despite the name, this is the asset's health regeneration, and UpdateCombat adds it to
        /// Health.
        /// </summary>
        public float ManaRegen {
            get {
                return CombatFormulas.GetHpRegen(Asset);
            }
        }

        public float AttacksPer10Sec {
            get {
                return CombatFormulas.CalculateAttacksPer10Sec(Asset, MainWeapon, ActiveWeapon, Masks);
            }
        }

        public float Range {
            get {
                return CombatFormulas.CalculateRange(Asset, MainWeapon, Masks);
            }
        }

        public float DodgeChance {
            get {
                return CombatFormulas.GetDodgeChance(Asset, Masks);
            }
        }

        /// <summary>
        /// Cost is taken from the main weapon's primary slot with no skill passed.
        /// </summary>
        public int ManaCost {
            get {
                return CombatFormulas.GetManaCost(null, MainWeapon, Core.Assets.SkillSlot.Primary);
            }
        }

        public float Deceleration {
            get {
                return Asset.deceleration;
            }
        }

        public float Acceleration {
            get {
                return Asset.acceleration;
            }
        }

        public float MaxForwardSpeed { get { return SpeedForward; } }

        public float MaxBackwardSpeed { get { return SpeedBackward; } }

        public float KnockbackRecovery { get { return KnockbackDeceleration; } }

        public float KnockbackForce { get { return Knockback; } }

        public float AnimationSpeed { get { return LastTimeScale; } }

        public float SpeedFactor { get { return LastTimeScale; } }

        internal int SkinIndex { get { return SkinId; } }

        /// <summary>
        /// Rounds attacks per 10 seconds, e.g. 7.6 gives 8; AttackPower returns the same count.
        /// </summary>
        public int ComboCount { get { return Mathf.RoundToInt(AttacksPer10Sec); } }

        public int AttackPower { get { return ComboCount; } }

        public float AttackRange { get { return Range; } }

        public float SpeedForward {
            get {
                return Asset.speed_forward;
            }
        }

        public float SpeedBackward {
            get {
                return Asset.speed_backward;
            }
        }

        public float KnockbackDeceleration {
            get {
                return Asset.knockback_deceleration;
            }
        }

        public float MoveTestDistance {
            get {
                return Asset.move_test_distance;
            }
        }

        public Vector2 InfograficOffset {
            get {
                return Asset.infografic_offset;
            }
        }

        internal string CharacterId {
            get {
                return this.Asset.id;
            }
        }

        public Core.Assets.WeaponAsset GetWeapon() {
            return MainWeapon;
        }

        public Core.Assets.CharacterAssets GetAsset() {
            return Asset;
        }

        public ActionController GetAction() {
            return Actions;
        }

        public string GetName() {
            return name;
        }

        /// <summary>
        /// The one place OnAction and ActionEvent are raised, since both return the same event.
        /// </summary>
        public void InvokeActoinEvent(ActionEvent actionEvent, string value, GameObject target) {
            _OnAction.Invoke(actionEvent, value, target);
        }

        public CharacterMechanic() {
        }

        /// <summary>
        /// Wraps the Type overload so callers can name the condition as a type argument.
        /// </summary>
        public void ChangeCondition<TCondition>() where TCondition : ConditionBase {
            ChangeCondition(typeof(TCondition));
        }

        public void RemoveAllNagativeMasks() {
            Masks.CancelNegativeMasks();
        }

        public MasksController GetMask() {
            return Masks;
        }
    }
}
