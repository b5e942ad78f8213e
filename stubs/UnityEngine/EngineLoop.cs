// Stand-in for Unity's player loop (engine not available here): the host calls Frame() once a frame;
// it runs Start (once the object is active and enabled), Update, coroutines, LateUpdate, end-of-frame work, destroys and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal const string InvokeTag = "\u0001Invoke";
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<(Object target, float time)> destroys = new List<(Object, float)>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Seconds of game time each frame advances.</summary>
        public static float FrameStep = 1f / 30f;

        /// <summary>Set by Application.Quit: the host stops running frames.</summary>
        public static bool QuitRequested { get; internal set; }

        internal static void Register(MonoBehaviour mb) { behaviours.Add(mb); }

        internal static void Unregister(MonoBehaviour mb) { behaviours.Remove(mb); }

        /// <summary>Runs one frame of the game.</summary>
        public static void Frame()
        {
            Time.Advance(FrameStep);
            foreach (MonoBehaviour mb in Running())
                if (!mb.started && !mb.destroyed && mb.isActiveAndEnabled)
                {
                    mb.started = true;
                    if (Call(mb, "Start") is IEnumerator routine && mb.isActiveAndEnabled)
                        Start(mb, routine, null);
                    // each object, as it starts, learns that the game runs in front
                    Call(mb, "OnApplicationFocus", true);
                    Call(mb, "OnApplicationPause", false);
                }
            Physics2D.Simulate();
            Physics2D.SendMouseDown();
            foreach (MonoBehaviour mb in Running())
                if (mb.started)
                    Call(mb, "FixedUpdate");
            foreach (MonoBehaviour mb in Running())
                if (mb.started)
                    Call(mb, "Update");
            StepCoroutines(false);
            foreach (MonoBehaviour mb in Running())
                if (mb.started)
                    Call(mb, "LateUpdate");
            Visibility.Update();
            StepCoroutines(true);
            EndOfFrame();
        }

        /// <summary>Destroys what is due, loads a scene that was asked for and saves changed prefs.</summary>
        public static void EndOfFrame()
        {
            // the newest first: a scene's objects go before the managers they ask on their way out (the console's restart)
            for (int i = destroys.Count - 1; i >= 0; i = Math.Min(i - 1, destroys.Count - 1))
                if (destroys[i].time <= Time.time)
                {
                    Object target = destroys[i].target;
                    destroys.RemoveAt(i);
                    target.DestroyNow();
                }
            SceneManager.ProcessPending();
            PlayerPrefs.SaveIfChanged();
        }

        private static MonoBehaviour[] Running()
        {
            return behaviours.Where(mb => !mb.destroyed && mb.isActiveAndEnabled).ToArray();
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj is ScriptableObject || (obj is Component c && c.gameObject == null))
            {
                obj.DestroyNow();
                return;
            }
            destroys.Add((obj, Time.time + delay));
        }

        internal static MethodInfo Method(Type type, string name)
        {
            lock (methods)
            {
                if (methods.TryGetValue((type, name), out MethodInfo found))
                    return found;
                for (Type t = type; t != null && found == null; t = t.BaseType)
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
                        .OrderBy(m => m.GetParameters().Length).FirstOrDefault();
                methods[(type, name)] = found;
                return found;
            }
        }

        /// <summary>Sends a Unity message (Awake, Update, a name given to Invoke…) to an object, as Unity does: a missing method is no error, an exception is logged.</summary>
        public static object Call(object target, string name, object arg = null, bool required = false)
        {
            MethodInfo m = Method(target.GetType(), name);
            if (m == null)
            {
                if (required)
                    Debug.LogError("Coroutine '" + name + "' couldn't be started!");
                return null;
            }
            try
            {
                return m.Invoke(m.IsStatic ? null : target, m.GetParameters().Length == 0 ? null : new[] { arg ?? DefaultOf(m.GetParameters()[0].ParameterType) });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        private static object DefaultOf(Type t) { return t.IsValueType ? Activator.CreateInstance(t) : null; }

        internal static void Broadcast(string message, object arg)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.destroyed)
                    Call(mb, message, arg);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName, string invokedName = null)
        {
            var c = new Coroutine { Owner = owner, Routine = routine, MethodName = methodName, InvokedName = invokedName };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> match)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.Owner == (object)owner && (match == null || match(c)))
                    Finish(c);
        }

        internal static bool HasCoroutine(MonoBehaviour owner, Func<Coroutine, bool> match)
        {
            return coroutines.Any(c => c.Owner == (object)owner && !c.Done && match(c));
        }

        private static void Finish(Coroutine c)
        {
            c.Done = true;
            coroutines.Remove(c);
            if (c.Waiting is Coroutine child && child.MethodName == "\u0002nested")
                Finish(child);
        }

        private static void StepCoroutines(bool endOfFrame)
        {
            // as Unity's delayed calls: in the order of the time each is due (a wait's end, else the time it yielded)
            foreach (Coroutine c in coroutines.OrderBy(x => x.ResumeTime).ToArray())
            {
                if (c.Done || c.SteppedFrame == Time.frameCount || (c.Waiting is WaitForEndOfFrame) != endOfFrame)
                    continue;
                if (c.Owner.destroyed)
                {
                    Finish(c);
                    continue;
                }
                if (Ready(c))
                    Step(c);
            }
        }

        private static bool Ready(Coroutine c)
        {
            switch (c.Waiting)
            {
                case null:
                case WaitForEndOfFrame _:
                    return true;
                case WaitForSeconds _:
                    return Time.time >= c.ResumeTime;
                case Coroutine other:
                    return other.Done;
                case AsyncOperation op:
                    return op.isDone;
                case IEnumerator custom:
                    return !custom.MoveNext();
                default:
                    return true;
            }
        }

        private static void Step(Coroutine c)
        {
            c.SteppedFrame = Time.frameCount;
            c.Waiting = null;
            c.ResumeTime = Time.time;
            bool more;
            try
            {
                more = c.Routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more || c.Done)
            {
                Finish(c);
                return;
            }
            object current = c.Routine.Current;
            switch (current)
            {
                case WaitForSeconds w:
                    c.Waiting = w;
                    c.ResumeTime = Time.time + w.Seconds;
                    break;
                case CustomYieldInstruction custom:
                    c.Waiting = custom;
                    break;
                case IEnumerator nested:
                    Coroutine child = Start(c.Owner, nested, "\u0002nested");
                    c.Waiting = child;
                    if (child.Done)
                        Step(c);
                    break;
                case Coroutine other:
                    c.Waiting = other;
                    if (other.Done)
                        Step(c);
                    break;
                default:
                    c.Waiting = current;
                    break;
            }
        }

        /// <summary>After a clone, points fields that named an object of the original hierarchy at its copy, copies lists and arrays,
        /// and gives each event its own (a clone has none of the listeners added in code, as in Unity, but the calls its file wired).</summary>
        internal static void RemapFields(Component copy, Dictionary<object, object> map)
        {
            for (Type t = copy.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(copy);
                    if (value == null || f.IsInitOnly)
                        continue;
                    if (value is Object && map.TryGetValue(value, out object mapped))
                        f.SetValue(copy, mapped);
                    else if (value is Events.UnityEventBase original)
                    {
                        var fresh = (Events.UnityEventBase)Activator.CreateInstance(value.GetType());
                        fresh.CopyPersistentCalls(original, target => map.TryGetValue(target, out object m) ? (Object)m : target);
                        f.SetValue(copy, fresh);
                    }
                    else if (value is Array array && !(value is string))
                    {
                        var clone = (Array)array.Clone();
                        for (int i = 0; i < clone.Length; i++)
                            if (clone.GetValue(i) is object e && map.TryGetValue(e, out object m))
                                clone.SetValue(m, i);
                        f.SetValue(copy, clone);
                    }
                    else if (value is IList list && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var clone = (IList)Activator.CreateInstance(f.FieldType);
                        foreach (object e in list)
                            clone.Add(e != null && map.TryGetValue(e, out object m) ? m : e);
                        f.SetValue(copy, clone);
                    }
                }
        }

        /// <summary>Serialized fields of engine types that a scene or prefab filled in the editor get blank
        /// placeholder objects (a child object with that component), as the art and layout are missing.</summary>
        public static void FillBlankReferences(MonoBehaviour behaviour)
        {
            for (Type t = behaviour.GetType(); t != null && t.Assembly != typeof(MonoBehaviour).Assembly; t = t.BaseType)
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type type = field.FieldType;
                    bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField));
                    if (!serialized || field.IsInitOnly || field.IsNotSerialized || field.GetValue(behaviour) is Object o && o != null
                        || type.Assembly != typeof(GameObject).Assembly || type.IsAbstract)
                        continue;
                    if (type == typeof(GameObject))
                        field.SetValue(behaviour, Child(behaviour, field.Name));
                    else if (typeof(Component).IsAssignableFrom(type))
                        field.SetValue(behaviour, Child(behaviour, field.Name).AddComponent(type));
                }
        }

        private static GameObject Child(Component parent, string name)
        {
            var child = new GameObject(name);
            if (parent.gameObject.IsAsset)
                child.MarkAsset();
            child.transform.SetParent(parent.transform, false);
            return child;
        }

        /// <summary>Ends the running game as the program's end does: every object is destroyed, the prefs are saved,
        /// and coroutines and time start again (used between tests and to start the game over).</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.All.ToArray())
                if (go.transform.parent == null)
                    go.DestroyNow();
            PlayerPrefs.Save();
            coroutines.Clear();
            destroys.Clear();
            behaviours.Clear();
            QuitRequested = false;
            Time.Reset();
            SceneManager.Reset();
        }

        internal static void Quit()
        {
            if (QuitRequested)
                return;
            QuitRequested = true;
            // the game leaves the front, then quits
            Broadcast("OnApplicationFocus", false);
            Broadcast("OnApplicationPause", true);
            Broadcast("OnApplicationQuit", null);
            Application.RaiseQuitting();
            PlayerPrefs.Save();
        }
    }
}
