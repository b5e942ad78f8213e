/*
 * Restores mana as a percentage of the active hero's maximum mana, or restores zero outside play
 * mode.
 */
using System;
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Weapon_1hsw04_manasteal : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			float num = 0f;
			if (Application.isPlaying)
			{
				HeroMechanic activeHero = LevelController.Instance2.ActiveHero;
				// GetFloatValue(0) is a percent, so MaxMana 200 with value 15 gives 200 * 15 *
				// 0.01 = 30.
				num = activeHero.MaxMana * GetFloatValue(0) * 0.01f;
			}
			RestoreMana(num);
		}
	}
}
