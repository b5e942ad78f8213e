/*
 * Queues level-up notifications for objects and hands them out one at a time from a coroutine to
 * one of six static handler events, chosen by event kind. Callers add entries through
 * AddEventToStack or any of the Enqueue wrappers that call it. An entry whose target and kind
 * match one already waiting is dropped. StartEventsInvoks runs the loop, and after each dispatch
 * the loop waits until ForseEvent is called, so some handler must signal before the next entry
 * runs.
 */
using Telravo.RuntimeConsole;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Telravo.LevelUp
{
    public class LevelUpEventManager : Singleton<LevelUpEventManager>, IRuntimeConsoleHandler
    {
        /// <summary>
        /// Pending entries in arrival order, read only by EventLoop and by the console listing.
        /// </summary>
        private Queue<LevelUpEventEntry> eventQueue = new Queue<LevelUpEventEntry>();
        /// <summary>
        /// Cached enumerator: starting again after StopEventInvoks resumes this same loop instead
        /// of creating a new one.
        /// </summary>
        private IEnumerator eventRoutine;
        /// <summary>
        /// Set by ForseEvent and cleared by EventLoop once it has moved past the current entry.
        /// </summary>
        private bool forceNextEvent;
        public struct LevelUpEventEntry
        {
            public LevelUpObject Target;
            public LevelUpEventKind Kind;

            public override string ToString()
            {
                // Because of operator precedence, the kind is appended only when a linked asset
                // exists; otherwise only the asset key is returned.
                return Target.GetLinkedAsset() == null ? this.Target.Asset.Key : this.Target.GetLinkedAsset().assetName + "  " + this.Kind.ToString();
            }
            public LevelUpEventEntry(LevelUpObject target, LevelUpEventKind kind)
            {
                this.Target = target;
                Kind = kind;
            }
        }
        /// <summary>
        /// One event per kind, chosen in InvokeEvent; being static, subscriptions are shared and do
        /// not depend on the instance.
        /// </summary>
        public static OneArgEvent<LevelUpObject> PrimaryHandlers = new OneArgEvent<LevelUpObject>();
        public static OneArgEvent<LevelUpObject> SecondaryHandlers = new OneArgEvent<LevelUpObject>();
        public static OneArgEvent<LevelUpObject> TertiaryHandlers = new OneArgEvent<LevelUpObject>();
        public static OneArgEvent<LevelUpObject> QuaternaryHandlers = new OneArgEvent<LevelUpObject>();
        public static OneArgEvent<LevelUpObject> QuinaryHandlers = new OneArgEvent<LevelUpObject>();
        public static OneArgEvent<LevelUpObject> SenaryHandlers = new OneArgEvent<LevelUpObject>();
        public bool HasQueuedEvents { get { return eventQueue.Count > 0; } }
        public void AddEventToStack(LevelUpObject levelUpObject, LevelUpEventKind kind)
        {
            LevelUpEventEntry entry = new LevelUpEventEntry(levelUpObject, kind);
            // Contains uses the struct's default field-wise equality, so the same target and kind
            // queued twice yields one entry.
            if (this.eventQueue.Contains(entry))
            {
                return;
            }
            eventQueue.Enqueue(entry);
        }
        public void EnqueueEventChecked(LevelUpObject levelUpObject, LevelUpEventKind kind) { AddEventToStack(levelUpObject, kind); }
        public void EnqueueEventDeferred(LevelUpObject levelUpObject, LevelUpEventKind kind) { AddEventToStack(levelUpObject, kind); }
        public void EnqueueEventForObject(LevelUpObject levelUpObject, LevelUpEventKind kind) { AddEventToStack(levelUpObject, kind); }
        public void EnqueueEventFromSource(LevelUpObject levelUpObject, LevelUpEventKind kind) { AddEventToStack(levelUpObject, kind); }
        public void EnqueueEventImmediate(LevelUpObject levelUpObject, LevelUpEventKind kind) { AddEventToStack(levelUpObject, kind); }
        public void EnqueueEventOfKind(LevelUpObject levelUpObject, LevelUpEventKind kind) { AddEventToStack(levelUpObject, kind); }
        public void EnqueueEventWithHandler(LevelUpObject levelUpObject, LevelUpEventKind kind) { AddEventToStack(levelUpObject, kind); }
        public void EnqueueLevelUpEvent(LevelUpObject levelUpObject, LevelUpEventKind kind) { AddEventToStack(levelUpObject, kind); }
        /// <summary>
        /// Reuses the cached enumerator, so the loop continues from where it was stopped.
        /// </summary>
        public void StartEventsInvoks()
        {
            if (eventRoutine == null)
            {
                eventRoutine = EventLoop();
            }
            StartCoroutine(eventRoutine);
        }
        public void ForseEvent()
        {
            forceNextEvent = true;
        }
        public void StopEventInvoks()
        {
            // Does nothing while the Singleton base reports the application is quitting.
            if (!Singleton<LevelUpEventManager>.IsApplicationQuitting)
            {
                if (eventRoutine != null)
                {
                    StopCoroutine(eventRoutine);
                }
            }
        }
        /// <summary>
        /// Never ends on its own. It pulls one entry, dispatches it, then blocks on forceNextEvent.
        /// When the queue is empty it checks again every 0.1 seconds.
        /// </summary>
        private IEnumerator EventLoop()
        {
            while (true)
            {
                while (eventQueue != null && eventQueue.Count > 0)
                {
                    LevelUpEventEntry entry = eventQueue.Dequeue();
                    try
                    {
                        // A throwing handler is only logged, and the loop still waits for
                        // ForseEvent before taking the next entry.
                        InvokeEvent(entry);
                    }
                    catch (Exception exception)
                    {
                        Debug.LogError("LevelUpEventManager invoke exception " + exception.Message);
                    }
                    // Polls every 0.25 seconds. If ForseEvent was already called inside the
                    // handler, this is skipped and only the one-frame yield below remains.
                    while (!forceNextEvent)
                    {
                        yield return new WaitForSeconds(0.25f);
                    }
                    forceNextEvent = false;
                    yield return null;
                }
                // Idle wait before checking for new entries again.
                yield return new WaitForSeconds(0.1f);
            }
        }
        private void Awake()
        {
            // Keeps the queue and the running coroutine alive across scene loads.
            DontDestroyOnLoad(gameObject);
        }
        private void InvokeEvent(LevelUpEventEntry entry)
        {
            Debug.LogFormat("LEVELUP Invoke event {0} object: {1}", entry.Kind, entry.Target.Asset == null ? "Genarate " + entry.GetType() : entry.Target.Asset.Key);
            // A kind not listed here reaches no handler, yet the loop still waits for ForseEvent
            // afterwards.
            if (entry.Kind == LevelUpEventKind.LevelReached)
            {
                PrimaryHandlers.Invoke(entry.Target);
            }
            else if (entry.Kind == LevelUpEventKind.GradeReady)
            {
                SecondaryHandlers.Invoke(entry.Target);
            }
            else if (entry.Kind == LevelUpEventKind.RewardReady)
            {
                TertiaryHandlers.Invoke(entry.Target);
            }
            else if (entry.Kind == LevelUpEventKind.CardsReady)
            {
                QuaternaryHandlers.Invoke(entry.Target);
            }
            else if (entry.Kind == LevelUpEventKind.UnlockReady)
            {
                QuinaryHandlers.Invoke(entry.Target);
            }
            else if (entry.Kind == LevelUpEventKind.CompleteReady)
            {
                SenaryHandlers.Invoke(entry.Target);
            }
        }
        /// <summary>
        /// Arguments are ignored; each entry is logged through its ToString.
        /// </summary>
        private void ShowPendingEvents(string[] arguments)
        {
            foreach (LevelUpEventEntry entry in this.eventQueue)
            {
                Debug.Log(entry);
            }
        }
        /// <summary>
        /// Registers the single console command that lists pending events; it takes no arguments.
        /// </summary>
        public List<ConsoleCommand> GetCommands()
        {
            return new List<ConsoleCommand>()
            {
                new ConsoleCommand("levelupviewevent", "Показывает список всех отложенных событий", ShowPendingEvents, new string[0]),
            };
        }
    }
}
