using UnityEngine;

namespace Telravo
{
    // passes a touch or a drag at a screen position on to the handlers of the object it is on
    public class TouchController : Singleton<TouchController>
    {
        public void CallOnTouchBegine(Vector2 position, TouchHandler[] handlers)
        {
            foreach (TouchHandler handler in handlers)
                handler.OnTouchBegine(position);
        }

        public void CallOnTouchEnded(Vector2 position, TouchHandler[] handlers)
        {
            foreach (TouchHandler handler in handlers)
                handler.OnTouchEnded(position);
        }

        public void CallOnDrag(Vector2 position, DragHandler[] handlers)
        {
            foreach (DragHandler handler in handlers)
                handler.OnDrag(position);
        }

        public void CallOnDragEnded(Vector2 position, DragHandler[] handlers)
        {
            foreach (DragHandler handler in handlers)
                handler.OnDragEnded(position);
        }
    }
}
