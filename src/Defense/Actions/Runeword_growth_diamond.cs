/*
 * Spawns an empty object and an effect only when Begine is called more than one second after its
 * previous call.
 */
using Defense.LevelGame;
using UnityEngine;
namespace Defense.Actions
{
    public class Runeword_growth_diamond : Action, IScriptedAction
    {
        private float mainTime = 0;

        public void Begine(string action)
        {
            if (Time.time - this.mainTime > 1f)
            {
                SpawnEmptyFromController(0);
                SpawnEffectFromOthers(0, 0, new Vector2(), true, SpawnLane.Left);
            }
            // This is updated on every call, including skipped ones, so calls repeated within a
            // second keep suppressing the spawn.
            this.mainTime = Time.time;
        }

        public Runeword_growth_diamond()
        {
        }
    }
}
