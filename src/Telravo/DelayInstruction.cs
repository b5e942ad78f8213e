using UnityEngine;

namespace Telravo
{
    // waits the given seconds of game (scaled) time
    public class DelayInstruction : CustomYieldInstruction
    {
        private readonly float endTime;

        public DelayInstruction(float seconds)
        {
            endTime = Time.time + seconds;
        }

        public override bool keepWaiting
        {
            get { return Time.time < endTime; }
        }
    }
}
