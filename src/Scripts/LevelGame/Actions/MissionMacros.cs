/*
 * Begine ignores its argument and runs the same-named Defense.Macros macro with false, 1, 1.
 */
using Defense.LevelGame;
using Defense.Macros;
using System;
using UnityEngine;

namespace Defense.Actions
{
	public class MissionMacros : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			RunMacro<global::Defense.Macros.MissionMacros>(false, 1, 1);
		}
	}
}
