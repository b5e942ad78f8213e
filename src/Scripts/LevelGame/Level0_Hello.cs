/*
 * Action that shows content panel 0 at once, then panel 1 after two chained delays.
 */
using Defense.LevelGame;
using System;
using UnityEngine;

namespace Defense.Actions
{
	public class Level0_Hello : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			ShowContentPanelAlt(0, null);
			// The inner 0.5f delay starts only when the outer 1f delay fires, so panel 1 appears
			// after 1.5f in all.
			DelayedCallback(1f, () => {
				DelayedCallback(0.5f, ShowNextPanel);
				});
		}

		private void ShowNextPanel()
		{
			ShowContentPanelAlt(1, null);
		}
	}
}
