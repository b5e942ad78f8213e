/*
 * Scripted action that resets the controller, then spawns a right-lane effect and an empty from
 * the controller; its parameter is ignored.
 */
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Jelly_Shell : global::Defense.LevelGame.Action, global::IScriptedAction
	{
		public void Begine(string parameter)
		{
			this.ResetController();
			this.SpawnEffectFromOthers(3, 0, default(global::UnityEngine.Vector2), false, global::Defense.LevelGame.SpawnLane.Right);
			this.SpawnEmptyFromController(0);
		}
	}
}
