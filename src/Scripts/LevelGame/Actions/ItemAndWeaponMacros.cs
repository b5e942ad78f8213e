/*
 * Begine ignores its argument and runs the same-named Defense.Macros macro with false, 0, 0.
 */
using Defense.LevelGame;
using Defense.Macros;
using System;
using UnityEngine;

namespace Defense.Actions
{
	public class ItemAndWeaponMacros : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			RunMacro<global::Defense.Macros.ItemAndWeaponMacros>(false, 0, 0);
		}
	}
}
