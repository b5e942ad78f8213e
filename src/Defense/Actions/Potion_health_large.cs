/*
 * Potion action that heals by a fixed 500 through the inherited Heal and ignores its argument
 * string.
 */
namespace Defense.Actions {
    using Defense.LevelGame;

    public class Potion_health_large : Action, IActionScript {
        public Potion_health_large () {
        }

        public void Begine (string argument) {
            Heal(500f);
        }
    }
}
