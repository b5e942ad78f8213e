/*
 * Schedules ten mana restores at delays 0 through 9, each worth 6% of the active hero's MaxMana,
 * read once when Begine runs.
 */
using System;
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Runeword_mana_growth : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			float num = 1f;
			int num2 = 10;
			float mana_cost = 0f;
			// Outside play mode the hero lookup is skipped, so mana_cost stays 0 and every tick
			// restores nothing.
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				mana_cost = hero.MaxMana * 0.06f;
			}
			for (int i = 0; i < num2; i++)
			{
				// With num at 1, delays run 0, 1, …, 9, so the first restore is scheduled with no
				// delay.
				float delay = (float)i * num;
				this.DelayedCallback(delay, delegate()
				{
					this.RestoreMana(mana_cost);
				});
			}
		}

		public Runeword_mana_growth()
		{
		}
	}
}
