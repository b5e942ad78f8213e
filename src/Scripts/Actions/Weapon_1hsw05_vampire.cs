/*
 * Two weapon action scripts that run when Begine is called: one may heal the active hero for six
 * percent of max health and spawn an effect, the other grants mask 0 with a per-instance cooldown.
 */
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Weapon_1hsw05_vampire : LevelGame.Action, IActionScript
	{
        public void Begine(string eventArgument)
        {
            float healAmount = 0f;
            // The first float value is a percentage, so 25 becomes a 0.25 chance.
            float chance = GetFloatValue(0) * 0.01f;
            if(Application.isPlaying)
            {
                HeroMechanic hero = (Telravo.Singleton<LevelGame.LevelController>.Instance2 as LevelGame.LevelController).ActiveHero;
                // Outside play mode the heal stays 0.
                healAmount = hero.MaxHealth  * 0.06f;
            }
            float roll = UnityEngine.Random.Range(0.0f,1.0f);
            if (roll < chance)
            {
                Heal(healAmount);
                SpawnEffectFromOthers(0, 0, new UnityEngine.Vector2(0,0), false , LevelGame.SpawnLane.Right);
            }
        }
    }
	public class Weapon_1hsw06_spd : LevelGame.Action, IActionScript
	{
        private float lastGrantTime;
        public void Begine(string eventArgument)
        {
            // A grant needs more than 0.9 seconds since the last one.
            if(UnityEngine.Time.time - lastGrantTime >0.9f)
            {
                GrantMask(0);
                lastGrantTime = UnityEngine.Time.time;
            }
        }
    }
}
