/*
 * Keeps scripted action components on this GameObject, grouped by the event that starts them and,
 * for condition-based actions, by the token condition that starts them. Initialize registers the
 * asset's actions and subscribes DispatchEvent to the level event source. From then on, events
 * from InvokeCustomEvent, the shared StringEvents channel, the level source, the delayed start and
 * OnDestroy are passed to DispatchEvent. Token changes arrive through TokenManager.TokenDispatched
 * at HandleTokenChanged. Asset must be set before a condition-based action is registered, because
 * RegisterAction reads Asset.conditions. Delayed callbacks, tracked objects and ClearActions let
 * callers undo what the actions started.
 */
using Defense.Core.Assets;
using Defense.LevelGame;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Action = System.Action;

namespace Defense
{
    public class ActionController : Telravo.MonoBehaviourExtend
    {
        /// <summary>
        /// Static, so it is shared by every controller: a string raised here reaches each
        /// controller that has run Start, and each one dispatches it as KDAPHNNOHPP with the string
        /// as the argument.
        /// </summary>
        public static Telravo.OneArgEvent<string> StringEvents = new Telravo.OneArgEvent<string>();

        /// <summary>
        /// Registration does not check for duplicates, so a component registered twice under one
        /// event starts twice on each dispatch.
        /// </summary>
        public Dictionary<ActionEvent, List<IScriptedAction>> ActionsByEvent = new Dictionary<ActionEvent, List<IScriptedAction>>();

        /// <summary>
        /// Filled only for actions whose event is MGHLKMDPGAA; those actions also appear in
        /// ActionsByEvent under that event.
        /// </summary>
        public Dictionary<Condition, List<IScriptedAction>> ActionsByCondition = new Dictionary<Condition, List<IScriptedAction>>();

        [HideInInspector]
        public List<ActionType> ActionDefinitions = new List<ActionType>();

        [HideInInspector]
        public ActionAsset Asset;

        public List<Transform> ActionTransforms;

        /// <summary>
        /// Entries are never removed, so objects that are already destroyed stay in the list and
        /// are skipped by the null check in DestroyTrackedObjects.
        /// </summary>
        private List<GameObject> trackedObjects = new List<GameObject>();

        /// <summary>
        /// Finished routines stay here until the list is replaced by StopRunningCoroutines or
        /// ResetRunningCoroutines.
        /// </summary>
        private List<IEnumerator> runningCoroutines = new List<IEnumerator>();

        internal IUnitSkillSource LevelEvents;

        internal IUnitSkillSource LevelEventSource { get { return LevelEvents; } }

        internal void Initialize(ActionAsset asset, IUnitSkillSource levelEvents)
        {
            this.LevelEvents = levelEvents;
            Asset = asset;
            asset.actions.ForEach(delegate (ActionType action)
            {
                // Actions flagged disableOnLoad are skipped here; they can still be added later
                // through RegisterAction.
                if (!action.disableOnLoad)
                {
                    RegisterAction(action);
                }
            });
            // With no level source, actions receive only local, string, start and destroy events.
            if (this.LevelEvents != null)
            {
                this.LevelEvents.OnAction.AddListener(DispatchEvent);
            }
        }

        private void HandleStringEvent(string message)
        {
            DispatchEvent(ActionEvent.KDAPHNNOHPP, message, base.gameObject);
        }

        private IEnumerator DelayedInvoke(float delay, Action callback)
        {
            // A zero delay still waits one frame, so the callback never runs inside the caller's
            // own call.
            if (delay == 0f)
            {
                yield return null;
            }
            else
            {
                yield return new WaitForSeconds(delay);
            }
            if (callback != null)
            {
                callback();
            }
        }

        public virtual void Start()
        {
            // The start event is sent only when the controller is active and enabled, but the
            // string subscription below is made in either case.
            if (isActiveAndEnabled)
            {
                StartCoroutine(DelayedStartEvent());
            }
            StringEvents.AddListener(HandleStringEvent);
        }

        public void InvokeCustomEvent(ActionEvent actionEvent, string argument = "")
        {
            DispatchEvent(actionEvent, argument, base.gameObject);
        }

        private void DispatchEvent(ActionEvent actionEvent, string argument, GameObject source)
        {
            // Events with no registered actions are ignored.
            if (ActionsByEvent.ContainsKey(actionEvent))
            {
                // LHCHIBLMILI is honoured only when its source is this GameObject, so such events
                // raised by the level source for other objects are dropped.
                if (actionEvent == ActionEvent.LHCHIBLMILI && base.gameObject != source)
                {
                    return;
                }
                List<IScriptedAction> list = ActionsByEvent[actionEvent];
                list.ForEach(delegate (IScriptedAction action)
                {
                    // With a null source no action starts, although the list is still walked.
                    if (source != null)
                    {
                        action.Begine(argument);
                    }
                });
            }
        }

        private IEnumerator DelayedStartEvent()
        {
            // Waiting one frame moves the CEDGKHHNDAF dispatch out of Start and into the next
            // frame.
            yield return null;
            DispatchEvent(ActionEvent.CEDGKHHNDAF, string.Empty, base.gameObject);
        }

        internal void StopRunningCoroutines()
        {
            runningCoroutines.ForEach(delegate (IEnumerator routine)
            {
                StopCoroutine(routine);
            });
            runningCoroutines = new List<IEnumerator>();
        }

        protected virtual void OnDestroy()
        {
            TokenManager.TokenDispatched.RemoveListener(HandleTokenEvent);
            StringEvents.RemoveListener(HandleStringEvent);
            // Runs while the actions are still registered, so they still receive MHFCKEEFCAM
            // before the level source is detached.
            DispatchEvent(ActionEvent.MHFCKEEFCAM, string.Empty, base.gameObject);
            if (LevelEvents != null)
            {
                LevelEvents.OnAction.RemoveListener(DispatchEvent);
            }
        }

        internal void RegisterAction(ActionType actionType)
        {
            // The type is found from its name string. An existing component of that type is
            // reused, so two definitions naming the same script share one component, and it is
            // listed once for each definition.
            IScriptedAction scriptedAction = base.gameObject.GetComponent(Type.GetType(actionType.actionScriptType)) as IScriptedAction;
            if (scriptedAction == null)
            {
                scriptedAction = base.gameObject.AddComponent(Type.GetType(actionType.actionScriptType)) as IScriptedAction;
            }
            if (actionType.actionEvent == ActionEvent.MGHLKMDPGAA)
            {
                Condition condition = Asset.conditions[actionType.conditionIndex];
                if (!ActionsByCondition.ContainsKey(condition))
                {
                    ActionsByCondition[condition] = new List<IScriptedAction>();
                }
                ActionsByCondition[condition].Add(scriptedAction);
            }
            if (!ActionsByEvent.ContainsKey(actionType.actionEvent))
            {
                ActionsByEvent.Add(actionType.actionEvent, new List<IScriptedAction>());
            }
            ActionsByEvent[actionType.actionEvent].Add(scriptedAction);
            if (ActionsByCondition.Count > 0)
            {
                // Removing before adding keeps exactly one HandleTokenEvent subscription, however
                // many condition actions are registered.
                TokenManager.TokenDispatched.RemoveListener(HandleTokenEvent);
                TokenManager.TokenDispatched.AddListener(HandleTokenEvent);
            }
        }

        internal void StartClearActions()
        {
            StartCoroutine(ClearActions());
        }

        internal void TrackObjectForDestroy(GameObject target)
        {
            if (target != null)
            {
                trackedObjects.Add(target);
            }
        }

        private IEnumerator ClearActions()
        {
            // Waits one frame, then destroys every IScriptedAction component on the object,
            // including ones never registered. It then empties both maps and drops the token
            // subscription.
            yield return null;
            MonoBehaviour[] components = base.gameObject.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour component in components)
            {
                if (component is IScriptedAction)
                {
                    UnityEngine.Object.Destroy(component);
                }
            }
            ActionsByEvent = new Dictionary<ActionEvent, List<IScriptedAction>>();
            ActionsByCondition = new Dictionary<Condition, List<IScriptedAction>>();
            TokenManager.TokenDispatched.RemoveListener(HandleTokenEvent);
        }

        internal void HandleTokenChanged(Token token, TokenKind kind)
        {
            foreach (KeyValuePair<Condition, List<IScriptedAction>> item in ActionsByCondition)
            {
                if (item.Key.conditionEvent != kind)
                {
                    continue;
                }
                // A null trigger token skips the condition. For example, with two conditions of
                // the same kind, only the one whose token matches starts its actions, each with an
                // empty argument.
                Token conditionToken = item.Key.MatchTriggerToken();
                if (conditionToken != null && conditionToken.Matches(token))
                {
                    item.Value.ForEach(delegate (IScriptedAction action)
                    {
                        action.Begine(string.Empty);
                    });
                }
            }
        }

        internal void DestroyTrackedObjects()
        {
            trackedObjects.ForEach(delegate (GameObject target)
            {
                if (target != null)
                {
                    UnityEngine.Object.Destroy(target);
                }
            });
        }

        internal void StartDelayedCallback(float delay, Action callback)
        {
            IEnumerator routine = DelayedInvoke(delay, callback);
            StartCoroutine(routine);
            // The routine is added after it starts. Because DelayedInvoke always yields first, the
            // routine is already in the list before its callback can run.
            runningCoroutines.Add(routine);
        }

        internal void ResetRunningCoroutines()
        {
            runningCoroutines.ForEach(delegate (IEnumerator routine)
            {
                StopCoroutine(routine);
            });
            runningCoroutines = new List<IEnumerator>();
        }

        internal void RegisterObjectForDestroy(GameObject target)
        {
            if (target != null)
            {
                trackedObjects.Add(target);
            }
        }

        private void HandleTokenEvent(TokenManager.TokenEventArgs args)
        {
            HandleTokenChanged(args.Token, args.Kind);
        }
    }
}
