/*
 * Scripted action whose Begine spawns one shell on the right lane with vector (-3, 0) and hero
 * collision.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions;

public class Forest_tank_skill : Defense.LevelGame.Action, IScriptedAction
{
	public void Begine(string argument)
	{
		Vector2 vector = new Vector2(-3f, 0f);
		SpawnShellAt(0, 0, vector, CollisionType.HeroCollision, false, SpawnLane.Right);
	}
}
