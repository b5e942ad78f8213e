/*
 * Begine only calls ShakeCamera with 0.6 and ignores its action argument.
 */
namespace Defense.Actions {
	using Defense.LevelGame;
	using UnityEngine;

	public class BossJolting_02 : Action, IScriptedAction {
		public void Begine(string action) {
			ShakeCamera(0.6f);
		}
	}
}
