/*
 * Restores half of the active hero's maximum mana and health when the action begins; for example,
 * MaxMana 80 gives 40 mana.
 */
using System;

using Defense.LevelGame;
using Telravo;

namespace Defense.Actions
{
	public class Potion_rest_small : Defense.LevelGame.Action, IActionScript {

		public Potion_rest_small() {
		}

		public void Begine(string parameter){
		float healthAmount=0f;
		float manaAmount=0f;
			// Outside play mode both amounts stay zero, yet RestoreMana and Heal are still called
			// with 0.
			if ((UnityEngine.Application.isPlaying)) {
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				manaAmount = (hero.MaxMana * 0.5f);
				healthAmount = (hero.MaxHealth * 0.5f);
			}
			RestoreMana(manaAmount);
			Heal(healthAmount);
		}
	}
}
