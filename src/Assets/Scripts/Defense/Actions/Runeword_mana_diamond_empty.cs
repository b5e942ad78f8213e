/*
 * Only when the hero has more than 3% of max mana does it call RestoreMana with minus 5% of max
 * mana and heal 5% of max health.
 */
namespace Defense.Actions
{
	using System;
	using Defense.LevelGame;
	using UnityEngine;

	public class Runeword_mana_diamond_empty : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			var currentMana = 0f;
			var maxMana = 0f;
			var maxHealth = 0f;
			if (UnityEngine.Application.isPlaying)
			{
				var hero = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				currentMana = hero.CurrentMana;
				maxMana = hero.MaxMana;
				maxHealth = hero.MaxHealth;
			}

			var threshold = 3 / 100d;
			// With 200 max mana this needs more than 6 current mana; when not playing, 0 > 0 is
			// false and nothing runs.
			if (currentMana > maxMana * threshold)
			{
				this.RestoreMana((maxMana * (-5)) / 100f);
				this.Heal((maxHealth * (5)) / 100f);
			}
		}
	}
}
