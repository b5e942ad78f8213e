/*
 * Test action that, when begun, shows a light effect and spawns an effect on the left lane at the
 * origin, then schedules a shell spawn on the right lane; the argument is ignored.
 */
using UnityEngine;

using System;
using Defense.LevelGame;

#pragma warning disable 0219, 0649, 0675, 1587, 1633, 0618, 0169, 0067,0414,0108
#pragma warning disable 0109,0168
namespace Defense.Actions
{
	public class Test_FX : Defense.LevelGame.Action, IActionScript
	{
		public Test_FX()
		{
		}
		/// <summary>
		/// Runs only through the delayed callback in Begine, so the shell comes after the effects
		/// rather than with them.
		/// </summary>
		private void sd()
		{
			Vector2 position = new UnityEngine.Vector2(0f, 0f);
			SpawnShellAt(0, 0, position, CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		public void Begine(string argument)
		{
			CreateLightEffect(0f, 0f, 0.1f, 5f, new UnityEngine.Color32(255, 255, 255, 1));
			SpawnEffectFromOthers(0, 0, new UnityEngine.Vector2(0f, 0f), false, SpawnLane.Left);
			DelayedCallback(0.5f, sd);
		}
	}
}
#pragma warning restore 0219, 0649, 0675, 1587, 1633, 0618, 0169, 0067, 0414, 0108
