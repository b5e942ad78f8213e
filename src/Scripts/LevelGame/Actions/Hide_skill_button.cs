/*
 * Action that hides the level GUI's skip button and ignores its argument.
 */
using Defense.GUI;
using Defense.LevelGame;
using System;
using UnityEngine;

namespace Defense.Actions
{
	public class Hide_skill_button : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			FindObjectOfType<LevelGameGUIController>().SkipButton.gameObject.SetActive(false);
		}
	}
}
