/*
 * Heals by 3% of the active hero's maximum health, then spawns an effect on the left lane.
 */
using System;
using UnityEngine;
using Telravo;
using Defense;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Runesword_heal : LevelGame.Action, IScriptedAction
	{
		public void Begine(string parameter)
		{
			float num = 0f;
			// Outside play mode Heal gets 0; in play, MaxHealth 200 heals 6.
			if (Application.isPlaying)
			{
				HeroMechanic heroMechanic = Singleton<LevelController>.Instance2.ActiveHero;
				num = heroMechanic.MaxHealth * 0.03f;
			}
			Heal(num);
			SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);
		}
	}
}
