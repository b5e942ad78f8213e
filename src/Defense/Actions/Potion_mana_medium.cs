/*
 * Potion action that restores a fixed 300 mana through the inherited RestoreMana and ignores its
 * argument string.
 */
namespace Defense.Actions {
    using Defense.LevelGame;

    public class Potion_mana_medium : Action, IActionScript {
        public Potion_mana_medium () {
        }

        public void Begine (string argument) {
            RestoreMana(300f);
        }
    }
}
