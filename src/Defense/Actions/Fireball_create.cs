/*
 * Starting this action spawns an effect and plays a sound, then spawns a unit-colliding shell 0.8
 * seconds later.
 */
using System;
using UnityEngine;
namespace Defense.Actions
{
	public class Fireball_create : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string param)
		{
			SpawnEffectFromOthers(0, 0, default(UnityEngine.Vector2), false, Defense.LevelGame.SpawnLane.Right);
			PlayAudioOneShot(0);
			// rg is only reached through this delay, so the shell always follows the effect.
			DelayedCallback(0.8f, new System.Action(rg));
		}
		void rg()
		{
			SpawnShellAt(0, 0, new UnityEngine.Vector2(0.5f, 0f), Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
	}
}
