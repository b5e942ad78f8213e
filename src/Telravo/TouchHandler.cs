using UnityEngine;

namespace Telravo
{
    // a component that takes a touch on its object: the touch's screen position when the finger goes down and when it lifts
    public interface TouchHandler
    {
        void OnTouchBegine(Vector2 position);

        void OnTouchEnded(Vector2 position);
    }
}
