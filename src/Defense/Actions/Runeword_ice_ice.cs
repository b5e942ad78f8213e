/*
 * Action script that, when begun, shows a light effect and then spawns one unit-colliding shell on
 * the right lane.
 */
namespace Defense.Actions
{
	public class Runeword_ice_ice : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string args)
		{
			CreateLightEffect(0.5f, 0.2f, 1f, 1f, new UnityEngine.Color32((byte)0, (byte)235, (byte)255, (byte)0));
			SpawnShellAt(0, 0, new UnityEngine.Vector2(9f, 0f), Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public Runeword_ice_ice()
		{
		}
	}

}
