// Stand-in for Unity's UnityEngine.GameObject (engine not available here): components, activity,
// tags, Find, and the scene each object belongs to.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> All = new List<GameObject>();
        internal readonly List<Component> ComponentList = new List<Component>();
        private bool activeSelfState = true;
        internal int SceneHandle;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type t in components)
                AddComponent(t);
        }

        internal GameObject(string name, bool withTransform)
        {
            this.name = name;
            tag = "Untagged";
            SceneHandle = SceneManager.ActiveHandle;
            All.Add(this);
            if (withTransform)
                AttachComponent(new Transform());
        }

        public Transform transform { get; private set; }
        public string tag { get; set; }
        /// <summary>
        /// Any number is stored as the layer, where Unity accepts only 0 to 31 and logs an error
        /// for others.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }
        public GameObject gameObject { get { return this; } }
        public Scene scene { get { return SceneManager.SceneOf(SceneHandle); } }
        public bool activeSelf { get { return activeSelfState; } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed)
                    return false;
                for (Transform t = transform; t != null; t = t.parent)
                    if (!t.gameObject.activeSelfState || t.gameObject.IsAsset)
                        return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfState == value)
                return;
            activeSelfState = value;
            RefreshHierarchy();
        }

        internal void RefreshHierarchy()
        {
            foreach (Component c in ComponentList.ToArray())
                if (c is MonoBehaviour mb)
                    mb.RefreshState();
            foreach (Transform child in transform.Children.ToArray())
                child.gameObject.RefreshHierarchy();
        }

        /// <summary>A prefab loaded from Resources: it is in no scene, never wakes, and only its clones play.</summary>
        internal bool IsAsset;

        internal void MarkAsset()
        {
            IsAsset = true;
            All.Remove(this);
        }

        internal void MarkPersistent()
        {
            SceneHandle = SceneManager.DontDestroyHandle;
            foreach (Transform child in transform.Children)
                child.gameObject.MarkPersistent();
        }

        /// <summary>
        /// This is a plain string comparison, so a tag that is not defined just gives false here,
        /// unlike Unity, which logs an error for it.
        /// </summary>
        public bool CompareTag(string value) { return tag == value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform) || componentType == typeof(RectTransform))
            {
                if (componentType == typeof(RectTransform) && !(transform is RectTransform))
                    ReplaceTransform(new RectTransform());
                return transform;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (t != null && GetComponent(t) == null)
                        AddComponent(t);
            var component = (Component)Activator.CreateInstance(componentType, true);
            if (component is MonoBehaviour)
                JsonUtility.FillDefaults(component);
            AttachComponent(component);
            if (component is MonoBehaviour mb)
                mb.RefreshState();
            return component;
        }

        internal void AttachComponent(Component component)
        {
            component.AttachTo(this);
            if (component is Transform t)
                transform = t;
            ComponentList.Add(component);
        }

        private void ReplaceTransform(RectTransform rect)
        {
            Transform old = transform;
            rect.CopyFrom(old);
            ComponentList[ComponentList.IndexOf(old)] = rect;
            rect.AttachTo(this);
            transform = rect;
            old.destroyed = true;
        }

        internal void RemoveComponent(Component c) { ComponentList.Remove(c); }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in ComponentList)
                if (!c.destroyed && type.IsInstanceOfType(c))
                    return c;
            return null;
        }

        public Component GetComponent(string type)
        {
            return ComponentList.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
        }

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }

        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }

        public Component[] GetComponents(Type type)
        {
            return ComponentList.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }

        public Component GetComponentInChildren(Type type) { return GetComponentsInChildren(type, false).FirstOrDefault(); }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var result = new List<Component>();
            CollectInChildren(type, includeInactive, result);
            return result.ToArray();
        }

        private void CollectInChildren(Type type, bool includeInactive, List<Component> result)
        {
            if (!includeInactive && !activeInHierarchy)
                return;
            result.AddRange(GetComponents(type));
            foreach (Transform child in transform.Children)
                child.gameObject.CollectInChildren(type, includeInactive, result);
        }

        public T GetComponentInParent<T>() { return GetComponentsInParent<T>().FirstOrDefault(); }

        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }

        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            var result = new List<T>();
            for (Transform t = transform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy)
                    result.AddRange(t.gameObject.GetComponents<T>());
            return result.ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        /// <summary>
        /// The options argument is ignored, so with RequireReceiver and no component that has the
        /// method nothing is logged, unlike Unity, which reports the missing receiver as an error.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (Component c in ComponentList.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed)
                    EngineLoop.Call(mb, methodName, value);
        }

        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            SendMessage(methodName, parameter, options);
            foreach (Transform child in transform.Children.ToArray())
                child.gameObject.BroadcastMessage(methodName, parameter, options);
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.Trim('/').Split('/');
                GameObject root = All.FirstOrDefault(g => !g.destroyed && g.activeInHierarchy && g.transform.parent == null && g.name == parts[0]);
                Transform found = root?.transform.Find(string.Join("/", parts.Skip(1)));
                return parts.Length == 1 ? root : (found != null && found.gameObject.activeInHierarchy ? found.gameObject : null);
            }
            return All.FirstOrDefault(g => !g.destroyed && g.activeInHierarchy && g.name == name);
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return All.Where(g => !g.destroyed && g.activeInHierarchy && g.tag == tag).ToArray();
        }

        /// <summary>
        /// The primitive here is an empty object named after the type, with only a transform, where
        /// Unity adds a mesh filter, a renderer and a collider.
        /// </summary>
        public static GameObject CreatePrimitive(PrimitiveType type) { return new GameObject(type.ToString()); }

        internal override void DestroyNow()
        {
            if (destroyed)
                return;
            foreach (Transform child in transform.Children.ToArray())
                child.gameObject.DestroyNow();
            foreach (Component c in ComponentList.ToArray())
                if (!(c is Transform))
                    c.DestroyNow();
            destroyed = true;
            transform.destroyed = true;
            transform.SetParent(null);
            All.Remove(this);
        }

        internal GameObject CloneHierarchy(Dictionary<object, object> map)
        {
            var clones = new List<Component>();
            GameObject root = CloneInto(map, clones);
            foreach (Component copy in clones)
                EngineLoop.RemapFields(copy, map);
            return root;
        }

        private GameObject CloneInto(Dictionary<object, object> map, List<Component> clones)
        {
            var copy = new GameObject(name, false) { tag = tag, layer = layer };
            copy.activeSelfState = false;
            copy.wantActive = activeSelfState;
            map[this] = copy;
            foreach (Component c in ComponentList)
            {
                if (c.destroyed)
                    continue;
                Component cc = c.CloneComponent();
                map[c] = cc;
                copy.AttachComponent(cc);
                clones.Add(cc);
            }
            foreach (Transform child in transform.Children)
            {
                GameObject childCopy = child.gameObject.CloneInto(map, clones);
                childCopy.transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        private bool wantActive;

        internal void ActivateAfterClone()
        {
            foreach (Transform child in transform.Children.ToArray())
                child.gameObject.ActivateAfterClone();
            activeSelfState = wantActive;
            if (transform.parent == null || transform.parent.gameObject.activeInHierarchy)
                RefreshHierarchy();
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }
}
