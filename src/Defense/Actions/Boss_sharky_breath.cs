/*
 * Launches a boss breath attack from the right lane: a leftward shell that collides with heroes, a
 * leftward effect, and a cyan light.
 */
using UnityEngine;

namespace Defense.Actions;

public class Boss_sharky_breath : Defense.LevelGame.Action, IActionScript
{
	public void Begine(string argument)
	{
		{
			Vector2 vector = new Vector2(-1f, 0f);
			SpawnShellAt(0, 0, vector, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		// The effect's leftward vector is four times the shell's.
		SpawnEffectFromOthers(0, 0, new Vector2(-4f, 0f), false, Defense.LevelGame.SpawnLane.Right);
		CreateLightEffect(1f, 0.3f, 1f, 1f, new Color32(0, 240, 255, 1));
	}
}
