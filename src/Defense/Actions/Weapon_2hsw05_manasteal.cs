/*
 * On each event, restores mana equal to 5% of the active hero's maximum mana.
 */
using UnityEngine;
using Defense;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Weapon_2hsw05_manasteal : Action, IActionScript {
		public void Begine(string eventName)
		{
			HeroMechanic heromech = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
			
			RestoreMana(heromech.MaxMana*0.05f);
		}
	}
}
