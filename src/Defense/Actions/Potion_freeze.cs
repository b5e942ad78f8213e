/*
 * Runs a freeze potion: it flashes a cyan light, spawns an effect on the left lane, then fires a
 * unit-hitting shell on the right lane.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Potion_freeze : Action, IActionScript
	{
		public Potion_freeze()
		{
		}
		
		public void Begine(string parameter)
		{
			CreateLightEffect(0.5f, 0.2f, 1f, 1f, new Color32(0, 235, 255, 0));
			SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);
			// Aim points straight along positive x with no vertical part.
			Vector2 aim = new Vector2(9f, 0f);
			SpawnShellAt(0, 0, aim, CollisionType.UnitCollision, false, SpawnLane.Right);
		}
	}
}
