/*
 * Provides the helper calls that scripted level actions are built from. It is a component that
 * relies on an ActionController on the same GameObject, and it picks its data by index from lists
 * on an ActionAsset: shells, effects, units, masks, audios, triggers, contents and floats. Results
 * go through three routes: the controller's LevelEvents for its own mana, health, skin, masks and
 * damage; the LevelController singleton for spawning; and the camera and GUI singletons. Most
 * methods do nothing outside play mode, and several also return early once the component has been
 * destroyed. The block of one-line methods at the end forwards to these helpers under extra names.
 */
namespace Defense.LevelGame
{

    using UnityEngine;
    using System.Collections;
    using Defense.LevelUp;
    using Defense.Core.Assets;
    using Defense.GUI;
    using Telravo;
    using Defense;

    public partial class Action : MonoBehaviour
    {
        /// <summary>
        /// Cache for the controller property; filled on first access.
        /// </summary>
        private ActionController actionController;
        /// <summary>
        /// Looks up the ActionController with GetComponent the first time it is needed and reuses
        /// it afterwards. Unity's overloaded null check also treats a destroyed controller as null,
        /// so a destroyed controller is looked up again. An ActionController must sit on the same
        /// GameObject, or every helper that touches the controller fails.
        /// </summary>
        private ActionController controller
        {
            get
            {
                if (actionController == null)
                    actionController = this.GetComponent<ActionController>();
                return actionController;
            }
        }
        private ActionAsset _actionAsset;
        /// <summary>
        /// Returns the action's own asset when one has been assigned, and otherwise falls back to
        /// the controller's asset. Every index-based helper below reads its lists through this
        /// property.
        /// </summary>
        protected ActionAsset Asset
        {
            get
            {
                if (_actionAsset == null)
                    return controller.Asset;
                return _actionAsset;
            }
            private set { _actionAsset = value; }
        }

        /// <summary>
        /// Hands the wait and the callback to the controller, so the delay runs as the controller's
        /// work rather than this component's. Outside play mode the callback is dropped, not run.
        /// </summary>
        protected void DelayedCallback(float delay, System.Action callback)
        {
            if (Application.isPlaying)
                controller.StartDelayedCallback(delay, callback);
        }

        /// <summary>
        /// Looks up the item at itemIndex in the asset's actoinItems list and finds its progress
        /// record in the LevelUpManager. AddFirst(amount) is applied only when a record exists; an
        /// item with no record is skipped without error.
        /// </summary>
        protected void UpgradeItemLevel(int itemIndex, int amount)
        {
            if (Application.isPlaying)
            {
                ItemAsset item = Asset.actoinItems[itemIndex];
                ItemLevelUp progress = Singleton<LevelUpManager>.Instance2.FindItemProgress(item);
                if (progress != null)
                    progress.AddFirst(amount);
            }
        }

        /// <summary>
        /// Waits until the end of the current frame before registering, so the action type is
        /// handed to the target after this frame's updates and rendering. The coroutine is started
        /// on this component, so it stops early if this object is destroyed or deactivated first.
        /// </summary>
        private IEnumerator RegisterActionAtEndOfFrame(ActionController target, ActionType actionType)
        {
            yield return new WaitForEndOfFrame();
            target.RegisterAction(actionType);
        }

        /// <summary>
        /// Queues the action type at actionIndex from this action's asset on its own controller,
        /// with the end-of-frame delay from RegisterActionAtEndOfFrame.
        /// </summary>
        protected void PlayActionCoroutine(int actionIndex = 0)
        {
            if (Application.isPlaying)
                this.StartCoroutine(RegisterActionAtEndOfFrame(controller, Asset.actions[actionIndex]));
        }

        /// <summary>
        /// Reads both the target and the action list from the controller that
        /// LevelEvents.GetAction() returns, so the index selects from that controller's asset, not
        /// from this one.
        /// </summary>
        protected void PlayActionFromController(int actionIndex = 0)
        {
            if (Application.isPlaying)
                this.StartCoroutine(RegisterActionAtEndOfFrame(controller.LevelEvents.GetAction(), controller.LevelEvents.GetAction().Asset.actions[actionIndex]));
        }

        /// <summary>
        /// Picks the transform that spawns are placed relative to. Right uses the controller's
        /// ActionTransforms entry at pointIndex when the list exists and the index is below its
        /// Count; otherwise it uses this object's transform. For example, with two points and
        /// pointIndex 3, the spawn lands on this object. Left uses the hero, Owner uses the
        /// LevelEvents transform, and any other lane falls back to this object.
        /// </summary>
        private Transform ResolveSpawnPoint(int pointIndex, SpawnLane lane)
        {
            switch (lane)
            {
                case SpawnLane.Right:
                    if (controller.ActionTransforms != null && pointIndex < controller.ActionTransforms.Count)
                        return controller.ActionTransforms[pointIndex];
                    return this.transform;
                case SpawnLane.Left:
                    return Singleton<LevelController>.Instance2.HeroTransform;
                case SpawnLane.Owner:
                    return controller.LevelEvents.GetTransform();
                default:
                    return this.gameObject.transform;
            }
        }

        /// <summary>
        /// Spawns the shell at shellIndex relative to the resolved point. The controller's
        /// TrackObjectForDestroy is passed along, which is the same controller whose
        /// DestroyTrackedObjects ResetController calls.
        /// </summary>
        protected void SpawnShellAt(int shellIndex = 0, int pointIndex = 0, Vector2 offset = default(Vector2), CollisionType collisionType = CollisionType.UnitCollision, bool flip = false, SpawnLane lane = SpawnLane.Right)
        {
            // Unity's overloaded equality makes this true once the component has been destroyed,
            // so a late call, for example from a delayed callback, returns before any asset is
            // read.
            if (this == null)
                return;
            if (Application.isPlaying)
            {
                ShellAsset shell = Asset.shells[shellIndex];
                Transform point = ResolveSpawnPoint(pointIndex, lane);
                Singleton<LevelController>.Instance2.SpawnShell(shell, point, offset, flip, controller.LevelEvents, collisionType, controller.TrackObjectForDestroy);
            }
        }

        /// <summary>
        /// Works like SpawnShellAt but for the effect at effectIndex, with no collision type. The
        /// spawned effect is also registered through TrackObjectForDestroy.
        /// </summary>
        protected void SpawnEffectFromOthers(int effectIndex = 0, int pointIndex = 0, Vector2 offset = default(Vector2), bool flip = false, SpawnLane lane = SpawnLane.Right)
        {
            if (this == null)
                return;
            if (Application.isPlaying)
            {
                FXAsset effect = Asset.effects[effectIndex];
                Transform point = ResolveSpawnPoint(pointIndex, lane);
                Singleton<LevelController>.Instance2.SpawnFx(effect, point, offset, flip, controller.TrackObjectForDestroy);
            }
        }

        /// <summary>
        /// Triggers the empty asset at emptyIndex at this object's position. It uses the asset's
        /// own livetime as the duration and registers it through the same tracking callback as
        /// shells and effects.
        /// </summary>
        protected void SpawnEmptyFromController(int emptyIndex = 0)
        {
            if (Application.isPlaying)
            {
                EmptyAsset empty = Asset.emptys[emptyIndex];
                Singleton<LevelController>.Instance2.TriggerActions(empty, this.transform, controller.LevelEvents, controller.TrackObjectForDestroy, empty.livetime);
            }
        }

        /// <summary>
        /// Spawns the unit at unitIndex on a line, at an x position chosen by origin plus offset.
        /// </summary>
        protected void SpawnUnitInRange(int unitIndex = 0, int line = 3, EnemyType origin = EnemyType.Anchor, float offset = 0)
        {
            if (Application.isPlaying)
            {
                // Keeps the line between 2 and 4: a requested line of 7 becomes 4, and 0 becomes
                // 2.
                line = Mathf.Clamp(line, 2, 4);
                float x = 0f;
                // An origin not listed below leaves x at 0, and offset is not added.
                switch (origin)
                {
                    case EnemyType.Hero:
                        x = Singleton<LevelController>.Instance2.HeroTransform.position.x + offset;
                        break;
                    case EnemyType.Self:
                        x = this.transform.position.x + offset;
                        break;
                    case EnemyType.Anchor:
                        x = Singleton<LevelController>.Instance2.HeroAnchor.position.x + offset;
                        break;
                    case EnemyType.ScreenRight:
                        // The right screen edge in world space is the camera's x plus half the
                        // world screen width. For example, a camera at x 10 with a visible width
                        // of 20 gives 20 + offset.
                        x = Camera.main.transform.position.x + CameraUtils.GetWorldScreenWidth(Camera.main) / 2f + offset;
                        break;
                }
                // Throws instead of spawning when the chosen unit has the same id as the asset
                // running this action.
                if (Asset.units[unitIndex].id == Asset.id)
                    throw new System.Exception("Юнит не может спаунить сам себя, иначе будет зацикливание на кешировании");
                Singleton<LevelController>.Instance2.SpawnUnit(Asset.units[unitIndex], line, x);
            }
        }

        /// <summary>
        /// Plays the audio at audioIndex through PlayDropLifetimeAudio with the flag set to true.
        /// PlayAudioOneShot uses a different call with false.
        /// </summary>
        protected void PlayAudioOnAsset(int audioIndex)
        {
            if (Application.isPlaying)
                AudioUtils.PlayDropLifetimeAudio(Asset.audios[audioIndex], true);
        }

        protected void PlayAudioOneShot(int audioIndex)
        {
            if (Application.isPlaying)
                AudioUtils.PlayOneShotAudio2D(Asset.audios[audioIndex], false);
        }

        /// <summary>
        /// Destroys every object the controller has tracked through TrackObjectForDestroy, such as
        /// shells, effects and empties spawned above. Unlike the spawn helpers, the play-mode check
        /// comes before the destroyed check here and in the methods that follow; the result is the
        /// same either way.
        /// </summary>
        protected void ResetController()
        {
            if (Application.isPlaying)
            {
                if (this == null)
                    return;
                controller.DestroyTrackedObjects();
            }
        }

        protected void ClearNegativeMasks()
        {
            if (Application.isPlaying)
            {
                if (this == null)
                    return;
                controller.LevelEvents.RemoveAllNagativeMasks();
            }
        }

        protected void AddMana(float value)
        {
            if (Application.isPlaying)
            {
                if (this == null)
                    return;
                controller.LevelEvents.IncreaseMana(value);
            }
        }

        protected void Heal(float value)
        {
            if (Application.isPlaying)
            {
                if (this == null)
                    return;
                controller.LevelEvents.Healing(value);
            }
        }

        protected void SetSkin(int skinIndex)
        {
            if (Application.isPlaying)
            {
                if (this == null)
                    return;
                controller.LevelEvents.ChangeSkin(skinIndex);
            }
        }

        /// <summary>
        /// Builds a fresh Normal damage with an empty second argument and the given power and
        /// multiplier, and applies it to this controller's own LevelEvents.
        /// </summary>
        protected void ApplyDamage(float power, float multiplier)
        {
            if (Application.isPlaying)
            {
                if (this == null)
                    return;
                DamageInfo2 damage = new DamageInfo2(DamageKind.Normal, string.Empty);
                damage.Power = power;
                damage.Multiplier = multiplier;
                controller.LevelEvents.SetDamage(damage);
            }
        }

        /// <summary>
        /// Same as ApplyDamage except that the damage kind is Magic. The target is still this
        /// controller's own LevelEvents.
        /// </summary>
        protected void ApplyDamageToPlayer(float power, float multiplier)
        {
            if (Application.isPlaying)
            {
                if (this == null)
                    return;
                DamageInfo2 damage = new DamageInfo2(DamageKind.Magic, string.Empty);
                damage.Power = power;
                damage.Multiplier = multiplier;
                controller.LevelEvents.SetDamage(damage);
            }
        }

        /// <summary>
        /// Hits every active UnitController in the scene whose Skeleton is enabled. Units with a
        /// disabled Skeleton are skipped.
        /// </summary>
        protected void ApplyDamageToUnits(float power, float multiplier)
        {
            if (Application.isPlaying)
            {
                if (this == null)
                    return;
                UnitController[] units = FindObjectsOfType<UnitController>();
                foreach (UnitController unit in units)
                {
                    // The damage is read from LevelEvents again for each unit and then raised by
                    // power and multiplier. For example, a Power of 10 with power 5 is sent as 15.
                    DamageInfo2 damage = controller.LevelEvents.GetDamage();
                    damage.Power += power;
                    damage.Multiplier += multiplier;
                    if (unit.Skeleton.enabled)
                        unit.Mechanic.SetDamage(damage);
                }
            }
        }

        /// <summary>
        /// Adds the mask at maskIndex to every active unit whose Skeleton is enabled. GrantMask
        /// instead adds it only to this controller.
        /// </summary>
        protected void AddMaskToUnits(int maskIndex = 0)
        {
            if (this == null)
                return;
            if (Application.isPlaying)
            {
                MaskAsset mask = Asset.masks[maskIndex];
                UnitController[] units = FindObjectsOfType<UnitController>();
                foreach (UnitController unit in units)
                {
                    if (unit.Skeleton.enabled)
                        unit.Mechanic.AddMask(mask);
                }
            }
        }

        protected void GrantMask(int maskIndex = 0)
        {
            if (this == null)
                return;
            if (Application.isPlaying)
            {
                MaskAsset mask = Asset.masks[maskIndex];
                controller.LevelEvents.AddMask(mask);
            }
        }

        /// <summary>
        /// Drops the diamond reward at this object's position through the LevelController, with the
        /// flag set to true.
        /// </summary>
        protected void ActivateView()
        {
            if (Application.isPlaying)
                Singleton<LevelController>.Instance2.DropDiamondReward(this.transform, true);
        }

        protected void ShowView()
        {
            if (Application.isPlaying)
                Singleton<LevelController>.Instance2.SpawnRuna(this.transform, true);
        }

        /// <summary>
        /// Uses the SpawnRuna overload that takes a color. ShowView calls the one without a color.
        /// </summary>
        protected void ApplyFlag(AssetColor color)
        {
            if (Application.isPlaying)
                Singleton<LevelController>.Instance2.SpawnRuna(this.transform, color, true);
        }

        /// <summary>
        /// Calls ResolveLevel0GUI with false; ShowLevel0Gui below passes true.
        /// </summary>
        protected void HideLevelGui()
        {
            if (Application.isPlaying)
                Singleton<LevelGUIController>.Instance2.ResolveLevel0GUI(false);
        }

        protected void ShowLevel0Gui()
        {
            if (Application.isPlaying)
                Singleton<LevelGUIController>.Instance2.ResolveLevel0GUI(true);
        }

        protected void ShakeCamera(float strength)
        {
            if (Application.isPlaying)
                Singleton<CameraEffectContoller>.Instance2.CreatJoltingEffect(strength);
        }

        /// <summary>
        /// Each default is 1. The default color is Unity's all-zero Color unless a color is passed
        /// in.
        /// </summary>
        protected void CreateLightEffect(float fadeIn = 1, float hold = 1, float fadeOut = 1, float intensity = 1, Color color = default(Color))
        {
            if (Application.isPlaying)
            {
                if (this == null)
                    return;
                Singleton<CameraEffectContoller>.Instance2.CreatLightEffect(fadeIn, hold, fadeOut, intensity, color);
            }
        }

        protected void FireTrigger(int triggerIndex)
        {
            if (Application.isPlaying)
                PlayerStateChecks.FireTrigger(Asset.triggers[triggerIndex]);
        }

        /// <summary>
        /// Reports the trigger's state in play mode. Outside play mode it always returns true, so
        /// checks made in the editor pass.
        /// </summary>
        protected bool CheckTrigger(int triggerIndex)
        {
            if (Application.isPlaying)
                return PlayerStateChecks.CheckTrigger(Asset.triggers[triggerIndex]);
            return true;
        }

        /// <summary>
        /// Starts a macro component of type TMacros, but only when the trigger at triggerIndex
        /// currently passes; the trigger is checked here but not fired.
        /// </summary>
        protected void RunMacro<TMacros>(bool destroyOnLoad, int emptyIndex = 0, int triggerIndex = 0) where TMacros : Defense.Macros.BaseMacros
        {
            if (Application.isPlaying)
            {
                // The GameObject name is built from the type's full name, so each macro type gets
                // one fixed name.
                string macrosName = "Macross " + typeof(TMacros).ToString();
                EmptyAsset empty = Asset.emptys[emptyIndex];
                TriggerAsset trigger = Asset.triggers[triggerIndex];
                if (!PlayerStateChecks.CheckTrigger(trigger))
                    return;
                // GameObject.Find returns the first active object with that name, and Destroy
                // takes effect only at the end of the frame. The old and new macro objects can
                // therefore coexist until then.
                GameObject existing = GameObject.Find(macrosName);
                if (existing != null)
                    Destroy(existing);
                GameObject macrosObject = new GameObject(macrosName);
                // Adds DontDestroyOnLoaded only when destroyOnLoad is false. Otherwise the macro
                // object is left as an ordinary scene object.
                if (!destroyOnLoad)
                    macrosObject.AddComponent<DontDestroyOnLoaded>();
                // The empty and trigger assets are handed over right after the component is added.
                Defense.Macros.BaseMacros macros = macrosObject.AddComponent(typeof(TMacros)) as Defense.Macros.BaseMacros;
                macros.SetAssets(empty, trigger);
            }
        }

        /// <summary>
        /// Looks up the level GUI once and then resets the cooldown for each requested slot in
        /// order. It has no play-mode check.
        /// </summary>
        protected void ResetSkillCooldowns(params SkillSlot[] slots)
        {
            LevelGameGUIController gui = FindObjectOfType<LevelGameGUIController>();
            foreach (SkillSlot slot in slots)
            {
                GUISkillButton button = null;
                switch (slot)
                {
                    case SkillSlot.Primary:
                        button = gui.PrimarySkillButton;
                        break;
                    case SkillSlot.Secondary:
                        button = gui.SecondarySkillButton;
                        break;
                    case SkillSlot.Ultra:
                        button = gui.UltraSkillButton;
                        break;
                }
                button.RestCooldown();
            }
        }

        /// <summary>
        /// Reads a value straight from the asset's floatCollection with no play-mode check, so it
        /// also works in the editor.
        /// </summary>
        protected float GetFloatValue(int valueIndex)
        {
            return Asset.floatCollection[valueIndex];
        }

        /// <summary>
        /// StringEvents is reached through the ActionController type, not through an instance, so
        /// every listener on it receives the name.
        /// </summary>
        protected void SendEvent(string eventName)
        {
            if (Application.isPlaying)
                ActionController.StringEvents.Invoke(eventName);
        }

        /// <summary>
        /// Returns null when the controller has no LevelEvents, or when its asset is not a T,
        /// because of the as cast.
        /// </summary>
        protected T GetScriptableAsset<T>() where T : Telravo.Serialized.Scriptable
        {
            if (controller.LevelEvents != null)
                return controller.LevelEvents.GetAsset() as T;
            return null;
        }

        protected void EquipWeapon(int weaponIndex)
        {
            if (Application.isPlaying)
            {
                WeaponAsset weapon = Asset.weapons[weaponIndex];
                Singleton<LevelController>.Instance2.EquipWeapon(weapon, true);
            }
        }

        /// <summary>
        /// The &amp;&amp; stops early outside play mode, so ShowOnce is not called there and the
        /// content's trigger is not fired. The content is passed to GuiMessenger.Equip, while
        /// ShowContentPanel passes it to GuiMessenger.Sell.
        /// </summary>
        protected void ShowContent(int contentIndex = 0, System.Action callback = null)
        {
            if (Application.isPlaying && ShowOnce(Asset.contents[contentIndex]))
                GuiMessenger.Equip(Asset.contents[contentIndex], callback);
        }

        protected void ShowContentPanel(int contentIndex = 0, System.Action callback = null)
        {
            if (Application.isPlaying && ShowOnce(Asset.contents[contentIndex]))
                GuiMessenger.Sell(Asset.contents[contentIndex], callback);
        }

        // a content is a one-time trigger: an action shows it while it is active, and fires it as it shows
        private static bool ShowOnce(ContentAsset content)
        {
            if (!PlayerStateChecks.CheckTrigger(content))
                return false;
            PlayerStateChecks.FireTrigger(content);
            return true;
        }

        /// <summary>
        /// Passes the Type of TCondition, not an instance, to LevelEvents.ChangeCondition.
        /// </summary>
        protected void ChangeCondition<TCondition>() where TCondition : ConditionBase
        {
            if (Application.isPlaying)
            {
                if (this == null)
                    return;
                controller.LevelEvents.ChangeCondition(typeof(TCondition));
            }
        }

        /// <summary>
        /// From here to the end, each method forwards its arguments unchanged to one of the helpers
        /// above, with the same defaults. Any change in behaviour belongs in the target method.
        /// </summary>
        protected void SpawnShell(int shellIndex = 0, int pointIndex = 0, Vector2 offset = default(Vector2), CollisionType collisionType = CollisionType.UnitCollision, bool flip = false, SpawnLane lane = SpawnLane.Right) { SpawnShellAt(shellIndex, pointIndex, offset, collisionType, flip, lane); }
        protected void SpawnShellAtPoint(int shellIndex = 0, int pointIndex = 0, Vector2 offset = default(Vector2), CollisionType collisionType = CollisionType.UnitCollision, bool flip = false, SpawnLane lane = SpawnLane.Right) { SpawnShellAt(shellIndex, pointIndex, offset, collisionType, flip, lane); }
        protected void SpawnEffect(int effectIndex = 0, int pointIndex = 0, Vector2 offset = default(Vector2), bool flip = false, SpawnLane lane = SpawnLane.Right) { SpawnEffectFromOthers(effectIndex, pointIndex, offset, flip, lane); }
        protected void SpawnEffectAt(int effectIndex = 0, int pointIndex = 0, Vector2 offset = default(Vector2), bool flip = false, SpawnLane lane = SpawnLane.Right) { SpawnEffectFromOthers(effectIndex, pointIndex, offset, flip, lane); }
        protected void SpawnEffectNode(int effectIndex = 0, int pointIndex = 0, Vector2 offset = default(Vector2), bool flip = false, SpawnLane lane = SpawnLane.Right) { SpawnEffectFromOthers(effectIndex, pointIndex, offset, flip, lane); }
        protected void SpawnEffectOnController(int effectIndex = 0, int pointIndex = 0, Vector2 offset = default(Vector2), bool flip = false, SpawnLane lane = SpawnLane.Right) { SpawnEffectFromOthers(effectIndex, pointIndex, offset, flip, lane); }
        protected void SpawnEffectFromController(int effectIndex = 0, int pointIndex = 0, Vector2 offset = default(Vector2), bool flip = false, SpawnLane lane = SpawnLane.Right) { SpawnEffectFromOthers(effectIndex, pointIndex, offset, flip, lane); }
        protected void SpawnEmpty(int emptyIndex = 0) { SpawnEmptyFromController(emptyIndex); }
        protected void SpawnEmptyEffect(int emptyIndex = 0) { SpawnEmptyFromController(emptyIndex); }
        protected void SpawnEmptyFromItem(int emptyIndex = 0) { SpawnEmptyFromController(emptyIndex); }
        protected void SpawnEmptyFromSkill(int emptyIndex = 0) { SpawnEmptyFromController(emptyIndex); }
        protected void DelayedCallbackAlt(float delay, System.Action callback) { DelayedCallback(delay, callback); }
        protected void ResetCore() { ResetController(); }
        protected void AddMaskOnController(int maskIndex = 0) { GrantMask(maskIndex); }
        /// <summary>
        /// Despite the similar name, this forwards to AddMaskToUnits, which masks every active
        /// unit. AddMaskOnController above grants the mask to this controller only.
        /// </summary>
        protected void AddMaskOnItem(int maskIndex = 0) { AddMaskToUnits(maskIndex); }
        protected void PlayAudio(int audioIndex) { PlayAudioOneShot(audioIndex); }
        protected void PlayAudioFromItem(int audioIndex) { PlayAudioOneShot(audioIndex); }
        protected void PlayBgm(int audioIndex) { PlayAudioOnAsset(audioIndex); }
        protected void PlayAudioFromController(int audioIndex) { PlayAudioOnAsset(audioIndex); }
        protected void RestoreMana(float value) { AddMana(value); }
        protected void IncreaseManaNode(float value) { AddMana(value); }
        protected void ReplenishMana(float value) { AddMana(value); }
        protected void AddManaOnController(float value) { AddMana(value); }
        protected void HealController(float value) { Heal(value); }
        protected void ApplyDamageOnController(float power, float multiplier) { ApplyDamage(power, multiplier); }
        /// <summary>
        /// Forwards to ApplyDamageToPlayer, so the damage kind is Magic. ApplyDamageNode below
        /// forwards to ApplyDamageToUnits.
        /// </summary>
        protected void ApplyDamageAlt(float power, float multiplier) { ApplyDamageToPlayer(power, multiplier); }
        protected void ApplyDamageNode(float power, float multiplier) { ApplyDamageToUnits(power, multiplier); }
        protected void ShowContentFromAsset(int contentIndex = 0, System.Action callback = null) { ShowContent(contentIndex, callback); }
        protected void ShowContentPanelAlt(int contentIndex = 0, System.Action callback = null) { ShowContentPanel(contentIndex, callback); }
        protected void StartAction(int actionIndex = 0) { PlayActionCoroutine(actionIndex); }
        protected void PlayAction(int actionIndex = 0) { PlayActionCoroutine(actionIndex); }
        protected void StartActionFromItems(int actionIndex = 0) { PlayActionFromController(actionIndex); }
        protected void StartActionFromUnit(int actionIndex = 0) { PlayActionFromController(actionIndex); }
        /// <summary>
        /// ExitView, ExitViewAlt and DeactivateView all forward to ActivateView, which drops the
        /// diamond reward.
        /// </summary>
        protected void ExitView() { ActivateView(); }
        protected void ExitViewAlt() { ActivateView(); }
        protected void DeactivateView() { ActivateView(); }
        protected void ShowLevelView() { ShowView(); }
        protected void ShakeCameraAlt(float strength) { ShakeCamera(strength); }
        protected void ShakeCameraDirect(float strength) { ShakeCamera(strength); }
        protected float GetFloat(int valueIndex) { return GetFloatValue(valueIndex); }
        protected float GetFloatCollection(int valueIndex) { return GetFloatValue(valueIndex); }
        protected float GetFloatFallback(int valueIndex) { return GetFloatValue(valueIndex); }
        protected float GetFloatFromAsset(int valueIndex) { return GetFloatValue(valueIndex); }
        protected float GetFloatFromStatic(int valueIndex) { return GetFloatValue(valueIndex); }
        protected void SetSkinOnPlayer(int skinIndex) { SetSkin(skinIndex); }
        protected void SetSkinOnController(int skinIndex) { SetSkin(skinIndex); }
        protected void SetSkinOnLevel(int skinIndex) { SetSkin(skinIndex); }
        protected void SwapSkin(int skinIndex) { SetSkin(skinIndex); }
        protected void SwapSkinOnController(int skinIndex) { SetSkin(skinIndex); }
        protected void ApplySkin(int skinIndex) { SetSkin(skinIndex); }
    }
}
