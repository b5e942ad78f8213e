/*
 * Fires the Unlock trigger on the assigned Animator, but only while that Animator is enabled.
 */
using UnityEngine;

namespace Defense.GUI
{
    public class LockNode : MonoBehaviour
    {
        public Animator StateAnimator;

        public void UnlockAnimation()
        {
            if (StateAnimator.enabled)
            {
                StateAnimator.SetTrigger("Unlock");
            }
        }
    }
}
