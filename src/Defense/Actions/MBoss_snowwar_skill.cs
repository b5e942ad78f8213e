/*
 * Scripted boss skill that, once its event begins, briefly shakes the camera and spawns three
 * hero-colliding shells at height 6.5 in the left lane: one centred and two at random sides.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class MBoss_snowwar_skill : Defense.LevelGame.Action, IScriptedAction
	{
		public void Begine(string eventName)
		{
			ShakeCamera(0.2f);
			SpawnShellAt(0, 0, new UnityEngine.Vector2(0f, 6.5f), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
			// Integer Random.Range excludes 6, so this shell's x is 2 to 5; the next shell negates
			// its own roll, giving -5 to -2.
			SpawnShellAt(0, 0, new UnityEngine.Vector2((float)UnityEngine.Random.Range(2, 6), 6.5f), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
			SpawnShellAt(0, 0, new UnityEngine.Vector2((float)(-UnityEngine.Random.Range(2, 6)), 6.5f), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
		}
	}
}
