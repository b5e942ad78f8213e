/*
 * Provides a type-keyed event bus for MonoBehaviour singletons, where listeners register a handler
 * for one EventArgs subtype together with the GameObject that owns it. An event can run its
 * handlers at once, or it can go into a queue that Update drains under a per-frame time budget.
 * Handlers whose GameObject has been destroyed are pruned each time their event type fires.
 * Listener removal is put off by one frame through a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Telravo
{
  public class MobileEventManager<TMono> : Singleton<TMono> where TMono : MonoBehaviour
  {
    public delegate void TypedEventCallback<T>(T e) where T : EventArgs;
    public delegate void EventCallback(EventArgs e);

    public class Listener
    {
      public EventCallback Handler;
      public GameObject Target;

      public Listener(EventCallback handler, GameObject target)
      {
        this.Handler = handler;
        this.Target = target;
      }
    }

    public Dictionary<Type, List<Listener>> ListenersByType = new Dictionary<Type, List<Listener>>();

    public bool IsProcessing = false;

    public Queue<EventArgs> EventQueue = new Queue<EventArgs>();

    public void AddListener<T>(TypedEventCallback<T> handler, GameObject target) where T : EventArgs
    {
      // Wraps the typed handler in an untyped callback, and the cast is safe because dispatch
      // looks the list up by the event's exact runtime type.
      EventCallback callback = e => handler((T)e);

      List<Listener> current;
      if (!ListenersByType.TryGetValue(typeof(T), out current))
      {
        current = new List<Listener>();
      }

      current.Add(new Listener(callback, target));

      ListenersByType[typeof(T)] = current;
    }

    public void RemoveListener<T>(GameObject target) where T : EventArgs
    {
      // Unity's overloaded equality makes a destroyed component compare equal to null, and
      // StartCoroutine cannot run on it.
      if (this == null)
      {
        return;
      }

      // Removal waits one frame, so a handler that removes itself during TriggerEvent does not
      // change the list while the foreach is running over it.
      StartCoroutine(RemoveListenerRoutine<T>(target));
    }

    private static bool IsListenerDestroyed(Listener obj)
    {
      return obj.Target == null;
    }

    public void QueueEvent(EventArgs e)
    {
      List<Listener> list;
      // Events whose exact type has no registered list are dropped rather than queued; a subclass
      // does not match its base type's listeners.
      if (!ListenersByType.TryGetValue(e.GetType(), out list))
      {
        return;
      }

      EventQueue.Enqueue(e);
    }

    public void PostEvent(EventArgs e)
    {
      QueueEvent(e);
    }

    public void EnqueueEvent(EventArgs e)
    {
      QueueEvent(e);
    }

    public void TriggerEvent(EventArgs e)
    {
      List<Listener> list;
      if (ListenersByType.TryGetValue(e.GetType(), out list))
      {
        //remove all destroyed listeners
        List<Listener> removeAll = ListenersByType[e.GetType()];
        // Destroyed GameObjects compare equal to null, so their listeners are cleared out before
        // any handler runs.
        removeAll.RemoveAll(IsListenerDestroyed);

        foreach (Listener current in list)
        {
          current.Handler(e);
        }
      }
    }

    public void SendEvent(EventArgs e)
    {
      TriggerEvent(e);
    }

    private void Update()
    {
      // Time.deltaTime stays the same within a frame, so num counts the dispatches multiplied by
      // the frame time. With a deltaTime of 0.004, three events go out (num is 0, 0.004 and 0.008)
      // before 0.012 ends the loop. With 0.016, only one goes out.
      float num = 0f;
      while (EventQueue.Count > 0)
      {
        if (num > 0.01f)
        {
          return;
        }
        TriggerEvent(EventQueue.Dequeue());
        num += Time.deltaTime;
      }
    }

    private IEnumerator RemoveListenerRoutine<T>(GameObject target) where T : EventArgs
    {
      // Waits until the next frame before it filters the list.
      yield return null;

      List<Listener> listeners;
      if (ListenersByType != null && ListenersByType.TryGetValue(typeof(T), out listeners))
      {
        listeners.RemoveAll(listener => listener.Target == target);
      }
    }
  }
}
