/*
 * A base component for macros: it holds an asset pair, runs callbacks later on its own coroutines,
 * and forwards active-scene changes to an overridable hook. Awake subscribes to
 * SceneManager.activeSceneChanged, OnDestroy unsubscribes, and Start calls OnStarted. A callback
 * can be delayed by WaitForSeconds, by a RealtimeWait, or until no level-up events or tokens are
 * pending. Because these are coroutines, Unity stops them when the object is destroyed, so a
 * queued callback may never run. DisposeMacro fires any pending trigger and then destroys the
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Defense.Core.Assets;
using Defense.LevelGame;
using Telravo;
using Telravo.LevelUp;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Action = System.Action;

namespace Defense.Macros
{
    public class BaseMacros : MonoBehaviour, ICoreTimeEvent
    {
        /// <summary>
        /// DisposeMacro reads assetName from this, so one of the asset setters must run before
        /// disposal.
        /// </summary>
        protected EmptyAsset Asset;
        /// <summary>
        /// Returns the same object as Asset, not a separate catalog.
        /// </summary>
        protected EmptyAsset AmuletCatalog { get { return Asset; } }
        /// <summary>
        /// Read only by DisposeMacro, to decide whether a trigger must fire.
        /// </summary>
        private TriggerAsset _triggerAsset;

        protected virtual void OnPrepare()
        {
        }

        protected void DelayedInvoke(float delay, Action callback)
        {
            // A delay of exactly 0 waits one frame; any other value waits on a RealtimeWait.
            StartCoroutine(WaitForRealtimeCoroutine(callback, delay));
        }

        protected void DelayedInvokeQueued(float delay, Action callback)
        {
            StartCoroutine(WaitForRealtimeCoroutine(callback, delay));
        }

        protected virtual void OnSceneEntered(Scene currentScene)
        {
        }

        /// <summary>
        /// InitializeAssets, SetAssets, BindAssets, AssignAssets and ReplaceAssets all overwrite
        /// both fields the same way, so the last call wins.
        /// </summary>
        public void InitializeAssets(EmptyAsset assets, TriggerAsset triggerAsset)
        {
            this.Asset = assets;
            this._triggerAsset = triggerAsset;
        }

        public void SetAssets(EmptyAsset assets, TriggerAsset triggerAsse)
        {
            Asset = assets;
            _triggerAsset = triggerAsse;
        }

        private void OnDestroy()
        {
            // Removes the handler added in Awake, so the static event does not call into a
            // destroyed component.
            SceneManager.activeSceneChanged-=HandleActiveSceneChanged;
        }

        public void BindAssets(EmptyAsset assets, TriggerAsset triggerAsset)
        {
            this.Asset = assets;
            this._triggerAsset = triggerAsset;
        }

        protected virtual void OnActiveSceneChanged(Scene scene)
        {
        }

        protected void DelayedCoroutineInvoke(float delay, System.Action callback)
        {
            // Uses WaitForSeconds, which counts scaled game time; for example, a delay of 0.5
            // waits half a second of game time.
            StartCoroutine(WaitForSecondsCoroutine(callback, delay));
        }

        protected void DelayedCoroutineInvokeAlt(float delay, System.Action callback)
        {
            StartCoroutine(WaitForSecondsCoroutine(callback, delay));
        }

        private IEnumerator WaitUntilIdleAlt(Action action)
        {
            // Checked once per frame; if both flags are already false, the action runs at once,
            // inside the StartCoroutine call.
            while (Singleton<LevelUpEventManager>.Instance2.HasQueuedEvents || Singleton<TokenManager>.Instance2.HasPendingTokens)
                yield return null;
            action();
        }

        private void Start()
        {
            OnStarted();
        }

        protected void DeferInvoke(System.Action callback)
        {
            StartCoroutine(WaitUntilIdle(callback));
        }

        protected void DisposeMacro()
        {
            // A trigger that is still pending is fired immediately, before the object goes away.
            if (TriggerChecker.IsTriggerPending(_triggerAsset))
                TriggerChecker.FireTriggerNow(_triggerAsset);

            UnityEngine.Debug.Log("Dispose Marcos: " + Asset.assetName);
            // Destroy takes effect at the end of the frame, and coroutines started by this
            // component stop with it.
            Destroy(gameObject);
        }

        protected void DeferInvokeAlt(System.Action callback)
        {
            StartCoroutine(WaitUntilIdle(callback));
        }

        protected void NextFrameInvokeAlt(System.Action callback)
        {
            StartCoroutine(WaitUntilIdleAlt(callback));
        }

        protected void DelayedCoroutineInvokeThird(float delay, Action callback)
        {
            StartCoroutine(WaitForSecondsCoroutine(callback, delay));
        }

        private void Awake()
        {
            // Subscribed in Awake rather than Start, so scene changes are seen before OnStarted
            // runs.
            SceneManager.activeSceneChanged+=HandleActiveSceneChanged;
        }

        protected virtual void OnSceneExited(Scene scene)
        {
        }

        private IEnumerator WaitForSecondsCoroutine(Action callback, float delay)
        {
            // Only an exact 0 takes the one-frame path; every other value goes to WaitForSeconds.
            if (delay == 0f)
                yield return null;
            else
                yield return new WaitForSeconds(delay);
            callback();
        }

        protected void DelayedInvokeFourth(float delay, Action callback)
        {
            StartCoroutine(WaitForRealtimeCoroutine(callback, delay));
        }

        private IEnumerator WaitForRealtimeCoroutine(Action callback, float delay)
        {
            if (delay == 0f)
                yield return null;
            else
                yield return new RealtimeWait(delay);
            callback();
        }

        protected void DelayedInvokeFifth(float delay, Action callback)
        {
            StartCoroutine(WaitForSecondsCoroutine(callback, delay));
        }

        protected virtual void OnStarted()
        {
        }

        public void AssignAssets(EmptyAsset assets, TriggerAsset triggerAsset)
        {
            this.Asset = assets;
            this._triggerAsset = triggerAsset;
        }

        private IEnumerator WaitUntilIdle(Action callback)
        {
            // Works the same way as WaitUntilIdleAlt: it polls every frame until both managers
            // report nothing pending.
            while (Singleton<LevelUpEventManager>.Instance2.HasQueuedEvents || Singleton<TokenManager>.Instance2.HasPendingTokens)
                yield return null;
            callback();
        }

        private void HandleActiveSceneChanged(UnityEngine.SceneManagement.Scene oldScene, UnityEngine.SceneManagement.Scene newScene)
        {
            // Only the new scene is passed to subclasses; oldScene is dropped.
            OnActiveSceneChanged(newScene);
        }

        public void ReplaceAssets(EmptyAsset assets, TriggerAsset triggerAsset)
        {
            this.Asset = assets;
            this._triggerAsset = triggerAsset;
        }
    }
}
