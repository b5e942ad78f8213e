/*
 * Begine spawns one effect at a fixed left-lane point and plays a sound, then schedules a
 * follow-up sound and ten delayed DropShell calls, each spawning a shell with unit collision and
 * its own sound.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions {
	public class FamiliarAction : Action , IActionScript {
		public void Begine(string parameter) {
			float interval;
			int count;
			int index;
			float delay;
			interval = 1.6f;
			count = 10;
			Vector2 position;
			position = new Vector2(-1.8f,3.1f);
			SpawnEffectFromOthers(0,0,position,true,SpawnLane.Left);
			PlayAudioOneShot(0);
			DelayedCallback(16,new System.Action(PlayFollowUpSound));
			for(index=0; index < count; index++) {
				// With index 0 to 9, the delays run 0, 1.6, 3.2 … 14.4, so the first shell has no
				// delay and the last comes before the follow-up sound at 16.
				delay = index * interval;
				DelayedCallback(delay,new System.Action(DropShell));
			}
		}
		void PlayFollowUpSound() {
			PlayAudioOneShot(1);
		}
		void DropShell() {
			Vector2 position;
			position = new Vector2(-1.2f,3.7f);
			SpawnShellAt(0,0,position,CollisionType.UnitCollision,false,SpawnLane.Left);
			PlayAudioOneShot(2);
		}
		public FamiliarAction() {
		}
	}
}
