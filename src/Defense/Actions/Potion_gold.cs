/*
 * Potion action that, only while the game is playing, hands the level controller a fixed 2000 and
 * ignores its argument string.
 */
namespace Defense.Actions {
    using UnityEngine;

    using Defense.LevelGame;
    using Telravo;

    public class Potion_gold : Action, IActionScript {
        public void Begine (string argument) {
            if (Application.isPlaying) {
                Singleton<LevelController>.Instance2.AddSpawnedUnits(2000, null, Vector2.zero);
            }
        }

    }
}
