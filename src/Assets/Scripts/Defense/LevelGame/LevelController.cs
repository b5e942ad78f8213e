/*
 * Part of the level controller that tracks level counters, computes a clear percentage, fires the
 * completion callback and builds coroutine objects by hand. The routine factories only set fields
 * on a new enumerator and return it; nothing runs until the caller advances it. IdleState is such
 * an enumerator: it waits one configured interval, then either leaves the tutorial for the main
 * menu or shows the failure screen, resets the level and sends an analytics event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters;
using UnityEngine;
using Telravo;
using Defense.GUI;
using Defense.Core.Assets;
using Defense.Analytic;

namespace Defense.LevelGame
{
    public partial class LevelController : Singleton<LevelController>, Telravo.RuntimeConsole.IRuntimeConsoleHandler
    {
        public ObfuscatedInt CurrentState
        {
            get { return currentState; }
            private set { currentState = value; }
        }

        private void SetNextState(ObfuscatedInt value)
        {
            energyCap = value;
        }

        internal float GetClearPercent()
        {
            // Guards the division below, so a zero bonus reports zero instead of dividing by zero.
            if(energyBonus == 0)
            {
                return 0;
            }
            // For example, activeUnits 3 and energyBonus 4 give 3 * 100 / 4 = 75.
            return activeUnits * 100 / energyBonus;
        }

        internal void IncrementSuccessCount()
        {
            // The success counter raises Gold by one.
            Gold++;
        }
        internal void IncrementFailureCount()
        {
            FailureCount++;
        }

        private IEnumerator LoadAssetRoutine(RunaAsset asset)
        {
            // The routine is returned unstarted; its Owner must be set so its steps can call back
            // into this controller.
            AssetLoadRoutine routine = new AssetLoadRoutine();
            routine.Asset = asset;
            routine.AssetCopy = asset;
            routine.Owner = this;
            return routine;
        }

        private IEnumerator StartLevelRoutine()
        {
            LevelStartRoutine routine = new LevelStartRoutine();
            routine.Owner = this;
            return routine;
        }

        private void NotifyCompleted()
        {
            if (onCompleted != null)
                onCompleted();
        }

        private void RaiseCompleted()
        {
            if (onCompleted != null)
                onCompleted();
        }

        private sealed partial class IdleState : IDisposable, IEnumerator, IEnumerator<object>
        {
            internal int State;
            internal object Current;
            internal LevelController Owner;

            object IEnumerator<object>.Current
            {
                get { return Current; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                int step = State;
                // Marking the routine finished before running a step means an exception or
                // re-entry cannot repeat that step, and any unknown state simply ends.
                State = -1;
                switch (step)
                {
                    case 0:
                        // The wait is yielded to Unity, which resumes MoveNext afterwards with
                        // State 1.
                        Current = new WaitForSeconds(GameConfig.ScaledIntervalSeconds);
                        State = 1;
                        return true;
                    case 1:
                        // With the level-0 trigger pending, the level is treated as the tutorial
                        // and the player returns to the main menu instead of seeing the failure
                        // screen.
                        if (PlayerStateChecks.IsTriggerPending(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
                        {
                            Singleton<PlayerController>.Instance2.ReportTutorialLevelEnded();
                            GuiMessenger.HideLevelHud();
                            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
                        }
                        else
                        {
                            Singleton<LevelGUIController>.Instance2.CreatFaleGUI();
                            // The controller is reset after the failure screen is created and
                            // before the analytics event is built from Owner.
                            Owner.InitState(false, false);
                            Singleton<AnaliticManager>.Instance2.SendEvent(new LevelAnalyticEvent(Owner));
                        }
                        State = -1;
                        break;
                }
                return false;
            }

            public void Reset()
            {
                // The steps have side effects and cannot be replayed, so rewinding is not
                // supported.
                throw new NotSupportedException();
            }

            public void Dispose()
            {
                State = -1;
            }
        }
    }
}
