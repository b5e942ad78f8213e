/*
 * Scripted action that, when begun, spawns an effect on the right lane, then a shell that collides
 * with heroes; its parameter is ignored.
 */
using Defense.LevelGame;

namespace Defense.Actions
{
	public class C_trog_spit : global::Defense.LevelGame.Action, global::IScriptedAction
	{
		public void Begine(string parameter)
		{
			this.SpawnEffectFromOthers(2, 0, default(global::UnityEngine.Vector2), false, global::Defense.LevelGame.SpawnLane.Right);
			// Fixed offset passed to the shell spawn as its position.
			global::UnityEngine.Vector2 vector = new global::UnityEngine.Vector2(-0.45f, 3.2f);
			this.SpawnShellAt(0, 0, vector, global::Defense.LevelGame.CollisionType.HeroCollision, false, global::Defense.LevelGame.SpawnLane.Right);
		}
	}
}
