// The host's part of Unity: it builds each scene from the table when the scene loads, runs the frames,
// and passes the player's input lines on (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Telravo;
using Telravo.RuntimeConsole;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Defense.Host
{
    public static class Game
    {
        private static bool hooked;

        /// <summary>Starts the game at build index 0, as Unity does, and lets it run its first second (the loading).</summary>
        public static void Boot()
        {
            SceneManager.BuildScenes = Scenes.BuildOrder;
            Scenes.SetLayerCollisions();
            if (!hooked)
            {
                hooked = true;
                SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
            }
            SceneManager.LoadScene(0);
            EngineLoop.EndOfFrame();
            Frames((int)(1f / EngineLoop.FrameStep));
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count && !EngineLoop.QuitRequested; i++)
                EngineLoop.Frame();
        }

        /// <summary>One line of the player's input: click, frames, wait, or a line for the game's console.</summary>
        public static void Input(string line)
        {
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return;
            try
            {
                switch (words[0])
                {
                    case "frames":
                        Frames(int.Parse(words[1], CultureInfo.InvariantCulture));
                        return;
                    case "wait":
                        Frames((int)Math.Ceiling(float.Parse(words[1], CultureInfo.InvariantCulture) / EngineLoop.FrameStep));
                        return;
                    case "touch":
                        Touch(Point(words, 1), Point(words, 1), words.Length > 3 ? words[3] : null);
                        return;
                    case "drag":
                        Touch(Point(words, 1), Point(words, 3), words.Length > 5 ? words[5] : "0.5");
                        return;
                    case "click":
                        Click(words[1], words.Length > 2 ? string.Join(" ", words.Skip(2)) : null);
                        break;
                    default:
                        Singleton<ConsoleController>.Instance2.Execute(line);
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e is TargetInvocationException t ? t.InnerException : e).Message);
            }
            Frames(1);
        }

        private static Vector2 Point(string[] words, int index)
        {
            return new Vector2(float.Parse(words[index], CultureInfo.InvariantCulture), float.Parse(words[index + 1], CultureInfo.InvariantCulture));
        }

        /// <summary>A finger put down on the screen at one point, moved to the other over the seconds (held there when they are the
        /// same; a frame when no seconds are given), then lifted.</summary>
        private static void Touch(Vector2 from, Vector2 to, string seconds)
        {
            int frames = seconds == null ? 1 : Math.Max(1, (int)Math.Ceiling(float.Parse(seconds, CultureInfo.InvariantCulture) / EngineLoop.FrameStep));
            UnityEngine.Input.SetTouch(from, TouchPhase.Began);
            Frames(1);
            for (int i = 1; i <= frames; i++)
            {
                UnityEngine.Input.SetTouch(Vector2.Lerp(from, to, (float)i / frames), from == to ? TouchPhase.Stationary : TouchPhase.Moved);
                Frames(1);
            }
            UnityEngine.Input.SetTouch(to, TouchPhase.Ended);
            Frames(1);
            UnityEngine.Input.ClearTouch();
        }

        private static void Build(string sceneName)
        {
            if (!Scenes.Table.TryGetValue(sceneName, out SceneObject[] objects))
                return;
            foreach (SceneObject entry in objects)
            {
                var go = new GameObject(entry.Name);
                go.SetActive(false);
                foreach (Type type in entry.Components)
                    go.AddComponent(type);
                foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
                    EngineLoop.FillBlankReferences(behaviour);
                entry.Setup?.Invoke(go);
                go.SetActive(true);
            }
        }

        /// <summary>A tap on a live object of the type (Type@name picks the object of that name, or the one holding a child
        /// of that name, as a container made from a prefab names its parts after its asset; Type#N the Nth of them from 0): its Button field
        /// (or the button of its object field) is clicked (a Toggle field flips), or its method (wired to a button in the scene) is called.</summary>
        private static void Click(string target, string argument)
        {
            int dot = target.LastIndexOf('.');
            string typeName = target.Substring(0, dot);
            string memberName = target.Substring(dot + 1);
            string objectName = null;
            int index = 0;
            if (typeName.Contains('#'))
            {
                index = int.Parse(typeName.Substring(typeName.IndexOf('#') + 1), CultureInfo.InvariantCulture);
                typeName = typeName.Substring(0, typeName.IndexOf('#'));
            }
            if (typeName.Contains('@'))
            {
                objectName = typeName.Substring(typeName.IndexOf('@') + 1);
                typeName = typeName.Substring(0, typeName.IndexOf('@'));
            }
            Type type = typeof(Loader).Assembly.GetTypes().FirstOrDefault(t => t.Name == typeName || t.FullName == typeName)
                ?? throw new ArgumentException("no type " + typeName);
            object live = Object.FindObjectsOfType(type).Where(o => objectName == null || o.name == objectName
                    || o is Component c && c.transform.Find(objectName) != null).Skip(index).FirstOrDefault()
                ?? throw new ArgumentException("no live " + typeName);
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            object member = (object)type.GetField(memberName, all)?.GetValue(live) ?? type.GetProperty(memberName, all)?.GetValue(live);
            if (member is GameObject holder && holder.GetComponent<Button>() != null)
                member = holder.GetComponent<Button>(); // an object field that holds a button (one the game shows and hides)
            if (member is Selectable selectable && selectable is IPointerClickHandler)
            {
                if (!selectable.isActiveAndEnabled || !selectable.interactable)
                    throw new ArgumentException(target + " is not shown");
                // as Unity's event system does, the tap reaches each click handler of the object (a button, a toggle, its click sound)
                foreach (IPointerClickHandler handler in selectable.GetComponents<IPointerClickHandler>())
                    handler.OnPointerClick(null);
                return;
            }
            MethodInfo method = type.GetMethods(all).FirstOrDefault(m => m.Name == memberName && (m.GetParameters().Length == (argument == null ? 0 : 1)
                    || (argument == null && m.GetParameters().Length == 1 && typeof(BaseEventData).IsAssignableFrom(m.GetParameters()[0].ParameterType))))
                ?? throw new ArgumentException("no member " + target);
            object[] args = method.GetParameters().Length == 0 ? null : new[] { argument == null ? null : Parse(argument, method.GetParameters()[0].ParameterType) };
            method.Invoke(method.IsStatic ? null : live, args);
        }

        private static object Parse(string text, Type type)
        {
            if (type.IsEnum)
                return Enum.Parse(type, text, true);
            return type == typeof(string) ? text : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
