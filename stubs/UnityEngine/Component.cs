// Stand-in for Unity's UnityEngine.Component, Behaviour and MonoBehaviour (engine not available here):
// Awake, OnEnable/OnDisable, Start, the frame messages, OnDestroy, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        private GameObject owner;

        internal void AttachTo(GameObject go) { owner = go; }

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner?.transform; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public override string name { get { return owner != null ? owner.name : base.name; } set { if (owner != null) owner.name = value; else base.name = value; } }

        public bool CompareTag(string value) { return owner.CompareTag(value); }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public Component GetComponent(string type) { return owner.GetComponent(type); }
        public bool TryGetComponent<T>(out T component) { return owner.TryGetComponent(out component); }
        public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { owner.GetComponents(results); }
        public Component[] GetComponents(Type type) { return owner.GetComponents(type); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return owner.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type type) { return owner.GetComponentInChildren(type); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { owner.GetComponentsInChildren(includeInactive, results); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return owner.GetComponentsInChildren(type, includeInactive); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
        public T[] GetComponentsInParent<T>() { return owner.GetComponentsInParent<T>(); }
        public T[] GetComponentsInParent<T>(bool includeInactive) { return owner.GetComponentsInParent<T>(includeInactive); }
        public void SendMessage(string methodName) { owner.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { owner.SendMessage(methodName, value, options); }
        public void BroadcastMessage(string methodName) { owner.BroadcastMessage(methodName); }

        internal virtual Component CloneComponent()
        {
            var copy = (Component)ShallowCopy();
            copy.owner = null;
            return copy;
        }

        internal override void DestroyNow()
        {
            if (destroyed)
                return;
            destroyed = true;
            owner?.RemoveComponent(this);
        }
    }

    public class Behaviour : Component
    {
        private bool enabledState = true;

        public bool enabled
        {
            get { return enabledState; }
            set
            {
                if (enabledState == value)
                    return;
                enabledState = value;
                (this as MonoBehaviour)?.RefreshState();
            }
        }

        public bool isActiveAndEnabled { get { return enabledState && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal bool enableCalled;

        public bool useGUILayout { get; set; }

        public static void print(object message) { Debug.Log(message); }

        internal void RefreshState()
        {
            if (destroyed)
                return;
            bool active = gameObject != null && gameObject.activeInHierarchy;
            if (active && !awoken)
            {
                awoken = true;
                EngineLoop.Register(this);
                EngineLoop.Call(this, "Awake");
                if (destroyed)
                    return;
            }
            bool running = enabled && gameObject.activeInHierarchy;
            if (running && !enableCalled)
            {
                enableCalled = true;
                EngineLoop.Call(this, "OnEnable");
            }
            else if (!running && enableCalled)
            {
                enableCalled = false;
                EngineLoop.Call(this, "OnDisable");
            }
            if (!gameObject.activeInHierarchy)
                EngineLoop.StopCoroutines(this, null);
        }

        internal override Component CloneComponent()
        {
            var copy = (MonoBehaviour)base.CloneComponent();
            copy.awoken = copy.started = copy.enableCalled = false;
            return copy;
        }

        internal override void DestroyNow()
        {
            if (destroyed)
                return;
            if (enableCalled)
            {
                enableCalled = false;
                EngineLoop.Call(this, "OnDisable");
            }
            if (awoken)
                EngineLoop.Call(this, "OnDestroy");
            EngineLoop.StopCoroutines(this, null);
            EngineLoop.Unregister(this);
            base.DestroyNow();
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
                throw new NullReferenceException("routine is null");
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return EngineLoop.Start(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var routine = (IEnumerator)EngineLoop.Call(this, methodName, value, true);
            if (routine == null || !gameObject.activeInHierarchy)
                return null;
            return EngineLoop.Start(this, routine, methodName);
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

        public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutines(this, c => c.Routine == routine); }

        public void StopCoroutine(Coroutine routine) { EngineLoop.StopCoroutines(this, c => c == routine); }

        public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, c => c.MethodName == methodName); }

        public void StopAllCoroutines() { EngineLoop.StopCoroutines(this, c => c.MethodName != EngineLoop.InvokeTag); }

        /// <summary>
        /// Invoke and InvokeRepeating both start their routine at once. So a time of zero or less
        /// calls the method inside this call, rather than later in the frame as Unity does. A name
        /// with no matching method is skipped silently, where Unity logs an error.
        /// </summary>
        public void Invoke(string methodName, float time) { EngineLoop.Start(this, InvokeRoutine(methodName, time, -1f), EngineLoop.InvokeTag, methodName); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.Start(this, InvokeRoutine(methodName, time, repeatRate), EngineLoop.InvokeTag, methodName);
        }

        private IEnumerator InvokeRoutine(string methodName, float time, float repeatRate)
        {
            if (time > 0f)
                yield return new WaitForSeconds(time);
            do
            {
                EngineLoop.Call(this, methodName);
                if (repeatRate >= 0f)
                    yield return repeatRate > 0f ? new WaitForSeconds(repeatRate) : null;
            }
            while (repeatRate >= 0f);
        }

        public void CancelInvoke() { EngineLoop.StopCoroutines(this, c => c.MethodName == EngineLoop.InvokeTag); }

        public void CancelInvoke(string methodName) { EngineLoop.StopCoroutines(this, c => c.MethodName == EngineLoop.InvokeTag && c.InvokedName == methodName); }

        public bool IsInvoking() { return EngineLoop.HasCoroutine(this, c => c.MethodName == EngineLoop.InvokeTag); }

        public bool IsInvoking(string methodName) { return EngineLoop.HasCoroutine(this, c => c.MethodName == EngineLoop.InvokeTag && c.InvokedName == methodName); }
    }
}
