/*
 * Heals the active hero by half of its max health at once, then spawns an effect.
 */
namespace Defense.Actions
{
	using System;
	using Defense.LevelGame;
	using UnityEngine;

	public class Runeword_life_life : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			// Stays zero when not playing, so the hero lookup only happens in play mode.
			var amount = 0f;
			if (UnityEngine.Application.isPlaying)
			{
				var hero = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				amount = hero.MaxHealth * 0.5f;
			}

			this.Heal(amount);
			this.SpawnEffectFromOthers(0, 0, new Vector2(0, 0), true, Defense.LevelGame.SpawnLane.Left);
		}
	}
}
