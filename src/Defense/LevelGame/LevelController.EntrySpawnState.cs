/*
 * Builds a level step by step as an enumerator, where each MoveNext call resumes from the stored
 * State. It first instantiates every entry's prefab, inactive, and yields once the real-time
 * budget in Owner.SpawnInterval is used up. Object placement, the result panel and starting
 * equipment then each run on their own step. The last step closes the loading screen and invokes
 * OnWaveCleared.
 */
using Defense.GUI;
using Telravo;
using Telravo.RuntimeConsole;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.LevelGame
{
    public partial class LevelController : Singleton<LevelController>, IRuntimeConsoleHandler
    {
        /// <summary>
        /// Builds the scene objects of a level, spreading the work over several frames.
        /// </summary>
        private sealed partial class EntrySpawnState : IDisposable, IEnumerator, IEnumerator<object>
        {
            /// <summary>
            /// Every yielding step sets CurrentValue to null, which a Unity coroutine treats as
            /// waiting one frame.
            /// </summary>
            object IEnumerator<object>.Current
            {
                get
                {
                    return CurrentValue;
                }
            }

            public bool MoveNext()
            {
                int state = State;
                // State stays -1 while a step runs, so if a step throws, later calls hit the
                // default case and end the sequence instead of repeating the step.
                State = -1;

                switch (state)
                {
                    case 0:
                        // Cleared so step 4 only ends a loading screen created by this run.
                        LoadingGui = null;

                        // Show the loading screen unless the level trigger is already set
                        if (!PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
                        {
                            LoadingGui = Singleton<LevelGUIController>.Instance2.CreatLoadingGUI();
                            GuiMessenger.NotifySceneBuilding();
                        }

                        ItemIndex = 0;
                        StartTime = Time.realtimeSinceStartup;
                        EntryIndex = 0;
                        break;
                    case 1:
                        // Resuming after a budget yield: that entry is already instantiated, and
                        // the early return skipped the loop's own increment.
                        EntryIndex++;
                        break;
                    case 2:
                        Owner.PlaceLevelObjects();
                        CurrentValue = null;
                        State = 3;
                        return true;
                    case 3:
                        Owner.ShowResultPanel();
                        CurrentValue = null;
                        State = 4;
                        return true;
                    case 4:
                        // If the trigger was already set, no loading screen was shown, so the
                        // building notification is sent here at the end instead.
                        Owner.ApplyStartingEquipment();

                        if (LoadingGui != null)
                        {
                            LoadingGui.EndLoading();
                        }

                        if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
                        {
                            GuiMessenger.NotifySceneBuilding();
                        }

                        LevelController.OnWaveCleared.Invoke();
                        State = -1;
                        return false;
                    default:
                        return false;
                }

                // Instantiate the scene objects, yielding a frame once the time budget is used up
                for (; EntryIndex < Entries.Count; EntryIndex++)
                {
                    CurrentEntry = Entries[EntryIndex];

                    if (CurrentEntry.Prefab != null)
                    {
                        CurrentEntry.Instance = UnityEngine.Object.Instantiate<GameObject>(CurrentEntry.Prefab);
                        CurrentEntry.Instance.SetActive(false);

                        GameObject instance = CurrentEntry.Instance;
                        // ItemIndex counts only instantiated entries, so entries A, null, B give
                        // names A(Clone)0 and B(Clone)1.
                        instance.name = instance.name + ItemIndex;

                        ItemIndex++;

                        // StartTime is set once in step 0, so the elapsed time is measured from
                        // the start of the build.
                        if (Time.realtimeSinceStartup - StartTime > Owner.SpawnInterval)
                        {
                            CurrentValue = null;
                            State = 1;
                            return true;
                        }
                    }
                }

                CurrentValue = null;
                // Step 2 starts on the next call, after the frame this yield leaves for the last
                // batch.
                State = 2;
                return true;
            }

            public void Reset()
            {
                // The sequence cannot be rewound, so running it again needs a new instance.
                throw new NotSupportedException();
            }
        }
    }
}
