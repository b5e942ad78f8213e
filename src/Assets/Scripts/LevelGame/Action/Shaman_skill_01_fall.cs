/*
 * Schedules a skill's sound, effects and shells. Each public entry point plays one sound at once
 * and then queues two delayed callbacks: one spawns an effect and the other fires a shell. The
 * private helpers hold the fixed positions, collision types and lanes, so several entry points
 * share the same shell or effect. The two queued callbacks are independent, so their delays, not
 * the order they are queued in, decide which one runs first.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Shaman_skill_01_fall : Action, IActionScript
	{
		public void Begine(string arg)
		{
			PlayAudioOneShot(0);        
			// Both go through DelayedCallback, so the effect at 2 comes before the shell at 3.
			DelayedCallback(2f, SpawnRightEffect);
			DelayedCallback(3f, FireImpactShell);
		}
		
		private void FireFallingShell()			
		{
			// The position is a constant and is not taken from any target, so every caller fires
			// this shell at the same point.
			var position = new Vector2(1715f,467f);
			SpawnShell(0, 0, position, CollisionType.DummyCollision, true, SpawnLane.Left);
		}		
		private void FireImpactShell()			
		{
			var position = new Vector2(0f,0f);
			// Uses SpawnShellAt with a zero position and AnyCollision on the right lane. Begine,
			// StartSequence and several phases share it, so a change here changes all of them.
			SpawnShellAt(0, 0, position, CollisionType.AnyCollision, false, SpawnLane.Right);
		}
		
		private void SpawnRightEffect()			
		{
			SpawnEffectFromOthers(1, 0, Vector2.zero, false, SpawnLane.Right);
		}
		public void StartSequence(string arg)
		{
			PlayBgm(0);        
			DelayedCallback(1500f, SpawnLeftNode);
			DelayedCallback(1641f, FireImpactShell);
		}
		
		private void SpawnLeftNode()			
		{
			SpawnEffectNode(1, 0, Vector2.zero, false, SpawnLane.Left);
		}		
		
		/// <summary>
		/// The body matches SpawnLeftNode. ScheduleFirstPhase queues this one through
		/// DelayedCallbackAlt.
		/// </summary>
		private void SpawnLeftNodeAlt()			
		{
			SpawnEffectNode(1, 0, Vector2.zero, false, SpawnLane.Left);
		}		
		public void ScheduleFirstPhase(string arg)
		{
			PlayAudioOnAsset(0);        
			DelayedCallbackAlt(558f, SpawnLeftNodeAlt);
			// This is queued second but has the smaller delay (59 against 558), so if both
			// callback variants count in the same units, the shell fires before the node.
			DelayedCallback(59f, FireFallingShell);
		}
		public void ScheduleSecondPhase(string arg)
		{
			PlayAudioOnAsset(0);        
			DelayedCallbackAlt(388f, SpawnRightNode);
			DelayedCallback(1272f, FireImpactShell);
		}
		
		private void SpawnRightNode()			
		{
			SpawnEffectNode(0, 0, Vector2.zero, false, SpawnLane.Right);
		}		
		public void ScheduleThirdPhase(string arg)
		{
			PlayAudioFromController(1);        
			DelayedCallback(1486f, SpawnControllerEffect);
			// Both use DelayedCallback, and 596 is below 1486, so the shell fires first even
			// though it is queued second.
			DelayedCallback(596f, FireFallingShell);
		}
		
		private void SpawnControllerEffect()			
		{
			SpawnEffectFromController(1, 0, Vector2.zero, false, SpawnLane.Left);
		}		
		public void ScheduleFourthPhase(string arg)
		{
			PlayAudioOnAsset(0);        
			DelayedCallbackAlt(1946f, SpawnLeftEffect);
			DelayedCallback(1117f, FireHeavyShell);
		}
		
		private void FireHeavyShell()			
		{
			var position = new Vector2(1094f,893f);
			SpawnShellAt(1, 0, position, CollisionType.AnyCollision, true, SpawnLane.Left);
		}		
		private void SpawnLeftEffect()			
		{
			SpawnEffect(0, 1, Vector2.zero, false, SpawnLane.Left);
		}
		public void ScheduleEighthPhase(string arg)
		{
			PlayAudioOnAsset(0);        
			DelayedCallbackAlt(913f, SpawnLeftNode);
			DelayedCallback(1040f, FireImpactShell);
		}
		
		public void ScheduleSixthPhase(string arg)
		{
			PlayAudioOnAsset(0);        
			DelayedCallbackAlt(248f, SpawnRightEffect);
			// Both callbacks here go through DelayedCallbackAlt. The other entry points mix the
			// two variants or use only DelayedCallback.
			DelayedCallbackAlt(595f, FireImpactShell);
		}
		public void ScheduleSeventhPhase(string arg)
		{
			PlayAudioOnAsset(0);        
			DelayedCallback(1934f, SpawnLeftEffect);
			DelayedCallbackAlt(182f, FireSideShell);
		}
		public void ScheduleFifthPhase(string arg)
		{
			// Among the phase methods, this is the only one that plays through PlayAudioFromItem.
			PlayAudioFromItem(1);        
			DelayedCallback(1729f, SpawnRightNode);
			DelayedCallback(1254f, FireSideShell);
		}
		
		private void FireSideShell()			
		{
			// Fixed position with HeroCollision. The fifth and seventh phases both queue this
			// shell.
			var position = new Vector2(1043f,77f);
			SpawnShell(0, 1, position, CollisionType.HeroCollision, false, SpawnLane.Left);
		}
	}
}
