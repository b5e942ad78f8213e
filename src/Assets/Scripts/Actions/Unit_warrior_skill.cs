/*
 * On Begine, calls SpawnEffectFromOthers for the right lane and then GrantMask(0); eventData is
 * ignored.
 */
using UnityEngine;

namespace Defense.Actions
{
    using LevelGame;

    public class Unit_warrior_skill : LevelGame.Action, IActionScript
    {
        public void Begine(string eventData)
        {
			SpawnEffectFromOthers(2, 0, new Vector2(), false, SpawnLane.Right); 
			GrantMask(0);
        }
    }
}
