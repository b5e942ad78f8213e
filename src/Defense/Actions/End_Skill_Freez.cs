/*
 * Action script whose Begine ignores its argument and calls SpawnEffectFromOthers once for the
 * right lane.
 */
using Defense.LevelGame;

namespace Defense.Actions
{
	public class End_Skill_Freez : Action, IActionScript
	{
		public End_Skill_Freez()
		{
		}

		public void Begine(string argument)
		{
			// default(UnityEngine.Vector2) passes a zero vector.
			SpawnEffectFromOthers(1, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
		}
	}
}
