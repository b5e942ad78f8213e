/*
 * Begine queues four camera shakes through DelayedCallback: two early ones with argument 0.2 at
 * delays 0.4 and 0.7, and two later ones with larger arguments.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Death_Boss_01_jolting : Action, IScriptedAction
    {
        public void Begine(string eventName) 
        {
            base.DelayedCallback(0.4f, delegate ()
            {
                base.ShakeCamera(0.2f);
            });
            base.DelayedCallback(0.7f, new System.Action(this.ShakeSoft));
            // The later pair starts 1.5 after the second shake. It passes 0.5 and then 0.3, only
            // 0.1 apart.
            base.DelayedCallback(2.2f, delegate ()
            {
                base.ShakeCamera(0.5f);
            });
            base.DelayedCallback(2.3f, new System.Action(this.ShakeMedium));
        }
        private void ShakeSoft()
        {
            base.ShakeCamera(0.2f);
        }
        private void ShakeMedium()
        {
            base.ShakeCamera(0.3f);
        }
    }
}
