/*
 * Begine plays an opening light, two effects and a sound at once, then schedules two shell spawns
 * and a camera shake with a second light.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Meteor_create_02 : Defense.LevelGame.Action, IActionScript
	{
		// Methods

		private void rs()
		{
			SpawnShellAt(1, 0, default(Vector2), CollisionType.UnitCollision, false, SpawnLane.Right);
		}

		/// <summary>
		/// Spawns the shell at index 0, while rs spawns index 1, both in the right lane.
		/// </summary>
		private void rt()
		{
			SpawnShellAt(0, 0, default(Vector2), CollisionType.UnitCollision, false, SpawnLane.Right);
		}

		public void Begine(string parameter)
		{
			CreateLightEffect(0.7f, 0.5f, 1f, 0.3f, new Color32(255, 52, 0, 0));
			SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);
			SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Right);
			PlayAudioOneShot(0);
			// Timeline: shell 0 at 2.2 s, shake and flash 0.03 s later, shell 1 at 2.4 s.
			DelayedCallback(2.2f, new System.Action(rt));
			DelayedCallback(2.23f, new System.Action(() =>
			{
				ShakeCamera(0.7f);
				CreateLightEffect(0.1f, 0f, 1.5f, 3f, new Color32(255, 254, 157, 1));
			}));
			DelayedCallback(2.4f, new System.Action(rs));
		}

		public Meteor_create_02()
		{
		}
	}
}
