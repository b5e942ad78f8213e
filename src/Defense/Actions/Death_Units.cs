/*
 * When a wave begins, resets the controller, then spawns an effect on the right lane with first
 * argument 1.
 */
using Defense.LevelGame;

namespace Defense.Actions
{
    public class Death_Units : Defense.LevelGame.Action, IActionScript {
    public void Begine( string _waveName) {
        ResetController();
        SpawnEffectFromOthers(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
    }
    }
}
