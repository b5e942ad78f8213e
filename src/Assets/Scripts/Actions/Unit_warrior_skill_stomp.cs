/*
 * Begine only schedules the work: after a 1.5 delay, chon_23 spawns shell 0 with HeroCollision.
 */
using UnityEngine;
using System;

namespace Defense.Actions
{
    using LevelGame;

    public class Unit_warrior_skill_stomp : LevelGame.Action, IActionScript
    {
        public void Begine(string eventData)
        {
			DelayedCallback(1.5f, chon_23); 
        }
		private void chon_23()
        {
			// The vector (-1, 0) points along negative x.
			Vector2 Vecm10 = new Vector2(-1, 0); 
			SpawnShellAt(0, 0, Vecm10, CollisionType.HeroCollision, false, SpawnLane.Right); 
        }
    }
}
