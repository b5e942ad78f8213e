/*
 * Plays a skill as a row of strikes moving left along y = 0. Begine fires the first strike at x =
 * -3 at once and schedules three more through DelayedCallback, and each strike spawns a
 * hero-colliding shell and an effect at the same point on the right lane.
 */
using Defense.LevelGame;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.Actions
{
	public class C_sham_yellow_skill : Defense.LevelGame.Action, IActionScript
	{
		/// <summary>
		/// The first delayed strike matches the one in Begine but lands 4 units further left.
		/// </summary>
		private void FireWaveNear()
		{
			Vector2 position = new Vector2(-7f, 0f);
			SpawnShellAt(0, 0, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
			position = new Vector2(-7f, 0f);
			SpawnEffectFromOthers(3, 0, position, false, Defense.LevelGame.SpawnLane.Right);
		}

		public C_sham_yellow_skill()
		{
		}

		/// <summary>
		/// This is the entry point for the skill, and eventName is not read. The camera shake and
		/// light flash run only once, before the first strike.
		/// </summary>
		public void Begine(string eventName)
		{
			ShakeCamera(0.2f);
			CreateLightEffect(0.2f, 1f, 0.5f, 1f, new Color32(255, 150, 0, 1));
			Vector2 position = new Vector2(-3f, 0f);
			SpawnShellAt(0, 0, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
			position = new Vector2(-3f, 0f);
			SpawnEffectFromOthers(3, 0, position, false, Defense.LevelGame.SpawnLane.Right);
			// The strikes step 4 units further left each time: -7 after 0.1, -11 after 0.3 and -15
			// after 0.5.
			DelayedCallback(0.1f, FireWaveNear);
			DelayedCallback(0.3f, FireWaveMid);
			DelayedCallback(0.5f, FireWaveFar);
		}

		private void FireWaveMid()
		{
			Vector2 position = new Vector2(-11f, 0f);
			SpawnShellAt(0, 0, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
			position = new Vector2(-11f, 0f);
			SpawnEffectFromOthers(3, 0, position, false, Defense.LevelGame.SpawnLane.Right);
		}

		private void FireWaveFar()
		{
			Vector2 position = new Vector2(-15f, 0f);
			SpawnShellAt(0, 0, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
			position = new Vector2(-15f, 0f);
			SpawnEffectFromOthers(3, 0, position, false, Defense.LevelGame.SpawnLane.Right);
		}
	}
}
