/*
 * Tops the active hero's mana up to a fixed target when the action begins, restoring only the
 * shortfall and never lowering mana.
 */
using Defense.LevelGame;
using Telravo;

namespace Defense.Actions
{
    public class MShield_mana_refill : Action, IActionScript
    {
	    private float targetMana = 20f;

        public void Begine(string parameter)
        {
            if (!UnityEngine.Application.isPlaying)
            {
                return;
            }

            var hero = Singleton<LevelController>.Instance2.ActiveHero;

            if (hero.CurrentMana < targetMana)
            {
                // For example, mana 12 restores 8, while mana of 20 or more restores nothing.
                RestoreMana(targetMana - hero.CurrentMana);
            }
        }
    }
}
