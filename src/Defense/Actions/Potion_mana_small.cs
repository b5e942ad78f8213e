/*
 * Potion action that restores a fixed 150 mana through the inherited RestoreMana and ignores its
 * argument string.
 */
namespace Defense.Actions {
    using Defense.LevelGame;

    public class Potion_mana_small : Action, IActionScript {
        public Potion_mana_small () {
        }

        public void Begine (string argument) {
            RestoreMana(150f);
        }
    }
}
