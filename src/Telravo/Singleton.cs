/*
 * Lazy per-type singleton for MonoBehaviours. Instance2 finds an existing T in the scene or
 * creates a GameObject that carries one. HasInstance only searches and never creates.
 */
using UnityEngine;

namespace Telravo
{
    public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        /// <summary>
        /// Static fields belong to each closed generic type, so each T has its own instance and its
        /// own quitting flag.
        /// </summary>
        private static T instance;

        public static bool IsApplicationQuitting { get; private set; }

        public static T Instance2
        {
            get
            {
                // Once quitting, nothing is created, and the cached value is returned even if it
                // is null.
                if (instance == null && !IsApplicationQuitting)
                {
                    instance = FindObjectOfType<T>();
                    if (instance == null)
                        instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return instance;
            }
        }

        public static bool HasInstance
        {
            get { return (instance != null ? instance : (instance = FindObjectOfType<T>())) != null; }
        }

        private void OnApplicationQuit()
        {
            IsApplicationQuitting = true;
        }
    }
}
