/*
 * Finds components by an interface type instead of a concrete class, on this object, its children
 * or the whole scene. The list-returning methods gather MonoBehaviours and filter them through one
 * shared helper that keeps those implementing the interface.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Telravo
{
  public class MonoBehaviourExtend : MonoBehaviour
  {
    
    public List<I> GetInterfaceComponentsInChildren<I>() where I : class
    {
      MonoBehaviour[] foundMonoBehaviours = GetComponentsInChildren<MonoBehaviour>();
      return GetInterfaceComponents<I>(foundMonoBehaviours);
    }

    /// <summary>
    /// Searches every loaded, active MonoBehaviour in the scene, which gets expensive when there
    /// are many objects.
    /// </summary>
    public static List<I> FindObjectsOfInterface<I>() where I : class
    {
      MonoBehaviour[] foundMonoBehaviours = FindObjectsOfType<MonoBehaviour>();
      return GetInterfaceComponents<I>(foundMonoBehaviours);
    }

    public I GetInterfaceComponentInChildren<I>() where I : class
    {
      // GetComponentInChildren with a Type argument accepts interface types, and the as-cast gives
      // null when nothing matches.
      return GetComponentInChildren(typeof(I)) as I;
    }

    public I GetInterfaceComponent<I>() where I : class
    {
      return GetComponent(typeof(I)) as I;
    }

    /// <summary>
    /// Keeps the input order and returns an empty list when nothing matches.
    /// </summary>
    private static List<I> GetInterfaceComponents<I>(MonoBehaviour[] foundMonoBehaviours) where I : class
    {
      List<I> ret = new List<I>();
      foreach (MonoBehaviour behaviour in foundMonoBehaviours)
      {
        if (behaviour is I)
        {
          ret.Add(behaviour as I);
        }
      }

      return ret;
    }
    
    public List<I> GetInterfaceComponents<I>() where I : class
    {
      MonoBehaviour[] foundMonoBehaviours = GetComponents<MonoBehaviour>();
      return GetInterfaceComponents<I>(foundMonoBehaviours);
    }
  }
}
