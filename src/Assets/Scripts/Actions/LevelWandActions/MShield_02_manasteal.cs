/*
 * Rolls a chance when the action begins and, on success, restores mana equal to five percent of
 * the active hero's maximum mana; outside play mode the amount stays zero.
 */
namespace Defense.Actions
{
    using System;
    using Defense.LevelGame;
    using UnityEngine;
    
    
    public class MShield_02_manasteal: Defense.LevelGame.Action, IActionScript
    {
        
        private float chanceRoll;
        
        public void Begine(String parameter)
        {
            float manaAmount = 0;
            // The first float value is a percentage, so 20 becomes 0.2 and rolls below 0.2 restore
            // mana.
            float stealChance = GetFloatValue(0) * 0.01f;
            if (Application.isPlaying)
            {
                HeroMechanic hero = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                manaAmount = hero.MaxMana * 0.05f;
            }
            chanceRoll = UnityEngine.Random.Range(0f, 1f);
            if (chanceRoll < stealChance)
            {
                RestoreMana(manaAmount);
            }
        }
    }
}
