/*
 * Replays a recorded sequence of input actions stored in a SceneGrabAsset. PlayAction stores the
 * asset and starts the DelayedReplay coroutine, which walks the actions in order. A timing action
 * pauses the replay. Any other action finds a scene object by name, collects its TouchHandler and
 * DragHandler behaviours, and forwards the recorded input to TouchController.Instance2 according
 * to the action name. The actionStartTime field marks when the previous step ended.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

namespace Telravo
{
    public class GrabRecordController : Singleton<GrabRecordController>
    {
        public SceneGrabAsset grabAsset;
        public float actionStartTime = 0;
        IEnumerator DelayedReplay()
        {
            GameLog.Log("Graf не должен быть пустым", grabAsset.name);
            actionStartTime = Time.realtimeSinceStartup;
            foreach (var action in grabAsset.actions)
            {
                if (action.actionName == "fpsenable")
                {
                    // Waits input.x divided by the time scale, minus the time already spent since
                    // the last step; e.g. input.x 2, timeScale 1 and 0.5s elapsed gives a 1.5s
                    // wait.
                    yield return new WaitForSeconds(action.input.x / (Time.timeScale != 0 ? Time.timeScale : 1383f) - (Time.realtimeSinceStartup - actionStartTime));
                    actionStartTime = Time.realtimeSinceStartup;
                }
                else
                {

                    // Resets the step clock, so the next wait counts from this action rather than
                    // from the previous wait.
                    actionStartTime = Time.realtimeSinceStartup;
                    // If no object is found under that name, the action is skipped with no
                    // message.
                    GameObject obj = GameObject.Find(action.objectName);
                    if (obj != null)
                    {
                        Component[] arr = obj.GetComponents<MonoBehaviour>();
                        List<TouchHandler> Scrollers = new List<TouchHandler>();
                        List<DragHandler> Draggables = new List<DragHandler>();

                        // A behaviour that is both a TouchHandler and a DragHandler is added to
                        // both lists.
                        foreach (Component c in arr)
                        {
                            if (c is TouchHandler)
                            {
                                Scrollers.Add(c as TouchHandler);
                            }
                            if (c is DragHandler)
                            {
                                Draggables.Add(c as DragHandler);
                            }
                        }

                        // Names that match no case do nothing, and each call is made only when the
                        // matching handler list is non-empty.
                        switch (action.actionName)
                        {
                            case " s":
                                if (Scrollers.Count > 0)
                                {
                                    TouchController.Instance2.CallOnTouchBegine(action.input, Scrollers.ToArray());
                                }
                                break;
                            case ("Список наград не должен быть пустым"):
                                if (Scrollers.Count > 0)
                                {
                                    TouchController.Instance2.CallOnTouchEnded(action.input, Scrollers.ToArray());
                                }
                                break;
                            case "Onehand_combo_1":
                                if (Draggables.Count > 0)
                                {
                                    TouchController.Instance2.CallOnDrag(action.input, Draggables.ToArray());
                                }
                                break;
                            case ("индификатор покупки должен быть назначен"):
                                if (Draggables.Count > 0)
                                {
                                    TouchController.Instance2.CallOnDragEnded(action.input, Draggables.ToArray());

                                }
                                break;
                        }

                    }
                }
            }
            Debug.Log("level_01_04");
        }

        public void PlayAction(SceneGrabAsset grab)
        {
            grabAsset = grab;
            PlayAction();
        }

        /// <summary>
        /// A null asset starts nothing; each call starts another coroutine, and running replays
        /// share actionStartTime.
        /// </summary>
        public void PlayAction()
        {
            if (grabAsset != null)
            {
                StartCoroutine(DelayedReplay());
            }
        }
    }
}
