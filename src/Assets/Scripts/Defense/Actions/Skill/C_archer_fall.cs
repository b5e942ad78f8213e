/*
 * Picks one of three effect indices at random, spawns it on the right lane, then queues a shell
 * that collides with heroes after 3.8.
 */
using Defense.LevelGame;
using System;
using UnityEngine;

namespace Defense.Actions
{
	public class C_archer_fall : Defense.LevelGame.Action, IScriptedAction
	{
		public void Begine(String argument)
		{
			int num = 0;
			// The integer Range excludes 10, giving 0 to 9: 0–4 keeps index 0 (50%), 5–8 gives 1
			// (40%), and 9 gives 2 (10%) plus a ShowView call.
			int num2 = UnityEngine.Random.Range(0, 10);
			if (num2 < 9 && num2 > 4)
			{
				num = 1;
			}
			else if (num2 >= 9)
			{
				num = 2;
				DelayedCallback(0.8f, delegate
				{
					ShowView();
				});
			}
			SpawnEffectFromOthers(num, 0, default(UnityEngine.Vector2), false, SpawnLane.Right);
			DelayedCallback(3.8f, delegate
			{
				SpawnShellAt(0, 0, default(UnityEngine.Vector2), CollisionType.HeroCollision, false, SpawnLane.Right);
			});
		}
	}
}
