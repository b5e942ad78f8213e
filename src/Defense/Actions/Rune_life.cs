/*
 * Heals by a fifth of the active hero's maximum health, then spawns an effect on the left lane.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Rune_life : Action, IActionScript
    {
        public void Begine(string parameters)
        {
            float healPower = 0;
            // Outside play mode the hero is not read, so zero is healed.
            if (Application.isPlaying)
            {
                var heroMechanic = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                healPower = heroMechanic.MaxHealth * 0.2f;
            }                
            Heal(healPower);
            SpawnEffectFromOthers(0, 0, default, true, SpawnLane.Left);
        }
    }
}
