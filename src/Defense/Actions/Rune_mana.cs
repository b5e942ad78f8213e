/*
 * Restores a fifth of the active hero's maximum mana when the script begins (50 gives 10), then
 * spawns an effect.
 */
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Rune_mana : Action, IActionScript
	{
		public void Begine(string argument)
		{
			float a = 0f;
			// Outside play mode the hero is not read, so zero mana is restored.
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				a = hero.MaxMana * 0.2f;
			}
			RestoreMana(a);
			SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Left);
		}
	}
}
