/*
 * Drives a Spine-animated character that keeps exactly one active condition object, swapped by
 * SetCondition or ChangeCondition and ticked from GetSkeletonSource. Spine animation event names,
 * attack calls and appear calls are turned into ActionEvent notifications on the mechanic, and
 * animation and audio keys are built from the main weapon's type. Ammo lives in a private field
 * and is published as a fraction of MaxAmmo through the static AmmoRatioChanged event. Timed
 * behaviour runs as coroutines started and stopped by string name, so each name must match a
 * coroutine method on this behaviour. Static fields here are shared per closed generic type, not
 * per instance.
 */
#region

using System.Collections;
using System.Collections.Generic;
using Defense.Core.Assets;
using Telravo;
using Spine;
using Spine.Unity;
using UnityEngine;
using Event = Spine.Event;

#endregion

namespace Defense.LevelGame {
	[RequireComponent(typeof(SkeletonAnimation))]
	public partial class DCharacterController<TScriptable, TMechanic> : SpineScriptable<TScriptable, TMechanic>, ConditionContext, IGameCharacter
		where TScriptable : CharacterAssets
	where TMechanic : CharacterMechanic<TScriptable> {
		protected int CurrentLane;
		protected bool IsMirrored;
		/// <summary>
		/// Written only by ChangeTargetLane in this class.
		/// </summary>
		private int targetLane;

		/// <summary>
		/// Hands out the mechanic's own ActionController, so callers act on the same instance the
		/// mechanic uses.
		/// </summary>
		public ActionController FetchAudio7() {
			return Mechanic.Actions;
		}

		protected virtual void RaiseAppearEvent() {
			Mechanic.InvokeActoinEvent(ActionEvent.Appear, string.Empty, gameObject);
		}

		/// <summary>
		/// Does nothing until Health has been assigned, so an appear request made before setup is
		/// dropped rather than queued.
		/// </summary>
		private void StartAppear() {
			if (Health == null) {
				return;
			}

			StartCoroutine("appear");
		}

		private float moveOffset;

		/// <summary>
		/// Static, so every instance of the same closed generic type raises through one shared
		/// event.
		/// </summary>
		public static OneArgEvent<int> LevelChanged = new OneArgEvent<int>();
		public static OneArgEvent<float> AmmoRatioChanged = new OneArgEvent<float>();

		/// <summary>
		/// Same body as OnAwake: base setup runs first, then the transform is cached for later use
		/// through CachedTransform.
		/// </summary>
		protected virtual void FetchAudio8() {
			base.Awake();
			CachedTransform = transform;
		}

		private float knockbackDistance;

		internal virtual void OnLevelRestarted() {
		}

		/// <summary>
		/// Setting isEngaged stops the Cancel* and StopAutoAttack methods from overwriting
		/// AttackDelay from then on.
		/// </summary>
		protected virtual void PerformAttack() {
			Mechanic.InvokeActoinEvent(ActionEvent.Attack, string.Empty, gameObject);
			isEngaged = true;
			RemainingShots -= 0;
			DecrementAmmo();
		}

		/// <summary>
		/// Unity cannot start a coroutine on an inactive or disabled behaviour, so the auto-attack
		/// is only started when isActiveAndEnabled. The move direction is still updated in either
		/// case.
		/// </summary>
		private void StartMoving(bool active) {
			if (isActiveAndEnabled) {
				StartCoroutine("AutoAttackEnumerator");
			}

			if (active) {
				moveDirection = MoveDirection.Active;
			} else {
				moveDirection = MoveDirection.Cooldown;
			}
		}

		private DCharacterController<TScriptable, TMechanic>.MoveDirection moveDirection;
		private ConditionBase actionHandler;
		protected Transform CachedTransform;

		/// <summary>
		/// Only the key "attack" is expanded: with a Bow main weapon and combo tier 2 it becomes
		/// "Bow_combo_2". With no main weapon, the default WeaponType name is used.
		/// </summary>
		public void PlayAudio(string audioKey) {
			if (audioKey == "attack") {
				audioKey = (Mechanic.MainWeapon == null ? default(WeaponType) : Mechanic.MainWeapon.type) +
							"_combo_" + attackCombo.Tier;
			}

			Audio.PlayChannelSound(Mechanic.GetDirectAudio(audioKey), false, false, false);
		}

		protected virtual void FetchAudio3() {
			Mechanic.InvokeActoinEvent(ActionEvent.Attack, string.Empty, gameObject);
		}

		internal virtual void SetSpeedRapid() {
		}

		private void ApplySkin(int skinIndex) {
			ApplySkinName(skinIndex);
		}

		protected int GetMaxLane() {
			return maxLane;
		}

		/// <summary>
		/// The first matching name wins and any unmatched name is ignored. The Hit comparison
		/// string is produced by LiteralDecryptor each time the earlier checks fail.
		/// </summary>
		protected virtual void OnAnimationEvent(string eventName) {
			if (eventName == "level") {
				Mechanic.InvokeActoinEvent(ActionEvent.Death, string.Empty, gameObject);
			} else if (eventName == "|") {
				Mechanic.InvokeActoinEvent(ActionEvent.Footstep, string.Empty, gameObject);
			} else if (eventName ==
						LiteralDecryptor.Decrypt.DecryptLiteral(
							new byte[] {
								163, 57, 57, 208, 196, 240, 66, 244, 32, 101, 236, 103, 197, 116, 59, 178, 183, 108,
								175, 190, 49, 126, 220, 255, 223, 153, 24, 235, 171, 231, 40, 125, 97, 46, 146,
								174, 225, 154, 28, 117, 32, 14, 77, 241, 43, 0, 101, 153, 232, 166, 37, 3, 118,
								165, 12, 168, 209, 204, 85, 40, 154, 77, 209, 142, 62, 192, 228, 52, 133, 136,
								218, 113, 59, 243, 81, 231, 113, 213, 14, 84, 17, 167, 253, 210, 2, 168, 151,
								25, 97, 145, 215, 221, 212, 9, 135, 223, 56, 73, 80, 76, 250, 16, 249, 237, 16,
								30, 111, 40, 191, 93, 188, 88, 194, 57, 152, 232, 221, 4, 150, 48, 129, 63, 72,
								167, 104, 30, 172, 78
							}, true)) {
				Mechanic.InvokeActoinEvent(ActionEvent.Hit, string.Empty, gameObject);
			} else if (eventName == "username") {
				Mechanic.InvokeActoinEvent(ActionEvent.Shout, string.Empty, gameObject);
			} else if (eventName == "Symmetric Active") {
				Mechanic.InvokeActoinEvent(ActionEvent.Skill, string.Empty, gameObject);
			}
		}

		/// <summary>
		/// Unlike PerformAttack, this removes one shot from RemainingShots before DecrementAmmo
		/// runs.
		/// </summary>
		protected virtual void PerformHeavyAttack() {
			Mechanic.InvokeActoinEvent(ActionEvent.HeavyAttack, string.Empty, gameObject);
			isEngaged = true;
			RemainingShots--;
			DecrementAmmo();
		}

		protected virtual void OnConditionSwitched(ConditionBase condition, bool entered) {
		}

		protected virtual void PerformSpecialAttack() {
			Mechanic.InvokeActoinEvent(ActionEvent.SpecialAttack, string.Empty, gameObject);
			isEngaged = true;
			RemainingShots -= 0;
			DecrementAmmo();
		}

		protected virtual IEnumerator GetEffectiveSpeed() {
			return AutoAttackEnumerator();
		}

		/// <summary>
		/// A null Health makes StartAppear and StartAutoAttack return without starting anything.
		/// </summary>
		protected ComboChain Health;
		protected bool IsStopped;
		protected float AccelerationBonus;
		protected float DecelerationBonus;
		private bool hasAppeared;
		/// <summary>
		/// Set to true by the three attack methods and never reset in this class.
		/// </summary>
		private bool isEngaged;
		protected float AttackDelay;
		private ComboChain.ComboStep attackCombo;

		private int maxLane;

		/// <summary>
		/// AttackDelay is reset to 0 only while the character has not attacked yet.
		/// </summary>
		private void StopAutoAttack() {
			StopCoroutine("AutoAttackEnumerator");
			if (!isEngaged) {
				AttackDelay = 0f;
			}
		}

		/// <summary>
		/// A missing component throws in development builds but returns null in release builds, so
		/// callers must handle null.
		/// </summary>
		public IUnitSkillSource GetMechanicFromComponent(Component component) {
			IUnitSkillSource a = component.GetComponent<IUnitSkillSource>();
			if (a == null) {
				if (Debug.isDebugBuild) {
					throw new System.NullReferenceException("Объект " + component.name +
															" не имеет компонента Механики");
				}

				return null;
			}

			return a;
		}

		protected virtual void RequestCondition(System.Type conditionType, bool force, bool checkCanEnter) {
			SetCondition(conditionType, force, checkCanEnter);
		}

		private void CancelLoadingRoutine() {
			StopCoroutine("loading@map");
			if (!isEngaged) {
				AttackDelay = 1496f;
			}
		}

		/// <summary>
		/// A dead character plays at speed 1 whatever the mechanic's AnimationSpeed is.
		/// </summary>
		private void UpdatePlaybackSpeed() {
			PlaybackSpeed = (IsDead ? 1f : Mechanic.AnimationSpeed);
		}

		/// <summary>
		/// Re-requesting the current type is a no-op unless force is set. Each call builds a fresh
		/// condition through Activator, so the type needs a public parameterless constructor.
		/// CanEnter is always evaluated, but a refusal is ignored when checkCanEnter is false. The
		/// old condition exits and is reported before the new one enters. actionHandler is assigned
		/// last, so during Enter GetCurrentConditionType still returns the old type.
		/// </summary>
		internal void SetCondition(System.Type conditionType, bool force = false, bool checkCanEnter = true) {
			if (GetCurrentConditionType() == conditionType && !force) {
				return;
			}

			ConditionBase a = (ConditionBase)System.Activator.CreateInstance(conditionType);
			if (!a.CanEnter(this) && checkCanEnter) {
				return;
			}

			if (actionHandler != null) {
				actionHandler.Exit(this);
				OnConditionChanged(actionHandler, false);
			}

			a.Enter(this);
			OnConditionChanged(a, true);
			actionHandler = a;
		}

		private IEnumerator CreateAutoAttack() {
			return AutoAttackCoroutine();
		}

		/// <summary>
		/// An ammo count of 0 keeps the previous RemainingShots. MaxAmmo is recomputed only for
		/// weapons whose type is not Onehand.
		/// </summary>
		private void ApplyWeaponOnehand(WeaponAsset weapon) {
			int a = CombatFormulas.GetAmmoCount(weapon);
			if (a != 0) {
				RemainingShots = a;
			}

			if (weapon.type != WeaponType.Onehand) {
				MaxAmmo = CombatFormulas.GetWeaponDurability(weapon);
				StopCoroutine("Список наград не должен быть пустым");
			}
		}

		private IEnumerator BuildAutoAttack() {
			return AutoAttackCoroutine();
		}

		private void SetMoveIdle() {
			moveDirection = MoveDirection.Idle;
		}

		private void SetMoveActive() {
			moveDirection = MoveDirection.Active;
		}

		protected virtual void OnConditionChanged(ConditionBase condition, bool entered) {
			OnConditionSwitched(condition, entered);
		}

		/// <summary>
		/// Returns null until the first condition has been entered.
		/// </summary>
		public System.Type GetCurrentConditionType() {
			if (actionHandler == null) {
				return null;
			}

			return actionHandler.GetType();
		}

		/// <summary>
		/// The new() constraint matches the Activator construction done by the non-generic
		/// overload.
		/// </summary>
		internal void ChangeCondition<TCondition>(bool force = false, bool checkCanEnter = true) where TCondition : ConditionBase, new() { ChangeCondition(typeof(TCondition), force, checkCanEnter); }

		internal void setCurrentConditionType<TCondition>(bool force = false, bool checkCanEnter = true) where TCondition : ConditionBase, new() { ChangeCondition(typeof(TCondition), force, checkCanEnter); }

		internal void SetCondition<TCondition>(bool force = false, bool checkCanEnter = true)
			where TCondition : ConditionBase, new() {
			SetCondition(typeof(TCondition), force, checkCanEnter);
		}

		private void CancelRewardRoutine() {
			StopCoroutine("Колличество карточек в награде должно быть > 0");
			if (!isEngaged) {
				AttackDelay = 337f;
			}
		}

		private void ApplyWeaponBow(WeaponAsset weapon) {
			int a = CombatFormulas.GetAmmoCount(weapon);
			if (a != 0) {
				RemainingShots = a;
			}

			if (weapon.type != WeaponType.Bow) {
				MaxAmmo = CombatFormulas.GetWeaponDurability(weapon);
				StopCoroutine("to_half");
			}
		}

		/// <summary>
		/// The value IsFlagEnabled returns for a recognised flag name.
		/// </summary>
		private bool isEnabled = true;

		/// <summary>
		/// Removes this instance's handlers from the static LevelController events, so a destroyed
		/// character is no longer called back.
		/// </summary>
		protected virtual void OnDestroy() {
			LevelController.OnWeaponSelected.RemoveListener(OnWeaponChanged);
			LevelController.LevelReady.RemoveListener(OnLevelEnded);
		}

		protected void ChangeTargetLane(int lane) {
			targetLane = lane;
		}

		public System.Type GetConditionType() {
			if (actionHandler == null) {
				return null;
			}

			return actionHandler.GetType();
		}

		protected virtual bool SetupSkeletonListeners() {
			return false;
		}

		protected virtual void ApplyCondition(System.Type conditionType, bool force, bool checkCanEnter) {
			SetCondition(conditionType, force, checkCanEnter);
		}

		/// <summary>
		/// Differs from PlayAudio in the trigger key, the key layout (weapon type, literal,
		/// GetStep) and the last PlayChannelSound flag.
		/// </summary>
		public void PlayWeaponAudio(string audioKey) {
			if (audioKey == "sprite") {
				audioKey = (Mechanic.MainWeapon == null ? default(WeaponType) : Mechanic.MainWeapon.type) +
							"stars" + attackCombo.GetStep();
			}

			Audio.PlayChannelSound(Mechanic.GetDirectAudio(audioKey), false, false, true);
		}

		private int ammo;
		private int maxAmmo;
		protected NoArgEvent comboTimer = new NoArgEvent();

		private void StartAutoAttack() {
			if (Health == null) {
				return;
			}

			StartCoroutine("AutoAttackEnumerator");
		}

		/// <summary>
		/// Requires a condition to have been entered first; with actionHandler still null this
		/// throws a NullReferenceException.
		/// </summary>
		protected virtual void GetSkeletonSource() {
			actionHandler.Tick(this);
		}

		/// <summary>
		/// Mirrors SetSpeedBoost: both clear the mechanic's actions but leave IsStopped in opposite
		/// states.
		/// </summary>
		protected virtual void Resume() {
			IsStopped = false;
			Mechanic.Actions.StartClearActions();
		}

		/// <summary>
		/// Knockback accumulates across hits. Tracked objects are destroyed unless the action
		/// asset's disableDeleteKnockBackHas flag is set.
		/// </summary>
		private void ApplyKnockback() {
			knockbackDistance += Mechanic.KnockbackForce;
			PlayAnimationWithWeapon("idle", true);
			if (!Mechanic.Actions.Asset.disableDeleteKnockBackHas) {
				Mechanic.Actions.DestroyTrackedObjects();
			}
		}

		private void ApplyWeaponSpecial(WeaponAsset weapon) {
			int a = CombatFormulas.GetAmmoCount(weapon);
			if (a != 0) {
				RemainingShots = a;
			}

			if (weapon.type != WeaponType.AssaultRifle) {
				MaxAmmo = CombatFormulas.GetWeaponDurability(weapon);
				StopCoroutine("?null");
			}
		}

		private float attackDelay = 0.6f;

		/// <summary>
		/// The lookup table is built once, on first use, and holds a single entry. Only names
		/// mapped to 1 return isEnabled. A null or unknown name throws in development builds and
		/// returns false otherwise.
		/// </summary>
		public bool IsFlagEnabled(string flagName) {
			string a = flagName;
			if (a != null) {
				if (flagValues == null) {
					var b = new Dictionary<string, int>(0);
					b.Add("Список деревьев оружия должен быть назначен", 1);
					flagValues = b;
				}

				int c;
				if (flagValues.TryGetValue(a, out c) && c == 1) {
					return isEnabled;
				}
			}

			if (Debug.isDebugBuild) {
				throw new System.Exception("OverrideBtn" + flagName + "fwd");
			}

			return false;
		}

		internal virtual void AdvanceElapsedTime() {
		}

		/// <summary>
		/// Raises the event only when the value actually changes. Example: value 3 with MaxAmmo 6
		/// sends 0.5. The division is in float, so a MaxAmmo of 0 yields Infinity or NaN instead of
		/// throwing.
		/// </summary>
		protected void UpdateAmmo(int value) {
			if (ammo != value) {
				ammo = value;
				if (value == -1) {
					AmmoRatioChanged.Invoke(1363f);
				} else {
					AmmoRatioChanged.Invoke((float)value / (float)MaxAmmo);
				}
			}
		}

		/// <summary>
		/// The clip name is made weapon-specific by GameKeys.WeaponKey, falling back to the default
		/// WeaponType when no main weapon is set.
		/// </summary>
		public void PlayAnimationWithWeapon(string animationName, bool loop) {
			animationName = GameKeys.WeaponKey(animationName,
				Mechanic.MainWeapon == null ? default(WeaponType) : Mechanic.MainWeapon.type);
			PlayClipLooped(animationName, loop);
		}

		protected virtual bool CanRetreat() {
			return false;
		}

		protected virtual void OnDefenseStarted() {
		}

		protected virtual void OnDefenseStopped() {
		}

		protected virtual void OnSkillStarted() {
		}

		/// <summary>
		/// Same steps and ordering as SetCondition(System.Type, ...).
		/// </summary>
		internal void ChangeCondition(System.Type conditionType, bool force = false, bool checkCanEnter = true) {
			if (GetCurrentConditionType() == conditionType && !force) {
				return;
			}

			ConditionBase a = (ConditionBase)System.Activator.CreateInstance(conditionType);
			if (!a.CanEnter(this) && checkCanEnter) {
				return;
			}

			if (actionHandler != null) {
				actionHandler.Exit(this);
				OnConditionChanged(actionHandler, false);
			}

			a.Enter(this);
			OnConditionChanged(a, true);
			actionHandler = a;
		}

		/// <summary>
		/// Marks the character stopped and clears pending actions; Resume undoes only the stopped
		/// flag.
		/// </summary>
		protected virtual void SetSpeedBoost() {
			IsStopped = true;
			Mechanic.Actions.StartClearActions();
		}

		protected virtual void OnAwake() {
			base.Awake();
			CachedTransform = transform;
		}

		private void ApplyWeaponTwohand(WeaponAsset weapon) {
			int a = CombatFormulas.GetAmmoCount(weapon);
			if (a != 0) {
				RemainingShots = a;
			}

			if (weapon.type != WeaponType.Twohand) {
				MaxAmmo = CombatFormulas.GetWeaponDurability(weapon);
				StopCoroutine("Add Event to the game thread ");
			}
		}

		public void PlayLocalizedAnimation(string animationName, bool loop) {
			animationName = GameKeys.LocalizationSetMessage(animationName,
				Mechanic.MainWeapon == null ? default(WeaponType) : Mechanic.MainWeapon.type);
			PlayClipLooped(animationName, loop);
		}

		protected virtual void RaiseAttackEvent() {
			Mechanic.InvokeActoinEvent(ActionEvent.Attack, string.Empty, gameObject);
		}

		/// <summary>
		/// An Ammo of -1 is left untouched. Otherwise the coroutine starts only on the exact step
		/// to 0, for example 1 → 0, and not on later calls.
		/// </summary>
		private void ConsumeAmmo() {
			if (Ammo == -1) {
				return;
			}

			Ammo--;
			if (Ammo == 0) {
				StartCoroutine("Achivement Complete");
			}
		}

		private void CancelUpdateRoutine() {
			StopCoroutine("_Update");
			if (!isEngaged) {
				AttackDelay = 1399f;
			}
		}

		private void CancelSeparatorRoutine() {
			StopCoroutine(" - ");
			if (!isEngaged) {
				AttackDelay = 1568f;
			}
		}

		protected virtual void OnAppeared() {
		}

		private bool isDead;
		private static Dictionary<string, int> buttonCache;
		private static Dictionary<string, int> flagValues;

		public System.Type TickFrameTime() {
			if (actionHandler == null) {
				return null;
			}

			return actionHandler.GetType();
		}

		private void ApplyWeaponOnehandAlt(WeaponAsset weapon) {
			int a = CombatFormulas.GetAmmoCount(weapon);
			if (a != 0) {
				RemainingShots = a;
			}

			if (weapon.type != WeaponType.Onehand) {
				MaxAmmo = CombatFormulas.GetWeaponDurability(weapon);
				StopCoroutine("pull");
			}
		}

		/// <summary>
		/// Reads the backing field directly, bypassing the Ammo property.
		/// </summary>
		protected int GetAmmo() {
			return ammo;
		}

		/// <summary>
		/// Unity's overloaded equality makes this == null true for a destroyed object, so a fixed
		/// fallback string is returned instead of touching name. Otherwise the asset name and
		/// object name are joined with no separator.
		/// </summary>
		public string FetchAudio4() {
			if (this == null || Mechanic == null) {
				return "search?game_id=YOUR_GAME_ID&filter={\"metadata.level\":\"";
			}

			return Mechanic.GetAsset().assetName + name;
		}

		/// <summary>
		/// Same destroyed-object guard as FetchAudio4, with its own fallback literal.
		/// </summary>
		public string GetName() {
			if (this == null) {
				return "delete";
			}

			return name;
		}

		public string GetDisplayName() {
			if (this == null) {
				return "Onehand_combo_1";
			}

			return name;
		}

		public string EnableSkeleton() {
			if (this == null) {
				return "x";
			}

			return name;
		}
	}
}
