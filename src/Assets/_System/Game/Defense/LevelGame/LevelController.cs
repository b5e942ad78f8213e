/*
 * An enumerator stepped like a Unity coroutine shows a currency infographic after a short wait,
 * then fires the score-changed callback a second later. Each MoveNext runs one step chosen by
 * State and stores the next wait in CurrentYield, which both Current properties return.
 */
using Defense.GUI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Telravo.RuntimeConsole;

namespace Defense.LevelGame
{
    public partial class LevelController : Telravo.Singleton<LevelController>, IRuntimeConsoleHandler
    {
        private sealed partial class InfoSequenceEnumerator : IDisposable, IEnumerator, IEnumerator<object>
        {
            public bool MoveNext()
            {
                int state = State;
                // Clearing State first means a finished or unknown state, or an exception inside a
                // step, leaves the sequence ended.
                State = -1;
                switch (state)
                {
                    case 0:
                        CurrentYield = new WaitForSeconds(0.25f);
                        State = 1;
                        return true;
                    case 1:
                        // With no parent supplied, the infographic attaches to the owner's hero
                        // transform.
                        if (InfographicParent == null) InfographicParent = Owner.HeroTransform;
                        Telravo.Singleton<InfograficGUIController>.Instance2.InstantiateCurrensyInfo(InfographicParent, AnchorPosition, DisplayValue);
                        CurrentYield = new WaitForSeconds(1f);
                        State = 2;
                        return true;
                    case 2:
                        OnScoreChanged.Invoke();
                        State = -1;
                        break;
                }
                return false;
            }

            object IEnumerator<object>.Current
            {
                get { return CurrentYield; }
            }

            object IEnumerator.Current
            {
                get { return CurrentYield; }
            }

            public void Reset()
            {
                // The sequence cannot restart; replaying it needs a new instance.
                throw new NotSupportedException();
            }

            public void Dispose()
            {
                // Any later MoveNext returns false.
                State = -1;
            }
        }
    }
}
