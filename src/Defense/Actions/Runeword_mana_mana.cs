/*
 * Restores half the active hero's maximum mana when the action begins, then spawns an effect.
 */
using UnityEngine;
using Defense.LevelGame;
using Telravo;

namespace Defense.Actions
{
	public class Runeword_mana_mana : LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			float mana = 0f;
			// Outside play mode the hero is never read, so zero mana is restored.
			if (Application.isPlaying)
			{
				HeroMechanic heroMechanic = Singleton<LevelController>.Instance2.ActiveHero;
				mana = heroMechanic.MaxMana * 0.5f;
			}
			this.RestoreMana(mana);
			this.SpawnEffectFromOthers(0, 0, Vector2.zero, true, SpawnLane.Left);
		}
	}
}
