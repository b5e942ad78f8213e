/*
 * Restores the active hero's mana and health by amounts equal to the hero's maximums, using the
 * inherited RestoreMana and Heal.
 */
using UnityEngine;
using Defense.LevelGame;



    namespace Defense.Actions
    {
        public class Potion_rest_large : Action, IScriptedAction
        {
                public void Begine(string argument)
                {
                        // Outside play mode both amounts stay 0, so the level controller is never
                        // queried and zero is restored.
                        float health = 0f;
                        float mana = 0f;
                        if (Application.isPlaying)
                        {
                                HeroMechanic hero = Telravo.Singleton
                                <LevelController>.Instance2.ActiveHero;
                                mana = hero.MaxMana;
                                health = hero.MaxHealth;
                        }

                        RestoreMana(mana);
                        Heal(health);
                    
                }
                
        
        }
    }
