/*
 * Computes five percent of the active hero's maximum mana and passes it to the inherited
 * RestoreMana when the action begins.
 */
using UnityEngine;

namespace Defense.Actions
{
	public class Runeword_ice_mana: Defense.LevelGame.Action, IActionScript
	{
		public Runeword_ice_mana() { }
		public void  Begine(string argument)
		{
			float a = 0f;
			// Outside play mode the hero is not read and the amount stays zero.
			if (Application.isPlaying)
			{
				Defense.LevelGame.HeroMechanic b = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// For example, a MaxMana of 200 gives 10.
				a =(b.MaxMana*0.05f);
			}
			 RestoreMana(a);
		}
	}
}
