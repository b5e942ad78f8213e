/*
 * Restores 75% of the active hero's maximum mana and health when the potion action begins.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Potion_rest_medium : Action, IActionScript
    {
        public void Begine(string argument) {
            float speed = 0;
            float somethin = 0;
            // Outside play mode both amounts stay 0, so RestoreMana and Heal are still called,
            // with zero.
            if(Application.isPlaying) {
                var hMech = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                // For example, a MaxMana of 200 gives somethin 150.
                somethin = hMech.MaxMana * .75f;
                speed = hMech.MaxHealth * .75f;
            }
            RestoreMana(somethin);
            Heal(speed);
        }
    }
}
