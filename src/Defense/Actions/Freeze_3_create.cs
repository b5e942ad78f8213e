/*
 * Spawns an effect and plays a sound on the right lane, then launches a shell there after a short
 * delay.
 */
using UnityEngine;

using Defense.LevelGame;

namespace Defense.Actions
{
	public class Freeze_3_create: Action, IActionScript
	{
		public void Begine(string id)
		{
			Vector2 BT=new Vector2(0,0);
			SpawnEffectFromOthers(1, 0, BT, false, SpawnLane.Right);
			PlayAudioOneShot(0);
			// The shell spawns 0.4 seconds after the effect and sound.
			DelayedCallback(0.4f, LaunchShell);
		}

		private void LaunchShell()
		{
			SpawnShellAt(0, 0, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
		}
	}
}
