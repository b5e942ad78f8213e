/*
 * Potion action that restores a fixed 500 mana through the inherited RestoreMana and ignores its
 * argument string.
 */
namespace Defense.Actions {
    using Defense.LevelGame;

    public class Potion_mana_large : Action, IActionScript {
        public void Begine (string argument) {
            RestoreMana(500f);
        }

        public Potion_mana_large () {
        }
    }
}
