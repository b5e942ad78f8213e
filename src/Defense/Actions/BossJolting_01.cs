/*
 * Begine only plays audio clip 1 and ignores its action argument.
 */
namespace Defense.Actions {
	using Defense.LevelGame;

	public class BossJolting_01 : Action, IScriptedAction {
		public void Begine(string action) {
			PlayAudioOneShot(1);
		}
	}
}
