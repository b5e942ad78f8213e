/*
 * When a wave begins, schedules two camera shakes: 0.6 after 2.1 seconds, then a weaker 0.3 after
 * 2.3 seconds.
 */
using Defense.LevelGame;

namespace Defense.Actions
{
    public class Death_Boss_02_jolting : Defense.LevelGame.Action, IActionScript {
    void tj() {
        ShakeCamera(0.6f);
    }
    public void Begine( string _waveName) {
        DelayedCallback(2.1f, new System.Action(tj));
        DelayedCallback(2.3f, new System.Action(() => {
            ShakeCamera(0.3f);
        }));
    }
    }
}
