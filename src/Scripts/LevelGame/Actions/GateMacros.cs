/*
 * Action that runs the gate macro and ignores its argument.
 */
using Defense.LevelGame;
using Defense.Macros;
using System;
using UnityEngine;

namespace Defense.Actions
{
	public class GateMacros : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			// global:: is needed because this class's own name shadows the macro type.
			RunMacro<global::Defense.Macros.GateMacros>(false, 0, 0);
		}
	}
}
