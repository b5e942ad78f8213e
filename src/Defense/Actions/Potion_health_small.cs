/*
 * Potion action that heals by a fixed 150 through the inherited Heal and ignores its argument
 * string.
 */
namespace Defense.Actions {
    using Defense.LevelGame;

    public class Potion_health_small : Action, IActionScript {
        public Potion_health_small () {
        }

        public void Begine (string argument) {
            Heal(150f);
        }
    }
}
