/*
 * Passes RestoreMana 33% of the active hero's maximum mana, e.g. 40 for MaxMana 120.
 */
using System;
using Defense.LevelGame;

using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Drop_mana : Defense.LevelGame.Action, IScriptedAction
	{
		public void Begine(String parameter)
		{
			float amount = 0;
			
			// Outside play mode the hero is never read, so RestoreMana receives zero.
			if (Application.isPlaying)
			{
				HeroMechanic mech = Singleton<LevelController>.Instance2.ActiveHero;

				amount = mech.MaxMana * 0.33f;
			}
			
			RestoreMana(amount);
		}
	}
}
