/*
 * Scripted action whose Begine spawns a shell with UnitCollision in the Right lane.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class BalisticCreatShell : Action, IScriptedAction
	{
		public void Begine(string debug)
		{
			SpawnShellAt (0, 0, new Vector2(0.0f, 0.0f), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
	}
}
