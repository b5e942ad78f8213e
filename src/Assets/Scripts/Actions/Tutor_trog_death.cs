/*
 * When Begine runs, spawns entry 0 from the controller and then calls the wait timer's wave-start
 * step.
 */
using System;

namespace Defense.Actions
{
	public class Tutor_trog_death : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string eventName)
		{
			this.SpawnEmptyFromController(0);
			Defense.LevelGame.WaitTimer.LogWaveStartAndResume();
		}
	}
}
