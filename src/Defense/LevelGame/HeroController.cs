/*
 * Runs the player's hero during a level: it hangs weapon and mask objects on skeleton bones, turns
 * touch and mouse input into switches of the current condition type, deals direct and splash
 * damage on hits, and reports damage taken to the level controller. Awake builds the two bone
 * pivots that OnWeaponChanged later parents weapons to. Start wires the static touch events, the
 * static OnConditionChanged event and the mechanic's events, and starts the WatchTargets polling
 * coroutine; OnDestroy removes the static subscriptions. The is_splash flag is set when defense
 * starts with an active weapon and cleared when defense masks are removed, and it decides whether
 * damage taken earns points or coins.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Defense.Core.Assets;

using Defense.LevelGame;

using Defense.GUI;

using Spine;
using Defense.Core;

using Telravo;
using static Telravo.Delegates;

namespace Defense.LevelGame
{
    public class HeroController : DCharacterController<HeroesAsset, HeroMechanic>, IGameCharacter
    {
        /// <summary>
        /// Static, so one event is shared by every HeroController; each instance adds its listener
        /// in Start and removes it in OnDestroy, and OnConditionSwitched raises it.
        /// </summary>
        public static TwoArgEvent<ConditionBase, bool> OnConditionChanged = new TwoArgEvent<ConditionBase, bool>();

        /// <summary>
        /// Built in Awake from the skeleton's "weapon" bone; used for every main weapon except
        /// bows.
        /// </summary>
        private Transform _weaponpivot;
        /// <summary>
        /// Built from the "shield" bone; bows and the mask object from the active weapon are placed
        /// here.
        /// </summary>
        private Transform _shieldpivot;

        private WeaponController _weapon;
        private WeaponController _mask;

        /// <summary>
        /// Nearest Unit or Tower collider picked in OnHit; it is kept across hits and only searched
        /// for again once it is no longer inside the attack radius.
        /// </summary>
        private Collider2D target;
        /// <summary>
        /// True after OnDefenseStarted with an active weapon, false again once RemoveDefenseMask
        /// runs; OnDamageTaken branches on it.
        /// </summary>
        private bool is_splash;

        protected override void Awake()
        {
            base.Awake();

            Spine.Bone bone_item = Skeleton.skeleton.FindBone("weapon");
            _weaponpivot = TransformBone.CreatBone(bone_item, transform, 0.1f);

            Spine.Bone shield_item = Skeleton.skeleton.FindBone("shield");
            _shieldpivot = TransformBone.CreatBone(shield_item, transform, -0.1f);
        }

        protected override void Start()
        {
            base.Start();
            // Read once at start from the asset database singleton; later changes there are not
            // picked up.
            AccelerationBonus = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetCurrentOverrideAcceleration();
            DecelerationBonus = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetOverrideDeceleration();

            OnConditionChanged.AddListener(OnHeroConditionChanged);

            setCurrentConditionType<VoiceMuteState>(false, true);

            // These are static events, so the handlers must be removed in OnDestroy or the
            // delegates would keep referencing a destroyed hero.
            LevelTouchController.TouchEnded += OnTouchEnded;
            LevelTouchController.TouchMoved += OnTouchMoveLeft;
            LevelTouchController.MouseInput += OnMouseInput;

            StartCoroutine(WatchTargets());

            // Created before the WeaponChanged listener is added, because OnWeaponChanged calls
            // ConfigureRandomSteps on it.
            Health = new ComboChain();

            Mechanic.WeaponChanged.AddListener(OnWeaponChanged);
            Mechanic.LevelSelected.AddListener(OnLevelSelected);
            Mechanic.Damaged.AddListener(OnDamaged);
            Mechanic.DamageTaken.AddListener(OnDamageTaken);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            OnConditionChanged.RemoveListener(OnHeroConditionChanged);

            LevelTouchController.TouchEnded -= OnTouchEnded;
            LevelTouchController.TouchMoved -= OnTouchMoveLeft;
            LevelTouchController.MouseInput -= OnMouseInput;
        }

        protected override void Update()
        {
            base.Update();

            // Keeps x between the two anchors while leaving y and z as they are; with ShellAnchor
            // at x -5 and the hero at -6, the hero is moved back to -5 this frame.
            if ( CachedTransform.position.x < Telravo.Singleton<LevelController>.Instance2.ShellAnchor.position.x )
            {
                CachedTransform.position = new Vector3(Telravo.Singleton<LevelController>.Instance2.ShellAnchor.position.x , CachedTransform.position.y, CachedTransform.position.z);
            }
            else if (CachedTransform.position.x > Telravo.Singleton<LevelController>.Instance2.FxAnchor.position.x)
            {
                CachedTransform.position = new Vector3(Telravo.Singleton<LevelController>.Instance2.FxAnchor.position.x , CachedTransform.position.y, CachedTransform.position.z);
            }
        }

        public void OnMouseDown()
        {
            // Clicks are ignored while the game is paused with a time scale of zero.
            if (Time.timeScale == 0f)
            {
                return;
            }

             Telravo.Singleton<LevelGUIController>.Instance2.HeroInfoGUI();
        }

        private void OnHeroConditionChanged(ConditionBase condition, bool state)
        {
        }

        protected override void OnConditionSwitched(ConditionBase condition, bool state)
        {
            // Re-raises every switch on the shared static event, so all subscribed heroes hear it.
            OnConditionChanged.Invoke(condition, state);
        }

        protected virtual void NotifyConditionEntered(ConditionBase condition, bool state)
        {
            OnConditionChanged.Invoke(condition, state);
        }

        /// <summary>
        /// Destroys the previous weapon and mask objects first so that swapping weapons never
        /// leaves old ones attached to the pivots.
        /// </summary>
        private void OnWeaponChanged()
        {
            if (_weapon != null)
                Destroy(_weapon.gameObject);
            if (_mask != null)
                Destroy(_mask.gameObject);

            if (Mechanic.MainWeapon != null)
            {
                // Bows go on the shield pivot; any other weapon type goes on the weapon pivot.
                Transform pivot = Mechanic.MainWeapon.type == WeaponType.Bow ? _shieldpivot : _weaponpivot;

                _weapon = Telravo.Singleton<LevelController>.Instance2.CreateWeaponCallback(Mechanic.MainWeapon, pivot);
            }

            if (Mechanic.ActiveWeapon != null)
            {
                _mask = Telravo.Singleton<LevelController>.Instance2.CreateMaskCallback(Mechanic.ActiveWeapon, _shieldpivot);
            }

            // Re-seeds Health from the mechanic's combo count and the new weapon's damage, so the
            // chain always matches the equipped weapon.
            Health.ConfigureRandomSteps(Mechanic.ComboCount, GetWeaponDamage(), true);

			this.setCurrentConditionType<VoiceMuteState>(true, true);
        }

        private void OnLevelSelected()
        {
            this.setCurrentConditionType<TutorialStepRules2>(false, true);
        }

        private void OnDamaged()
        {
            // The block sound plays only while the current condition is ActionConditionRules.
            if (GetCurrentConditionType() == typeof(ActionConditionRules))
            {
                PlayAudio("hit_block");
            }
        }

        private void OnDamageTaken(DamageInfo2 info)
        {
            // Critical damage maps to its own event; every other kind is reported as
            // HeroTookDamage.
            ActionEvent actionEvent = info.DamageKind == DamageKind.Critical ? ActionEvent.HeroTookCriticalDamage : ActionEvent.HeroTookDamage;

            Mechanic.InvokeActoinEvent(actionEvent, info.ComputeTotalDamage().ToString(), gameObject);

            // The int casts drop any fractional part of the total. While is_splash is set, damage
            // counts as a shot and adds points; otherwise it adds bonus coins.
            if (is_splash)
            {
                Telravo.Singleton<LevelController>.Instance2.IncrementShots();
                Telravo.Singleton<LevelController>.Instance2.AddEarnedPoints((int)info.ComputeTotalDamage());
            }
            else
            {
                Telravo.Singleton<LevelController>.Instance2.AddBonusCoins((int)info.ComputeTotalDamage());
            }
        }

        private void OnComboTimerElapsed()
        {
            this.setCurrentConditionType<VoiceMuteState>(false, true);
        }

        /// <summary>
        /// Polls every GameConfig.ScaledQuarterSecond until the hero dies. An enemy inside the
        /// attack radius detaches the combo timer handler and switches to LevelConditionRules; with
        /// none in range while still in that condition, the handler is attached so that a timer
        /// elapse switches to VoiceMuteState.
        /// </summary>
        private IEnumerator WatchTargets()
        {
            while (!IsDead)
            {
                yield return new WaitForSeconds(GameConfig.ScaledQuarterSecond);

                if (CircleCastQueries.GetFirstColliderInCircle(CachedTransform.position, Mechanic.AttackRadius, LayerMask.GetMask("Unit", "Tower")) != null)
                {
                    comboTimer.RemoveListener(OnComboTimerElapsed);
                    this.setCurrentConditionType<LevelConditionRules>(false, true);
                }
                else if (GetCurrentConditionType() == typeof(LevelConditionRules))
                {
                    comboTimer.AddListener(OnComboTimerElapsed);
                }
            }
        }

        protected override void OnDefenseStarted()
        {
            base.OnDefenseStarted();

            if (Mechanic.ActiveWeapon != null)
            {
                // Started by name because RemoveDefenseMask stops it with StopCoroutine using the
                // same string.
                StartCoroutine("EGIKADHBFIC");
                is_splash = true;
            }
        }

        private IEnumerator EGIKADHBFIC()
        {
            // Waits the mechanic's DefenseDelay, then re-checks the active weapon because it may
            // have changed during the wait.
            yield return new WaitForSeconds(Mechanic.DefenseDelay);

            if (Mechanic.ActiveWeapon != null && Mechanic.ActiveWeapon.defenseMasks != null)
                Mechanic.ActiveWeapon.defenseMasks.ForEach(mask => Mechanic.AddMask(mask));
        }

        protected override void OnAttackEnded()
        {
            base.OnAttackEnded();

			// Each mask goes through RemoveDefenseMask, which also stops the pending coroutine so
			// masks cannot be added after the attack ends; with an empty list the callback never
			// runs and is_splash keeps its value.
			if (Mechanic.ActiveWeapon != null && Mechanic.ActiveWeapon.defenseMasks != null)
				Mechanic.ActiveWeapon.defenseMasks.ForEach(RemoveDefenseMask);
        }

        private void RemoveDefenseMask(MaskAsset mask)
        {
            StopCoroutine("EGIKADHBFIC");
            Mechanic.RemoveMask(mask);

            is_splash = false;
        }

        protected override void OnDefenseStopped()
        {
            base.OnDefenseStopped();
            this.setCurrentConditionType<VoiceMuteState>(false, false);
        }

        protected override void OnLevelEnded()
        {
            base.OnLevelEnded();
            this.setCurrentConditionType<UnitStep>(true, false);
        }

        protected virtual void OnSkillCast()
        {
            Mechanic.InvokeActoinEvent(ActionEvent.HeroSkillCast, string.Empty, gameObject);
        }

        protected override void OnPull()
        {
            base.OnPull();

            // Forwards the pull to the weapon object created in OnWeaponChanged.
            _weapon.ReservedHook35();
        }

        internal override void OnLevelRestarted()
        {
            // Removes the hero from the level's list, switches condition, then waits for the death
            // animation in DelayToDelete.
            Telravo.Singleton<LevelController>.Instance2.RemoveHeroFromSqueneList();
            this.setCurrentConditionType<UiDebugActions>(false, true);
            StartCoroutine(DelayToDelete());
        }

        private IEnumerator DelayToDelete()
        {
            // Looks up the death clip for the main weapon's type; a missing clip yields a length
            // of zero.
            float length = GetAnimationDurationOrZero(GameKeys.WeaponKey("death", Mechanic.MainWeapon.type));

        	// Stops movement slightly before the clip's full length elapses.
        	yield return new WaitForSeconds(length - 0.033333f);

            SetSpeedZero();
        }

        protected override void OnSkillStarted()
        {
            if(IsDead)
                return;

            base.OnSkillStarted();
            
            // The cost depends on the skill and the mechanic's movement state, and it is charged
            // before the cast event and the animation.
            int manaCost = CombatFormulas.GetManaCost(Mechanic.Skill, null, Mechanic.MovementState);

			Mechanic.ApplyManaCost(manaCost);
            OnSkillCast();
            string state = GameKeys.SkillKey(Mechanic.Skill.skill_animation_name);
            
            PlayClipLooped(state, true);

            float animLength = GetAnimationDurationOrZero(state);

            // Once the skill animation's length has passed, returns to VoiceMuteState only if the
            // hero is still in TutorialStepRules2.
            Task(animLength, () =>
            {
                if(GetCurrentConditionType() == typeof(TutorialStepRules2))
                    this.setCurrentConditionType<VoiceMuteState>(false, false);

            });

            // Targeted skills also pass the level's spawn x position; untargeted ones act from the
            // hero's transform only.
            if(Mechanic.Skill.target)
                Telravo.Singleton<LevelController>.Instance2.TriggerActions(Mechanic.Skill, Telravo.Singleton<LevelController>.Instance2.SpawnPosition.x, CachedTransform, Mechanic, null, Mechanic.Skill.lifetime);
            else
                Telravo.Singleton<LevelController>.Instance2.TriggerActions(Mechanic.Skill, CachedTransform, Mechanic, null, Mechanic.Skill.lifetime);
        }

        protected override void OnShellHit()
        {
            if (IsDead)
                return;

            // The attack is registered before the base hit handling runs.
            Telravo.Singleton<LevelController>.Instance2.RegisterHeroAttack();

            base.OnShellHit();

            int manaCost = Mechanic.ManaCost;

            // A cost of zero or less charges nothing.
            if (manaCost > 0)
                Mechanic.ApplyManaCost(manaCost);
        }

        /// <summary>
        /// Returns true for a cost of zero or less, or when the cost fits current mana; for a cost
        /// of 20 against 15 mana it shows the mana info prompt and returns false.
        /// </summary>
        protected virtual bool HasEnoughMana()
        {
            int manaCost = Mechanic.ManaCost;

			if (0 < manaCost )
			{
				if (manaCost <= Mechanic.CurrentMana)
				{
					return true;
				}
				else
				{
					Telravo.Singleton<InfograficGUIController>.Instance2.InstatiateManaInfo();
					
					return false;
				}
            }
			else
			{
				return true;
			}
        }

        protected override void OnHit()
        {
            if (IsDead)
                return;

            // Success is counted even if no target is found below.
            Telravo.Singleton<LevelController>.Instance2.IncrementSuccessCount();

            base.OnHit();

            // Keeps the existing target while it is still in range; otherwise scans all Unit and
            // Tower colliders and takes the nearest, e.g. colliders at 1.5 and 0.8 units yield the
            // one at 0.8.
            if (!CircleCastQueries.IsColliderInCircle(target, CachedTransform.position, Mechanic.AttackRadius, LayerMask.GetMask("Unit", "Tower")))
            {
                List<Collider2D> col = CircleCastQueries.GetCollidersInCircle(CachedTransform.position, Mechanic.AttackRadius, LayerMask.GetMask("Unit", "Tower"), false);

                // Starting at MaxValue lets the first collider always become the initial
                // candidate.
                float specify_trgt = float.MaxValue;

                col.ForEach( unit =>
                    {
                        float t_dist = Vector2.Distance(transform.position, unit.transform.position);
                        
                        if(t_dist < specify_trgt)
                        {
                            specify_trgt = t_dist;

                            target = unit;
                        }
                    });
            }

            if (target != null)
                ApplyDamageToTarget(target, Mechanic.GetDamage());

            // Random.value lies in [0, 1], so scaling by 100 treats splash_chance as a percentage;
            // a chance of 25 splashes when the roll is below 25.
            if (Mechanic.MainWeapon != null && Mechanic.MainWeapon.splash_damage && UnityEngine.Random.value * 100 < Mechanic.MainWeapon.splash_chance)
            {
                // The search radius adds the splash radius to the attack radius, and only the Unit
                // layer is queried, so towers take no splash.
                List<Collider2D> splash = CircleCastQueries.GetCollidersInCircle(CachedTransform.position, Mechanic.MainWeapon.splash_radius + Mechanic.AttackRadius, LayerMask.GetMask("Unit"), true);

                splash.ForEach(
                    unit =>
                    {
                        // The main target is skipped so it is not damaged twice in one hit.
                        if (unit != target)
                        {
                            float distance = Mathf.Abs(unit.transform.position.x - CachedTransform.position.x);

                            // Horizontal distance as a fraction of the combined radius, clamped to
                            // [0, 1]; with splash radius 2, attack radius 1 and a unit 1.5 away it
                            // gives 0.5.
                            float calc = Mathf.Clamp01(distance / (Mechanic.MainWeapon.splash_radius + Mechanic.AttackRadius));
                            
                            var ds = CombatFormulas.ApplyArmorReduction(Mechanic.MainWeapon.splash_fading, calc, Mechanic.GetDamage());
                            
                            ApplyDamageToTarget(unit, ds);
                        }
                    }
                );
            }
        }

        private void ApplyDamageToTarget(Collider2D unit, DamageInfo2 damage)
        {
            // Stamps the level's equipped weapon on the damage before it is delivered.
            damage.Asset = Telravo.Singleton<LevelController>.Instance2.EquippedWeapon;

            var damaged = GetMechanicFromComponent(unit);
            damaged.SetDamage(damage);

            if (Mechanic.MainWeapon != null && Mechanic.MainWeapon.targetMasksChance != null)
            {
                // Each mask entry is rolled on its own, so one hit can apply several masks.
                Mechanic.MainWeapon.targetMasksChance.ForEach(chance =>
                {
                    if (CombatFormulas.RollChance(chance.chance))
                        damaged.AddMask(chance.mask);
                });
            }
            
            // Only Physical and Magical damage raise a hit event; other kinds raise none.
            if (damage.DamageKind == DamageKind.Physical)
            {
                Mechanic.InvokeActoinEvent(ActionEvent.HeroPhysicalHit, damage.ComputeTotalDamage().ToString(), gameObject);
            }
            else if (damage.DamageKind == DamageKind.Magical)
            {
                Mechanic.InvokeActoinEvent(ActionEvent.HeroMagicalHit, damage.ComputeTotalDamage().ToString(), gameObject);
            }
        }

		internal void OnTouchMoveLeft(Vector2 finger_pos)
        {
            Vector3 touch_world = Camera.main.ScreenToWorldPoint(finger_pos);

            // Touches less than one world unit from the hero horizontally are ignored; with the
            // hero at x 3, a touch at 3.6 does nothing and a touch at 5 takes the right-hand
            // branch.
            float target_x = Mathf.Abs(touch_world.x - transform.position.x);


            if (target_x < 1f)
                return;


            if(touch_world.x < transform.position.x)
            {
                this.setCurrentConditionType<ActionConditionRules>(false, true);
            }
            else if (touch_world.x > transform.position.x)
            {
                // Moving right switches to TutorialStepRules only when no Unit or Tower is inside
                // massRadius; otherwise it falls back to VoiceMuteState unless already in
                // LevelConditionRules.
                if (CircleCastQueries.GetFirstColliderInCircle(CachedTransform.position, Mechanic.massRadius, LayerMask.GetMask("Unit", "Tower")) == null)
                {
                    this.setCurrentConditionType<TutorialStepRules>(false, true);
                }
                else
                {
                    if (GetCurrentConditionType() != typeof(LevelConditionRules))
                        this.setCurrentConditionType<VoiceMuteState>(false, true);
                }
            }
        }

        private void OnTouchEnded(Vector2 position)
        {
            // Releasing input switches to VoiceMuteState except in the three listed conditions,
            // which keep running.
            if (GetCurrentConditionType() != typeof(LevelConditionRules) && GetCurrentConditionType() != typeof(StunKnockBackState) && GetCurrentConditionType() != typeof(LevelConditionRules2))
                this.setCurrentConditionType<VoiceMuteState>(false, true);
        }

        private void OnMouseInput(Vector2 position)
        {
            // Mouse input is handled exactly like the end of a touch.
            OnTouchEnded(position);
        }

        public List<ConsoleValue> GetMonitorData()
        {
            // Debug values for a monitor; health and mana are shown as "current|max".
            return new List<ConsoleValue>()
            {
                new ConsoleValue("HP", Mechanic.Health + "|" + Mechanic.MaxHealth),
                new ConsoleValue("Dm", Mechanic.GetDamage()),
                new ConsoleValue("Condition", GetCurrentConditionType()),
                new ConsoleValue("MP", Mechanic.CurrentMana + "|" + Mechanic.MaxMana),
                new ConsoleValue("HP regen", Mechanic.HealthRegen),
                new ConsoleValue("MP regen", Mechanic.ManaRegenRate)
            };
        }

    }

}
