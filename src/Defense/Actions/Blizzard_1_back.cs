/*
 * After a 0.6-second delay, calls Heal and RestoreMana with amounts that are fixed when Begine
 * runs.
 */
using System;
using UnityEngine;
using Telravo;
using Defense.LevelGame;

namespace Defense.Actions{
	public class Blizzard_1_back: Defense.LevelGame.Action, IActionScript{
		public void Begine(string args){
			float heal = 0f;
			int mana = 0;
			// Outside play mode both amounts stay zero. For example, a MaxHealth of 200 gives a
			// heal of 20.
			if(Application.isPlaying) {Defense.LevelGame.HeroMechanic hero = LevelController.Instance2.ActiveHero; heal = hero.MaxHealth * 0.1f; mana = 10;}
			DelayedCallback(0.6f, delegate(){
				Heal(heal);
				RestoreMana(mana);
				
			});
		}
	}
}
