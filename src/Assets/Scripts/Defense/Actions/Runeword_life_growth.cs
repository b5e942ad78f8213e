/*
 * Schedules ten heals on the active hero, one per second, with the first at zero delay.
 */
namespace Defense.Actions
{
	using System;
	using Defense.LevelGame;
	using UnityEngine;

	public class Runeword_life_growth : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			var interval = 1f;
			var count = 10;
			var amount = 0f;
			if (UnityEngine.Application.isPlaying)
			{
				var hero = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Each heal is 6% of max health, so 500 max health gives 30 per tick and 300 in
				// total.
				amount = hero.MaxHealth * 30f / 500f;
			}

			for (int i = 0; i < count; i++)
			{
				var delay = i * interval;
				this.DelayedCallback(delay, () => this.Heal(amount));
			}
		}
	}
}
