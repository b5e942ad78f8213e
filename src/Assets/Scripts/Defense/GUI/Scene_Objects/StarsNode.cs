/*
 * Fires Animator triggers whose names are built from star counts to set or animate a star display.
 */
using UnityEngine;

namespace Defense.GUI
{
    [RequireComponent(typeof(Animator))]
    public class StarsNode : MonoBehaviour
    {
        public Animator StateAnimator;

        public void PlayAnimation(int star, int shift)
        {
            // For star 2 and shift 1 this fires "2-1stars".
            StateAnimator.SetTrigger(star + "-" + shift + "stars");
        }

        public void Prepare(int star)
        {
            StateAnimator.SetTrigger(star + "stars");
        }
    }
}
