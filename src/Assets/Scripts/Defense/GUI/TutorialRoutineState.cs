/*
 * Runs a tutorial hint's lifetime by hand as an IEnumerator. The first MoveNext yields a
 * WaitForSeconds built from the owner's contentAsset.lifeTime. The next one calls
 * owner.CloseButton and ends the sequence, and later calls return false.
 */
using System.Collections;
using UnityEngine;

namespace Defense.GUI
{
    public partial class AutomaticTutorialLauout
    {
        /// <summary>
        /// Корутина времени жизни подсказки: ждёт contentAsset.lifeTime и закрывает окно.
        /// </summary>
        private sealed class TutorialRoutineState : IEnumerator
        {
            /// <summary>
            /// Must be set before the first MoveNext, which reads owner.contentAsset.
            /// </summary>
            public AutomaticTutorialLauout owner;

            /// <summary>
            /// 0 before the wait, 1 after yielding it, 2 once the button was closed.
            /// </summary>
            private int state;

            private object current;

            public object Current
            {
                get { return current; }
            }

            public bool MoveNext()
            {
                switch (state)
                {
                    case 0:
                        state = 1;
                        current = new WaitForSeconds(owner.contentAsset.lifeTime);
                        return true;
                    case 1:
                        state = 2;
                        owner.CloseButton();
                        return false;
                    default:
                        return false;
                }
            }

            public void Reset()
            {
                // Returning to state 0 makes the next run wait and close again.
                state = 0;
                current = null;
            }
        }
    }
}
