/*
 * Generic singleton base whose helper clones a prefab and attaches the copy under this object.
 */
using UnityEngine;

namespace Telravo
{
    public class GUIController<TSingleton> : Singleton<TSingleton> where TSingleton : MonoBehaviour
    {
        protected T InstantiateAsChild<T>(T prefab) where T : MonoBehaviour
        {
            T instance = Instantiate(prefab);
            // Passing false keeps the prefab's local transform values instead of preserving its
            // world placement.
            instance.transform.SetParent(transform, false);
            return instance;
        }
    }
}
