// Stand-in for Unity's UnityEngine.EventSystems.ExecuteEvents (engine not available here): runs a handler
// interface on the components of a GameObject that carry it.
using UnityEngine;

namespace UnityEngine.EventSystems
{
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerClickHandler> pointerClickHandler
        {
            get { return (handler, eventData) => handler.OnPointerClick(eventData as PointerEventData); }
        }

        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null || !target.activeInHierarchy)
                return false;
            T[] handlers = target.GetComponents<T>();
            foreach (T handler in handlers)
            {
                if (handler is Behaviour behaviour && !behaviour.enabled)
                    continue;
                functor(handler, eventData);
            }
            return handlers.Length > 0;
        }
    }
}
