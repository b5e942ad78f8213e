/*
 * Aims boss attacks at the hero. Each public method reads the hero's position and stores its
 * offset from this object in targetOffset. It then spawns an effect at that offset and queues one
 * delayed shell. The shell helpers take no parameters and read targetOffset when the callback
 * runs, not when it is queued, so the field is the only link between an attack and its shell.
 * Outside play mode the hero is not looked up, and each method falls back to its own constant
 * target point.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Snow_tankboss_attack : Action, IActionScript
	{
		/// <summary>
		/// Holds the last computed offset from this object to the target. Every public method
		/// overwrites it and every shell helper reads it. If a second attack starts before the
		/// first attack's delayed shell fires, that shell uses the newer offset.
		/// </summary>
		private Vector2 targetOffset;
		public void Begine(string arg)
		{
			var targetX = 0f;
			var targetY = 0f;
			// Application.isPlaying is false in the editor outside play mode. There the
			// LevelController singleton is not consulted, and Begine's fallback of the origin
			// makes the offset the negation of this object's position.
			if (Application.isPlaying) 
			{
				var heroTransform = Telravo.Singleton<LevelController>.Instance2.HeroTransform;
				targetX = heroTransform.position.x;
				targetY = heroTransform.position.y;
			}
			
			// For example, with the hero at (5, 3) and this object at (2, 1), the offset is (3,
			// 2). Only x and y are used, so any z difference is dropped.
			targetOffset = new Vector2(targetX - transform.position.x, targetY - transform.position.y);
			
			// This local copy goes to the spawn. The field itself is what the delayed shell reads
			// later.
			var offset = targetOffset;
			SpawnEffectFromOthers(1, 0, offset, false, SpawnLane.Right);
			// FireImpactShell reads targetOffset again when it runs, not now.
			DelayedCallback(1f, FireImpactShell);
		}
		public void LaunchFinalWaveAtTarget(string arg)
		{
			// Fallback target for when the game is not playing. With this object at (295, 508),
			// the offset would be (1000, 1000).
			var targetX = 1295f;
			var targetY = 1508f;
			if (Application.isPlaying) 
			{
				var heroTransform = Telravo.Singleton<LevelController>.Instance2.HeroTransform;
				targetX = heroTransform.position.x;
				targetY = heroTransform.position.y;
			}
			
			targetOffset = new Vector2(targetX - transform.position.x, targetY - transform.position.y);
			
			var offset = targetOffset;
			SpawnEffectNode(1, 0, offset, false, SpawnLane.Right);
			DelayedCallback(94f, FireArcShell);
		}
		
		private void FireArcShell()			
		{
			var offset = targetOffset;
			// Fires with HeroCollision and the true flag on the left lane. The final wave and the
			// burst both queue it.
			SpawnShell(0, 1, offset, CollisionType.HeroCollision, true, SpawnLane.Left);
		}	
		private void FireImpactShell()			
		{
			var offset = targetOffset;
			SpawnShellAt(0, 0, offset, CollisionType.AnyCollision, false, SpawnLane.Right);
		}
		
		private void FirePointShell()			
		{
			var offset = targetOffset;
			// Uses SpawnShellAtPoint with UnitCollision. Only LaunchLowWaveAtTarget queues it.
			SpawnShellAtPoint(0, 1, offset, CollisionType.UnitCollision, false, SpawnLane.Right);
		}	
		public void LaunchCrossWaveAtTarget(string arg)
		{
			var targetX = 213f;
			var targetY = 1744f;
			if (Application.isPlaying) 
			{
				var heroTransform = Telravo.Singleton<LevelController>.Instance2.HeroTransform;
				targetX = heroTransform.position.x;
				targetY = heroTransform.position.y;
			}
			
			targetOffset = new Vector2(targetX - transform.position.x, targetY - transform.position.y);
			
			var offset = targetOffset;
			SpawnEffectFromController(1, 0, offset, false, SpawnLane.Left);
			DelayedCallback(1957f, FireUnitShell);
		}
		public void LaunchLeftWaveAtTarget(string arg)
		{
			var targetX = 860f;
			var targetY = 1711f;
			if (Application.isPlaying) 
			{
				var heroTransform = Telravo.Singleton<LevelController>.Instance2.HeroTransform;
				targetX = heroTransform.position.x;
				targetY = heroTransform.position.y;
			}
			
			targetOffset = new Vector2(targetX - transform.position.x, targetY - transform.position.y);
			
			var offset = targetOffset;
			SpawnEffectFromController(0, 0, offset, true, SpawnLane.Right);
			// Queues the same shell as the cross wave, but through DelayedCallbackAlt and after a
			// right-lane effect with the true flag.
			DelayedCallbackAlt(1859f, FireUnitShell);
		}
		public void ScheduleBurstAtTarget(string arg)
		{
			var targetX = 908f;
			var targetY = 1079f;
			if (Application.isPlaying) 
			{
				var heroTransform = Telravo.Singleton<LevelController>.Instance2.HeroTransform;
				targetX = heroTransform.position.x;
				targetY = heroTransform.position.y;
			}
			
			targetOffset = new Vector2(targetX - transform.position.x, targetY - transform.position.y);
			
			var offset = targetOffset;
			SpawnEffectFromOthers(0, 1, offset, true, SpawnLane.Right);
			DelayedCallbackAlt(1284f, FireArcShell);
		}
		
		private void FireGroundShell()			
		{
			var offset = targetOffset;
			// This is the only shell here with TowerCollision. LaunchHighWaveAtTarget queues it.
			SpawnShell(0, 0, offset, CollisionType.TowerCollision, false, SpawnLane.Left);
		}	
		public void LaunchDiagonalWaveAtTarget(string arg)
		{
			var targetX = 839f;
			var targetY = 1005f;
			if (Application.isPlaying) 
			{
				var heroTransform = Telravo.Singleton<LevelController>.Instance2.HeroTransform;
				targetX = heroTransform.position.x;
				targetY = heroTransform.position.y;
			}
			
			targetOffset = new Vector2(targetX - transform.position.x, targetY - transform.position.y);
			
			var offset = targetOffset;
			SpawnEffect(1, 1, offset, false, SpawnLane.Left);
			DelayedCallback(1899f, FireImpactShell);
		}
		
		private void FireUnitShell()			
		{
			var offset = targetOffset;
			// The cross, left, paired, right and centre-line waves all share this shell, so a
			// change here changes all five.
			SpawnShellAt(1, 0, offset, CollisionType.UnitCollision, false, SpawnLane.Left);
		}	
		public void LaunchLowWaveAtTarget(string arg)
		{
			var targetX = 691f;
			var targetY = 1671f;
			if (Application.isPlaying) 
			{
				var heroTransform = Telravo.Singleton<LevelController>.Instance2.HeroTransform;
				targetX = heroTransform.position.x;
				targetY = heroTransform.position.y;
			}
			
			targetOffset = new Vector2(targetX - transform.position.x, targetY - transform.position.y);
			
			var offset = targetOffset;
			SpawnEffectFromController(0, 0, offset, true, SpawnLane.Left);
			DelayedCallbackAlt(1783f, FirePointShell);
		}
		public void LaunchPairedWaveAtTarget(string arg)
		{
			var targetX = 947f;
			var targetY = 1459f;
			if (Application.isPlaying) 
			{
				var heroTransform = Telravo.Singleton<LevelController>.Instance2.HeroTransform;
				targetX = heroTransform.position.x;
				targetY = heroTransform.position.y;
			}
			
			targetOffset = new Vector2(targetX - transform.position.x, targetY - transform.position.y);
			
			var offset = targetOffset;
			SpawnEffectFromOthers(1, 1, offset, true, SpawnLane.Left);
			DelayedCallbackAlt(1174f, FireUnitShell);
		}
		public void LaunchRightWaveAtTarget(string arg)
		{
			var targetX = 530f;
			var targetY = 1168f;
			if (Application.isPlaying) 
			{
				var heroTransform = Telravo.Singleton<LevelController>.Instance2.HeroTransform;
				targetX = heroTransform.position.x;
				targetY = heroTransform.position.y;
			}
			
			targetOffset = new Vector2(targetX - transform.position.x, targetY - transform.position.y);
			
			var offset = targetOffset;
			SpawnEffectFromController(0, 1, offset, true, SpawnLane.Left);
			DelayedCallbackAlt(1803f, FireUnitShell);
		}
		public void LaunchCenterLineAtTarget(string arg)
		{
			var targetX = 1824f;
			var targetY = 94f;
			if (Application.isPlaying) 
			{
				var heroTransform = Telravo.Singleton<LevelController>.Instance2.HeroTransform;
				targetX = heroTransform.position.x;
				targetY = heroTransform.position.y;
			}
			
			// The fallback constants are absolute positions. Subtracting this object's position
			// turns them into an offset, so the same constants give different offsets as this
			// object moves.
			targetOffset = new Vector2(targetX - transform.position.x, targetY - transform.position.y);
			
			var offset = targetOffset;
			SpawnEffectNode(0, 1, offset, false, SpawnLane.Left);
			DelayedCallback(1808f, FireUnitShell);
		}
		public void LaunchHighWaveAtTarget(string arg)
		{
			var targetX = 1759f;
			var targetY = 239f;
			if (Application.isPlaying) 
			{
				var heroTransform = Telravo.Singleton<LevelController>.Instance2.HeroTransform;
				targetX = heroTransform.position.x;
				targetY = heroTransform.position.y;
			}
			
			targetOffset = new Vector2(targetX - transform.position.x, targetY - transform.position.y);
			
			var offset = targetOffset;
			// The flag is true here, as in the left, burst, low, paired and right waves. Begine
			// and the final, cross, diagonal and centre-line attacks pass false.
			SpawnEffectFromController(1, 0, offset, true, SpawnLane.Right);
			// FireGroundShell uses whatever targetOffset holds when this delayed callback runs.
			DelayedCallbackAlt(1470f, FireGroundShell);
		}
	}
}
