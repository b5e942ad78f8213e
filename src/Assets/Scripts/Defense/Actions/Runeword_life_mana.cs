/*
 * Restores a third of the active hero's max mana and max health, then spawns an effect.
 */
namespace Defense.Actions
{
	using System;
	using Defense.LevelGame;
	using UnityEngine;

	public class Runeword_life_mana : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			var health = 0f;
			var mana = 0f;
			if (UnityEngine.Application.isPlaying)
			{
				var hero = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Both amounts use 0.33, so 300 max mana gives 99 mana rather than 100.
				mana = hero.MaxMana * 0.33f;
				health = hero.MaxHealth * 0.33f;
			}

			this.RestoreMana(mana);
			this.Heal(health);
			this.SpawnEffectFromOthers(0, 0, new Vector2(0, 0), true, Defense.LevelGame.SpawnLane.Left);
		}
	}
}
