/*
 * Gives a component a mechanic and an audio controller, and a way to run a callback after a delay.
 * Setup adds a TMechanic bound to the asset and optional owner, then an AudioController, to the
 * same GameObject. Until Setup runs, Mechanic and Audio are null.
 */
using Defense.Audio;
using Defense.Core;
using Defense.Core.Assets;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace Defense.LevelGame
{

    public class MonoScriptable<TScriptable, TMechanic> : MonoBehaviour where TScriptable : ActionAsset where TMechanic : Mechanic<TScriptable>
    {
        public TMechanic Mechanic { get; private set; }

        public AudioController Audio { get; private set; }

        public void Task(float waitToTask, System.Action task)
        {
            StartCoroutine(RunTask(waitToTask, task));
        }

        private IEnumerator RunTask(float waitToTask, System.Action task)
        {
            yield return new WaitForSeconds(waitToTask);
            // If task is null, nothing runs after the wait.
            task?.Invoke();
        }

        internal void Setup(TScriptable scriptable, IUnitSkillSource owner = null)
        {
            // Each call adds new components, so calling Setup twice leaves two of each.
            Mechanic = gameObject.AddComponent<TMechanic>();
            Mechanic.SetAsset(scriptable, owner);
            Audio = gameObject.AddComponent<AudioController>();
        }
    }
}
