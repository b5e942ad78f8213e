/*
 * Maps on/off triggers to inherited SpawnEmpty variants: every method ending in On passes 1, every
 * method ending in Off passes 0, and Begine passes 0 to SpawnEmptyFromController, just as
 * SetQuaternaryOff does.
 */
namespace Defense.Actions {
	public class CreateEmptyAction: Defense.LevelGame.Action, IActionScript {
		public void SetPrimaryOn(string argument) {
			SpawnEmpty(1);
		}
		
		public void SetSecondaryOn(string argument) {
			SpawnEmptyFromSkill(1);
		}
		
		public void SetTertiaryOff(string argument) {
			SpawnEmptyEffect(0);
		}
		
		public void SetQuaternaryOff(string argument) {
			SpawnEmptyFromController(0);
		}
		
		public void Begine(string argument) {
			SpawnEmptyFromController(0);
		}
		
		public void SetQuinaryOn(string argument) {
			SpawnEmptyFromItem(1);
		}
		
		public void SetSecondaryOff(string argument) {
			SpawnEmptyFromSkill(0);
		}
		
		public void SetQuinaryOff(string argument) {
			SpawnEmptyFromItem(0);
		}
	}
}
