/*
 * Shows content panel 1 of this scripted action 0.6 seconds after it begins, ignoring the
 * argument.
 */
using Defense.GUI;
using Defense.LevelGame;
using Defense.LevelUp;
using UnityEngine;

namespace Defense.Actions
{
	public class Forest_tank_death : Action, IScriptedAction
	{
		public void Begine(string argument)
		{
			this.DelayedCallback(0.6f, new System.Action(this.ShowNextContent));
		}

		private void ShowNextContent()
		{
			this.ShowContentPanelAlt(1, null);
		}
	}
}
