/*
 * Each time the action begins, a roughly six percent random roll decides whether one shell spawns
 * at a fixed offset on the left lane.
 */
using Defense.LevelGame;

namespace Defense.Actions
{
	public class MShield_04_tentacle : Action, IActionScript
	{
		public MShield_04_tentacle ()
		{
		}
		public void Begine(string parameter)
		{
			float chance = UnityEngine.Random.Range(0f, 1f);
			// Range over 0 to 1 passes below 0.06 about six percent of the time; the parameter is
			// ignored.
			if (chance <0.06f)
			{
				UnityEngine.Vector2 offset = new UnityEngine.Vector2(1.4f,0.7f);
				SpawnShellAt(0,0,offset,Defense.LevelGame.CollisionType.UnitCollision,false,Defense.LevelGame.SpawnLane.Left);
			}
		}
	}
}
