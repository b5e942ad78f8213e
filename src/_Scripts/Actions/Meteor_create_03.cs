/*
 * Plays a scripted meteor strike: an opening light, two lane effects and a sound, then two
 * right-lane shells with a camera shake and flash between them.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Meteor_create_03 : Action, IScriptedAction 
	{
		public void Begine(string title)
		{
			CreateLightEffect(0.7f, 0.5f, 1f, 0.3f, new Color32(0xFF,0x34,0,0));
			SpawnEffectFromOthers(0, 0, Vector2.zero, false, SpawnLane.Left);
			SpawnEffectFromOthers(1, 0, Vector2.zero, true, SpawnLane.Right);
			PlayAudioOneShot(0);
			// The delays set the order: first shell at 2.2, shake at 2.23, second shell at 2.4.
			DelayedCallback(2.2f, SpawnFirstShell);
			DelayedCallback(2.23f, ShakeWithFlash);
			DelayedCallback(2.4f, SpawnSecondShell);
		}
		private void SpawnFirstShell()
		{
			SpawnShellAt(0, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
		}
		private void ShakeWithFlash()
		{
			ShakeCamera(1f);
			CreateLightEffect(0.1f, 0f, 1.5f, 3f, new Color32(0xFF,0xFE,0x9D,1));
		}
		private void SpawnSecondShell()
		{
			SpawnShellAt(1, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
		}
	}
}
