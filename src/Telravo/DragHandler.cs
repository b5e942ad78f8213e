using UnityEngine;

namespace Telravo
{
    // a component that takes a drag on its object: the finger's screen position as it moves and when it lifts
    public interface DragHandler
    {
        void OnDrag(Vector2 position);

        void OnDragEnded(Vector2 position);
    }
}
