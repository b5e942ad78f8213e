/*
 * Begine ignores its reason and plays audio 0 as a one-shot.
 */
using Defense.LevelGame;

namespace Defense.Actions
{
    public class Play_audio : Action, IActionScript
    {
        public void Begine(string reason)
        {
            base.PlayAudioOneShot(0);
        }
    }
}
