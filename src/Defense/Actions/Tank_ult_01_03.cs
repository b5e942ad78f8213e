using UnityEngine;
using Defense;
using Defense.LevelGame;


namespace Defense.Actions
{
	public class Tank_ult_01_03 : Action, IScriptedAction
	{
		public void Begine(string parameter)
		{
			// The effect spawns at once; shells follow from 1.9 to 2.6 seconds later, and the
			// pairs at 2.3 and 2.6 spawn together at mirrored x positions.
			SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);
			creat(0, 1.9f, new Vector2(7f, 0.4f));
			creat(0, 2.1f, new Vector2(9f, -0.3f));
			creat(0, 2.3f, new Vector2(5f, -0.3f));
			creat(0, 2.3f, new Vector2(11f, 0.1f));
			creat(0, 2.6f, new Vector2(13f, 0f));
			creat(0, 2.6f, new Vector2(3f, 0f));
		}

		public void creat(int lane, float delay, Vector2 position)
		{
			// Each call's closure keeps its own lane and position, so every scheduled shell spawns
			// where it was requested.
			DelayedCallback(delay, delegate
			{
				SpawnShellAt(lane, 0, position, CollisionType.UnitCollision, false, SpawnLane.Right);
			});
		}
	}
}
