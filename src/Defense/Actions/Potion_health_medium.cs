/*
 * Potion action that heals by a fixed 300 through the inherited Heal and ignores its argument
 * string.
 */
namespace Defense.Actions {
    using Defense.LevelGame;

    public class Potion_health_medium : Action, IActionScript {
        public void Begine (string argument) {
            Heal(300f);
        }

        public Potion_health_medium () {
        }
    }
}
