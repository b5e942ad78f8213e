/*
 * Five scripted handlers each pair a heal with one shell spawn. Each passes a fixed amount to Heal
 * or HealController, then spawns a shell with hardcoded indices, offset, collision type, flag and
 * lane. The class declares no fields, so every call goes through the inherited Action helpers.
 */
using System;
using UnityEngine;
using Defense.LevelGame;
using Action = Defense.LevelGame.Action;

namespace Defense.Actions
{

	public class C_rider_lifesteal : Action, IScriptedAction
	{
		#region IScriptedAction implementation
		public void SpawnTimedHeroStrike (string parameter)
		{
			HealController(336f);
			Vector2 offset = new Vector2 (826f, 38f);
			// Handlers differ only in their constants and in which heal and spawn variant they
			// call. A new handler follows this heal-then-spawn shape with its own values.
			SpawnShellAtPoint(0, 0, offset, CollisionType.HeroCollision, true, SpawnLane.Left);
			
		}
		
		public void Begine (string parameter)
		{
			Heal(40f);
			Vector2 offset = new Vector2 (-2f, 1f);
			SpawnShellAt(0, 0, offset, CollisionType.HeroCollision, false, SpawnLane.Right);
			
		}
		
		public void SpawnSecondHeroStrike (string parameter)
		{
			Heal(1453f);
			Vector2 offset = new Vector2 (1938f, 935f);
			SpawnShellAtPoint(1, 1, offset, CollisionType.HeroCollision, true, SpawnLane.Left);
			
		}
		
		public void SpawnUnitStrike (string parameter)
		{
			Heal(1880f);
			Vector2 offset = new Vector2 (1797f, 515f);
			SpawnShellAt(1, 0, offset, CollisionType.UnitCollision, false, SpawnLane.Right);
			
		}
		
		public void SpawnTimedUnitCollision (string parameter)
		{
			HealController(1958f);
			Vector2 offset = new Vector2 (1164f, 453f);
			SpawnShell(0, 0, offset, CollisionType.UnitCollision, false, SpawnLane.Left);
			
		}
		#endregion
		
	}
}
