/*
 * Drives a Spine-animated game character each frame and reacts to string commands and animation
 * events. Update turns the move direction into a signed speed, moveOffset, that ramps toward the
 * mechanic's limits or decays to zero when idle. It then moves the cached transform by that speed,
 * by any knockback and by a smooth lane change. SetArgument and OnSpineEvent start movement,
 * attacks and action events on Mechanic. Hit, shell and release handlers spend RemainingShots and
 * Ammo, whose setters publish LevelChanged and AmmoRatioChanged. Awake caches the transform Update
 * uses, and Start finds the starting lane and subscribes to events.
 */
namespace Defense.LevelGame
{
	using Defense.Core.Assets;
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using Spine;
	using Spine.Unity;
	using UnityEngine;
	using UnityEngine.Events;
    using Telravo;

	public partial class DCharacterController<TScriptable, TMechanic> : SpineScriptable<TScriptable, TMechanic>, IActionReceiver, IGameCharacter where TScriptable : Defense.Core.Assets.CharacterAssets where TMechanic : CharacterMechanic<TScriptable> 
	{
        protected override void Update()
		{
			// Once IsStopped is set, for example by OnLevelEnded, this returns before the base
			// update, so movement, knockback and lane changes all stop, not only movement.
			if (IsStopped)
			{
				return;
			}	

			base.Update();

			// Every acceleration and deceleration step is scaled by this delta. At deltaTime
			// 0.0167 and a coefficient of 2, delta is about 0.033, so an acceleration of 3 adds
			// about 0.1 to moveOffset per frame.
			var delta = Time.deltaTime * Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().accelerationGlobalKoef;

			if (moveDirection != MoveDirection.Idle)
			{
				if (moveDirection == MoveDirection.Active)
				{
					// The limit is checked before adding, so the step that crosses MaxForwardSpeed
					// stays for that frame and the clamp takes effect on the next one. With a
					// limit of 5, 4.95 plus 0.1 gives 5.05, which becomes 5 on the following
					// frame.
					if (moveOffset < Mechanic.MaxForwardSpeed)
					{
						moveOffset += (Mechanic.Acceleration + AccelerationBonus) * delta;
					}
					else
					{
						moveOffset = Mechanic.MaxForwardSpeed;
					}
				}
				else
				{
					// Backward movement uses a negative moveOffset bounded by -MaxBackwardSpeed,
					// with the same one-frame-late clamp as the forward branch.
					if (moveOffset > -Mechanic.MaxBackwardSpeed)
					{
						moveOffset -= (Mechanic.Acceleration + AccelerationBonus) * delta;
					}
					else
					{
						moveOffset = -Mechanic.MaxBackwardSpeed;
					}
				}

			}
			else
			{
				// When idle, the speed decays toward zero from either side and is clamped at zero
				// rather than changing sign. For example, 0.3 with a decay step of 0.5 would give
				// -0.2, so it becomes 0.
				if (moveOffset > 0)
				{
					moveOffset -= (Mechanic.Deceleration + DecelerationBonus) * delta;
					if (moveOffset < 0)
					{
						moveOffset = 0;
					}
				}
				else if (moveOffset < 0)
				{
					moveOffset += (Mechanic.Deceleration + DecelerationBonus) * delta;
					if (moveOffset > 0)
					{
						moveOffset = 0;
					}
				}
			}

			// Knockback shrinks by a fixed KnockbackRecovery per frame, not scaled by delta.
			// OnDefenseStopped runs once, on the frame the distance reaches or passes zero.
			if (knockbackDistance > 0)
			{
				knockbackDistance -= Mechanic.KnockbackRecovery;
				if (knockbackDistance <= 0)
				{
					OnDefenseStopped();
					knockbackDistance = 0f;
				}
			}

			if (moveOffset != 0)
			{
				// Mirroring flips the sign, so the same positive moveOffset moves a mirrored
				// character the other way along x.
				CachedTransform.Translate(moveOffset * FrameDelta * (IsMirrored ? -1 : 1), 0, 0);
			}

			if (knockbackDistance != 0)
			{
				// The distance is negated so the knockback pushes opposite to the facing
				// direction.
				CachedTransform.Translate(FrameDelta * (IsMirrored ? -1 : 1) * -knockbackDistance, 0, 0);
			}

			if(targetLane != CurrentLane)
			{
				// Only y and z are moved toward the target lane point. x is kept, so a lane change
				// runs alongside horizontal movement.
				var point = new Vector3(CachedTransform.position.x, Singleton<LevelController>.Instance2.LanePoints [targetLane].position.y, Singleton<LevelController>.Instance2.LanePoints [targetLane].position.z);
				CachedTransform.position = Vector3.Lerp (CachedTransform.position, point, FrameDelta * Mechanic.MaxForwardSpeed);
				// Lerp only approaches the target, so the position is snapped once it is within
				// 0.001 units. CurrentLane changes only at that snap, and until then this block
				// runs every frame.
				if (Mathf.Abs (CachedTransform.position.y - Singleton<LevelController>.Instance2.LanePoints [targetLane].position.y) < 0.001f) {
					CachedTransform.position = new Vector3 (CachedTransform.position.x, Singleton<LevelController>.Instance2.LanePoints [targetLane].position.y, Singleton<LevelController>.Instance2.LanePoints [targetLane].position.z);
					CurrentLane = targetLane;
				}
			}
		}

		private void SetIsDead(bool value)
		{
			isDead = value;
		}

		public void SetArgument(string argument)
		{
			// Maps command strings to actions, and unmatched strings are ignored. EndDefense calls
			// OnAttackEnded, and BegineRejection calls ApplyKnockback.
			switch (argument)
			{
				case "BegineAutoAttack":
					StartAutoAttack();
					break;
				case "EndAutoAttack":
					StopAutoAttack();
					break;
				case "BegineMoveBackward":
					StartMove(false);
					break;
				case "BegineMoveForward":
					StartMove(true);
					break;
				case "EndMove":
					StopMove();
					break;
				case "BegineSkill":
					OnSkillStarted();
					break;
				case "BegineRejection":
					ApplyKnockback();
					break;
				case "BegineDefense":
					OnDefenseStarted();
					break;
				case "EndDefense":
					OnAttackEnded();
					break;
			}
		}

		
		protected virtual void OnActionSet(ConditionBase handler, bool value)
		{
		}

        protected virtual IEnumerator AutoAttackEnumerator()
        {
            return BowAttackRoutine();
        }

        protected void SetTargetLane(int lane)
		{
			targetLane = lane;		
		}

		protected virtual void OnAttackStopped()
		{
		}

		protected int GetRemainingShots()
		{
			return maxLane;
		}

		/// <summary>
		/// Backed by maxLane, the same field that GetRemainingShots and SetRemainingShots use.
		/// LevelChanged is raised with the new value only when it differs. It fires before the
		/// field is written, so a listener reading RemainingShots at that moment still sees the old
		/// value.
		/// </summary>
		protected int RemainingShots
		{
			get
			{
				return maxLane;
			}

			set
			{
				if (maxLane != value)
				{
					DCharacterController<TScriptable, TMechanic>.LevelChanged.Invoke(value);
				}

				maxLane = value;
			}
		}

		protected virtual void Start()
		{
			// The lane is chosen by exact float equality of y. If no lane point matches,
			// CurrentLane and targetLane keep their field defaults.
			for (int i = 0; i < Singleton<LevelController>.Instance2.LanePoints.Length; i++)
			{
				if (Singleton<LevelController>.Instance2.LanePoints[i].position.y == transform.position.y)
				{
					CurrentLane = targetLane = i;
					break;
				}
			}

			// Connects mechanic signals to this controller: Died leads to Die, StateChanged to
			// OnTypeRequestedAction, and TimescaleChanged to UpdatePlaybackSpeed.
			Mechanic.Died.AddListener(Die);
			Mechanic.StateChanged.AddListener(OnTypeRequestedAction);
			Mechanic.SkinChanged.AddListener(SetStep);
			Mechanic.NameChanged.AddListener(PlayAudio);
            Mechanic.AttackChanged.AddListener(RegisterState);
			Mechanic.TimescaleChanged.AddListener(UpdatePlaybackSpeed);

			ApplySkinName(Mechanic.SkinIndex);

			LevelController.OnWeaponSelected.AddListener (OnWeaponChanged);
			LevelController.LevelReady.AddListener(OnLevelEnded);
		}

		/// <summary>
		/// Writes the ammo field directly and publishes the ratio only on a change. For -1 it sends
		/// the fixed 1420 instead of a ratio, where the Ammo setter sends 0 and SetAmmoInternal
		/// sends 1000. Otherwise a value of 3 with MaxAmmo 12 sends 0.25. With MaxAmmo 0, the float
		/// division gives infinity or NaN instead of throwing.
		/// </summary>
		protected void SetAmmo(int value)
		{
			if (ammo != value)
			{
				ammo = value;
				if (value == -1)
				{
					DCharacterController<TScriptable, TMechanic>.AmmoRatioChanged.Invoke(1420f);
				}
				else
				{
					DCharacterController<TScriptable, TMechanic>.AmmoRatioChanged.Invoke((float)value / (float)MaxAmmo);
				}
			}
		}

		protected virtual void DisableSkeleton()
		{
		}

		internal bool SetSpeedFast()
		{
			return isDead;
		}

		public virtual void PlayTowerAnimation(string animationName, bool loop)
		{
		}

		/// <summary>
		/// Each call starts another AutoAttackCoroutine while the component is active and enabled,
		/// so repeated move commands can run several at once. Backward movement is represented by
		/// MoveDirection.Cooldown.
		/// </summary>
		private void StartMove(bool forward)
		{
			if (isActiveAndEnabled)
			{
				StartCoroutine(AutoAttackCoroutine());
			}

			if (forward)
			{
				moveDirection = MoveDirection.Active;
			}
			else
			{
				moveDirection = MoveDirection.Cooldown;
			}
		}

		internal bool IsDead
		{
			get
			{
				return isDead;
			}

			private set
			{
				isDead = value;
			}
		}

		protected virtual void OnShellHit()
		{
			Mechanic.InvokeActoinEvent(ActionEvent.Shot, string.Empty, gameObject);
			isEngaged = true;
			// The decrement goes through the RemainingShots setter, so LevelChanged fires with the
			// new count before DecrementAmmo spends ammo.
			RemainingShots--;
			DecrementAmmo();
		}

		private void ResetAttackDelay()
		{
			// StopCoroutine with a string stops only coroutines that were started by
			// StartCoroutine with that same name.
			StopCoroutine("Префаб предмета не должен быть пустым");

			if (!isEngaged)
			{
				AttackDelay = 761f;
			}
		}

		protected override void EnableOnPointEnter()
		{
			base.EnableOnPointEnter();

			// hasAppeared limits the appear sound and the Appear event to the first call.
			if (hasAppeared)
			{
				return;
			}

			PlayAudio("appear");
			Mechanic.InvokeActoinEvent(ActionEvent.Appear, string.Empty, gameObject);
			hasAppeared = true;
		}

        protected virtual bool CanAttack()
		{
			return true;
		}

		/// <summary>
		/// Only the single key in the lazily built table is recognised, and it returns isEnabled. A
		/// null or unknown name falls through to an exception in debug builds and to false
		/// otherwise.
		/// </summary>
		public bool IsFlagSet(string flagName)
		{
            string key = flagName;
            if (key != null)
            {
                if (flagValues == null)
                {
                    flagValues = new Dictionary<string, int>(0) { { "gui@talent_max_btn", 1 } };
                }
                if (flagValues.TryGetValue(key, out int index))
                {
                    if (index == 1) return isEnabled;
                }
            }
            if (Debug.isDebugBuild)
            {
                throw new Exception("|" + flagName + "death");
            }
            return false;
        }

		protected virtual void OnHit()
		{
			Mechanic.InvokeActoinEvent(ActionEvent.Hit, string.Empty, gameObject);
			isEngaged = true;
			RemainingShots--;
			DecrementAmmo();
		}

        protected void MoveToLane(int lane)
        {
            targetLane = lane;
        }

        public string GetMonitorLabel()
		{
			// The comparison of this with null uses Unity's overloaded equality, which also treats
			// destroyed objects as null, so the fallback text is returned after destruction.
			if (this == null || Mechanic == null)
			{
				return "delete";
			}
			return Mechanic.GetAsset().assetName + name;
		}

		protected virtual void StepDeltaTime()
		{
			Mechanic.InvokeActoinEvent(ActionEvent.Release, string.Empty, gameObject);
			isEngaged = false;
			// Subtracting zero still goes through the setter, but the value is unchanged, so
			// LevelChanged is not raised. Only ammo is spent.
			RemainingShots -= 0;
			DecrementAmmo();
		}
			

		/// <summary>
		/// Setting MaxAmmo also refills Ammo to the same value. That publishes a ratio of 1 unless
		/// Ammo already held the value, or NaN when the value is 0.
		/// </summary>
		private int MaxAmmo
		{
			get
			{
				return maxAmmo;
			}

			set
			{
				maxAmmo = value;
				Ammo = value;
			}
		}

		protected int Ammo
		{
			get
			{
				return ammo;
			}
					
			set
			{
				if (ammo != value)
				{
					ammo = value;
					if (value == -1)
					{
						DCharacterController<TScriptable, TMechanic>.AmmoRatioChanged.Invoke(0f);
					}
					else
					{
						DCharacterController<TScriptable, TMechanic>.AmmoRatioChanged.Invoke((float)value / (float)MaxAmmo);
					}
				}
			}
		}

		/// <summary>
		/// -1 is never decremented. A decrement from 1 reaches 0 and starts the BuyBrokenWeapon
		/// coroutine by name. A further decrement from 0 gives -1, and ammo then stays at -1.
		/// </summary>
		private void DecrementAmmo()
		{
			if (Ammo == -1)
			{
				return;
			}
			Ammo--;
			if (Ammo == 0)
			{
				StartCoroutine("BuyBrokenWeapon");
			}
		}

        private void StartMovingForward()
		{
			moveDirection = MoveDirection.Active;
		}

		public void PlayAttack(string animationName, bool loop)
		{
			// The animation name is combined with the main weapon type, or WeaponType.Default when
			// no main weapon is set, before the clip is played.
			animationName = GameKeys.TimeScaleMessage(animationName, Mechanic.MainWeapon == null ? WeaponType.Default : Mechanic.MainWeapon.type);			
			PlayClipLooped(animationName, loop);
		}
			
		protected override void OnSpineEvent(Spine.AnimationState state, int trackIndex, Spine.Event spineEvent)
		{
			base.OnSpineEvent(state, trackIndex, spineEvent);

			// Exact names are compared first. Any other name that starts with action is passed on
			// with every occurrence of action removed, so actionJump becomes Jump.
			if (spineEvent.Data.Name == "hit")
			{
				OnHit();
			}
			else if (spineEvent.Data.Name == "pull")
			{
				OnPull();
			}
			else if (spineEvent.Data.Name == "shell")
			{
				OnShellHit();
			}
			else if (spineEvent.Data.Name == "audio")
			{
				OnAudioEvent();
			}
			else if (spineEvent.Data.Name.StartsWith("action"))
			{
				InvokeAction(spineEvent.Data.Name.Replace("action", string.Empty));
			}
		}

		protected virtual void OnInfoRequested(string infoKey)
		{
			// Maps fixed info keys to action events on Mechanic, and any other key is ignored.
			if (infoKey == "Сумарное количество масок на оружие не должно быть более 4-х")
			{
				Mechanic.InvokeActoinEvent(ActionEvent.Defeat, string.Empty, gameObject);
			}
			else if (infoKey == "Condition")
			{
				Mechanic.InvokeActoinEvent(ActionEvent.Condition, string.Empty, gameObject);
			}
			else if (infoKey == "item_01_id")
			{
				Mechanic.InvokeActoinEvent(ActionEvent.Item, string.Empty, gameObject);
			}
			else if (infoKey == "dictionary")
			{
				Mechanic.InvokeActoinEvent(ActionEvent.Dictionary, string.Empty, gameObject);
			}
			else if (infoKey == "help")
			{
				Mechanic.InvokeActoinEvent(ActionEvent.Help, string.Empty, gameObject);
			}
		}


		protected virtual void OnTypeRequestedAction(Type stateType, bool force, bool immediate)
		{
			ChangeCondition(stateType, force, immediate);
		}

		protected virtual bool GetScaledElapsed()
		{
			return true;
		}

		protected virtual void UpdateMovement()
		{
			if (IsStopped)
			{
				return;
			}				

			// Repeats the per-frame step of Update, including the base update. Calling it in the
			// same frame as Update would apply movement, knockback decay and lane travel twice.
			base.Update();
            var num = Time.deltaTime;
            var executor = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2();
            float delta = num * executor.accelerationGlobalKoef;

            if (moveDirection != MoveDirection.Idle)
            {
                if (moveDirection == MoveDirection.Active)
                {
                    if (moveOffset < Mechanic.MaxForwardSpeed)
                    {
                        moveOffset += (Mechanic.Acceleration + AccelerationBonus) * delta;
                    }
                    else
                    {
                        moveOffset = Mechanic.MaxForwardSpeed;
                    }
                }
                else
                {
                    if (moveOffset > -Mechanic.MaxBackwardSpeed)
                    {
                        moveOffset -= (Mechanic.Acceleration + AccelerationBonus) * delta;
                    }
                    else
                    {
                        moveOffset = -Mechanic.MaxBackwardSpeed;
                    }
                }

            }
            else
            {
                if (moveOffset > 0f)
                {
                    moveOffset -= (Mechanic.Deceleration + DecelerationBonus) * delta;
                    if (moveOffset < 0f)
                    {
                        moveOffset = 0f;
                    }
                }
                else if (moveOffset < 0f)
                {
                    moveOffset += (Mechanic.Deceleration + DecelerationBonus) * delta;
                    if (moveOffset > 0f)
                    {
                        moveOffset = 0f;
                    }
                }
            }

            if (knockbackDistance > 0f)
            {
                knockbackDistance -= Mechanic.KnockbackRecovery;
                if (knockbackDistance <= 0f)
                {
                    OnDefenseStopped();
                    knockbackDistance = 0f;
                }
            }

            if (moveOffset != 0f)
            {
                CachedTransform.Translate(moveOffset * FrameDelta * (IsMirrored ? -1 : 1), 0f, 0f);
            }

            if (knockbackDistance != 0f)
            {
                CachedTransform.Translate(FrameDelta * (IsMirrored ? -1 : 1) * -knockbackDistance, 0f, 0f);
            }

            if (targetLane != CurrentLane)
            {
                var point = new Vector3(CachedTransform.position.x, Singleton<LevelController>.Instance2.LanePoints[targetLane].position.y, Singleton<LevelController>.Instance2.LanePoints[targetLane].position.z);
                CachedTransform.position = Vector3.Lerp(CachedTransform.position, point, FrameDelta * Mechanic.MaxForwardSpeed);
                if (Mathf.Abs(CachedTransform.position.y - Singleton<LevelController>.Instance2.LanePoints[targetLane].position.y) < 0.001f)
                {
                    CachedTransform.position = new Vector3(CachedTransform.position.x, Singleton<LevelController>.Instance2.LanePoints[targetLane].position.y, Singleton<LevelController>.Instance2.LanePoints[targetLane].position.z);
                    CurrentLane = targetLane;
                }
            }
        }

        public virtual void PlayAnimation2(string animationName, bool loop)
		{
			
		}

		private void Die()
		{
			// The guard turns later Died signals into no-ops. IsDead is set before any other step,
			// so a re-entrant call during the steps below also returns early.
			if (IsDead)
			{
				return;
			}
			IsDead = true;
			UpdatePlaybackSpeed();


			// Stopping all coroutines also ends auto-attack and coroutines started by name, such
			// as BuyBrokenWeapon. Disabling the Collider2D takes the body out of 2D collisions.
			StopAllCoroutines();
			GetComponent<Collider2D>().enabled = false;
			Mechanic.InvokeActoinEvent(ActionEvent.Death, string.Empty, gameObject);
			Mechanic.Actions.StartClearActions();
			OnLevelRestarted();
		}

		protected virtual void GetFrameDeltaValue()
		{		
			Mechanic.InvokeActoinEvent(ActionEvent.Shot, string.Empty, gameObject);
			isEngaged = true;
			RemainingShots--;
			DecrementAmmo();
		}

		public bool GetFlagComplete(string flagName)
		{
			switch (flagName)
			{
				// Only move_flag is known. Other names throw in debug builds and return false
				// otherwise.
				case "move_flag":
					return isEnabled;
				default:
					if (Debug.isDebugBuild)
					{
						throw new Exception("Не найден Флаг " + flagName + " в DCharacretController");
					}
					return false;
			}
		}

        private void OnWeaponChanged(WeaponAsset weapon)
		{
			// A zero ammo count leaves RemainingShots unchanged, and a weapon of type None leaves
			// MaxAmmo and Ammo unchanged. In any other case the durability becomes both MaxAmmo
			// and the current Ammo.
			int ammoCount = CombatFormulas.GetAmmoCount(weapon);
			if (ammoCount != 0)
			{
				RemainingShots = ammoCount;
			}

            if (weapon.type != WeaponType.None)
            {
                MaxAmmo = CombatFormulas.GetWeaponDurability(weapon);
				StopCoroutine("Unit");
            }
        }

		protected virtual void OnAudioEvent()
		{
			actionHandler.Execute(this);
		}

		protected virtual void OnLevelEnded()
		{
			// Update returns at its first check from now on, and pending actions are cleared.
			IsStopped = true;
			Mechanic.Actions.StartClearActions();
		}

		protected virtual void GetSpineAnimation()
		{
			IsStopped = true;
			Mechanic.Actions.StartClearActions();
		}

		private void ApplyIsDead(bool value)
		{
			isDead = value;
		}

		protected override void Awake()
		{
			base.Awake();

			// Update and UpdateMovement use CachedTransform every frame, so it must be assigned
			// before the first Update.
			CachedTransform = this.transform;
		}

		protected void SetAmmoInternal(int value)
		{
			if (ammo != value)
			{
				ammo = value;
				if (value == -1)
				{
					DCharacterController<TScriptable, TMechanic>.AmmoRatioChanged.Invoke(1000f);
				}
				else
				{
					DCharacterController<TScriptable, TMechanic>.AmmoRatioChanged.Invoke((float)value / (float)MaxAmmo);
				}
			}
		}

		private void ApplyDamage()
		{
			// Passes the mechanic's attack power, the animation duration from GetWeaponDamage, and
			// whether this instance is a HeroController.
			Health.ConfigureFinishSteps(Mechanic.AttackPower, GetWeaponDamage(), this is HeroController);
		}

		protected virtual void OnRelease()
		{
			Mechanic.InvokeActoinEvent(ActionEvent.Release, string.Empty, gameObject);
			isEngaged = true;
			RemainingShots -= 0;
			DecrementAmmo();
		}

        protected virtual void OnTypeRequested(Type stateType, bool force, bool immediate)
        {
            ChangeCondition(stateType, force, immediate);
        }

        protected virtual bool IsAutoRepeating()
		{
			return false;
		}

		protected virtual void GetScaledSpeedValue()
		{
			Mechanic.InvokeActoinEvent(ActionEvent.Special, string.Empty, gameObject);
			isEngaged = false;
			RemainingShots -= 0;
			DecrementAmmo();
		}

		private void StopMove()
		{
			moveDirection = MoveDirection.Idle;
		}

		private void ResetDelayOffset()
		{
			StopCoroutine("offset");
			if (!isEngaged)
			{
				AttackDelay = 1041f;
			}
		}

		public string FetchAudio2()
		{
			if (this == null || Mechanic == null)
			{
				return "Бибилиотека с типом ";
			}
			return Mechanic.GetAsset().assetName + name;
		}

		public string GetDamageLabel()
		{
			if (this == null || Mechanic == null)
			{
				return "Ouch!!!";
			}
			return Mechanic.GetAsset().assetName + name;
		}

		protected void SetRemainingShots(int value)
		{
			if (maxLane != value)
			{
				DCharacterController<TScriptable, TMechanic>.LevelChanged.Invoke(value);
			}

			maxLane = value;
		}

		private void SetMaxAmmo(int value)
		{
			maxAmmo = value;
			Ammo = value;
		}

		private void UpdateSpeedLimit()
		{
			// Dead characters get a fixed playback speed, and living ones follow
			// Mechanic.SpeedFactor.
			PlaybackSpeed = IsDead ? 1251f : Mechanic.SpeedFactor;
		}

		protected virtual void OnPull()
		{
			Mechanic.InvokeActoinEvent(ActionEvent.Pull, string.Empty, gameObject);
		}

		public ActionController GetController()
		{
			return Mechanic.Actions;
		}

		protected virtual void TickAnimation()
		{
			IsStopped = true;
			Mechanic.Actions.StartClearActions();
		}

		private void Defeat()
		{
			if (IsDead)
			{
				return;
			}
			IsDead = true;
			UpdatePlaybackSpeed();


			StopAllCoroutines();
			GetComponent<Collider2D>().enabled = false;
			Mechanic.InvokeActoinEvent(ActionEvent.Defeat, string.Empty, gameObject);
			Mechanic.Actions.StartClearActions();
			OnLevelRestarted();
		}

		protected virtual void OnAttackEnded()
		{
		}

		public Type GetActionType()
		{
			// Returns null when no action handler is assigned, so callers must check before using
			// the type.
			if (actionHandler == null)
			{
				return null;
			}
			return actionHandler.GetType();
		}

        private void ResumeMoveForward()
        {
            moveDirection = MoveDirection.Active;
        }

        protected virtual void TickUnscaled()		{		}

		protected virtual void OnAnimationEventAlt(Spine.AnimationState state, int trackIndex, Spine.Event spineEvent)
		{
			// Calls base.OnSpineEvent directly, so the dispatch in this class's own OnSpineEvent
			// does not run for this event.
			base.OnSpineEvent(state, trackIndex, spineEvent);
			if (spineEvent.Data.Name == "skill")
			{
				OnHit();
			}
			else if (spineEvent.Data.Name == "pull")
			{
				OnPull();
			}
			else if (spineEvent.Data.Name == ".")
			{
				OnShellHit();
			}
			else if (spineEvent.Data.Name == "Delete")
			{
				OnAudioEvent();
			}
			else if (spineEvent.Data.Name.StartsWith("damage"))
			{
				// The text removed here comes from LiteralDecryptor, not from the damage prefix
				// that was tested above.
				InvokeAction(spineEvent.Data.Name.Replace(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 88, 234, 1, 118, 183, 161, 36, 109, 129, 62, 5, 35, 105, 8, 137, 76, 75, 152, 225, 59, 155, 60, 254, 128, 103, 126, 177, 73, 58, 24, 100, 255, 171, 248, 32, 17, 195, 67, 217, 83, 160, 208, 223, 39, 162, 110, 157, 137, 118, 92, 221, 208, 55, 143, 141, 229, 8, 130, 80, 110, 75, 1, 190, 45, 181, 61, 37, 74, 58, 254, 167, 174, 248, 222, 241, 215, 67, 172, 7, 135, 17, 36, 170, 111, 143, 244, 24, 16, 172, 158, 185, 28, 191, 56, 242, 4, 238, 109, 245, 3, 227, 42, 86, 78, 125, 81, 171, 251, 210, 40, 102, 74, 7, 77, 210, 105, 198, 86, 246, 197, 121, 9, 147, 158, 189, 233, 36, 51 }, true), string.Empty));
			}
		}


		protected float GetWeaponDamage()
		{
			// The key is built from combo attack 0 and the main weapon type, with Default when
			// there is no weapon. The result is the duration of the animation with that key, or 0
			// when none is found.
			var weaponKey = GameKeys.WeaponKey(GameKeys.ComboAttackKey(0), Mechanic.MainWeapon == null ? WeaponType.Default : Mechanic.MainWeapon.type);
			return GetAnimationDurationOrZero(weaponKey);
		}

		protected virtual void TickClock()
		{
			actionHandler.Execute(this);
		}

        protected virtual void FetchAudio5()
		{
		}
	}
}
