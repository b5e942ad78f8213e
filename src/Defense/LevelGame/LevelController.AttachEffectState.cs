/*
 * Hand-built enumerators serve as step-by-step coroutine bodies for LevelController and yield
 * WaitForSeconds values for a Unity coroutine runner to wait on. AttachEffectState waits a quarter
 * second and then shows a skill point popup at an anchor, falling back to the hero's transform. It
 * then waits one second and raises KillCountChanged. ActionSpawnEnumerator carries delays, assets
 * and its owner, and State -1 marks both as finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Telravo.RuntimeConsole;
using Defense.GUI;
using Defense.Core.Assets;

namespace Defense.LevelGame
{
    public partial class LevelController : Telravo.Singleton<LevelController>, IRuntimeConsoleHandler
    {
        private sealed partial class StarsInfoRoutine : IDisposable, IEnumerator, IEnumerator<object>
        {
        }

        private sealed class AttachEffectState : IDisposable, IEnumerator, IEnumerator<object>
        {
            internal Transform InfoAnchor;
            /// <summary>
            /// Selects the step MoveNext runs next: 0 at the start, 1 after the first wait, 2 after
            /// the second, and -1 once finished.
            /// </summary>
            internal int State;
            internal object Current;
            internal Transform Anchor;
            internal LevelController Owner;

            object IEnumerator.Current
            {
                get { return Current; }
            }

            object IEnumerator<object>.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                int state = State;
                // Set to -1 before dispatching, so any path that assigns no new state ends the
                // enumerator, including an exception from the popup call.
                State = -1;
                switch (state)
                {
                    case 0:
                        Current = new WaitForSeconds(0.25f);
                        State = 1;
                        return true;
                    case 1:
                        // With no anchor supplied, the popup attaches to the hero, offset by (0,
                        // 2).
                        if (InfoAnchor == null)
                        {
                            InfoAnchor = Owner.HeroTransform;
                        }
                        Telravo.Singleton<InfograficGUIController>.Instance2.InstantiateSkillPointInfo(InfoAnchor, new Vector2(0f, 2f));
                        Current = new WaitForSeconds(1f);
                        State = 2;
                        return true;
                    case 2:
                        // The event fires once after the final wait, and falling out of the switch
                        // returns false so the coroutine stops.
                        LevelController.KillCountChanged.Invoke();
                        break;
                }
                return false;
            }

            public void Reset()
            {
                // Instances cannot be restarted; create a new one instead.
                throw new NotSupportedException();
            }

            public void Dispose()
            {
                // A MoveNext call after disposal hits no case and returns false.
                State = -1;
            }
        }

        private sealed partial class ActionSpawnEnumerator : IDisposable, IEnumerator, IEnumerator<object>
        {
            internal float Delay;
            internal EmptyAsset Asset;
            internal int State;
            internal object Current;
            internal float SpawnDelay;
            internal EmptyAsset FallbackAsset;
            internal LevelController Owner;

            object IEnumerator<object>.Current
            {
                get { return Current; }
            }

            public void Reset()
            {
                throw new NotSupportedException();
            }

            public void Dispose()
            {
                // Marks the enumerator finished with the same -1 value that AttachEffectState
                // uses.
                State = -1;
            }
        }
    }
}
