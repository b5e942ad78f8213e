/*
 * Each public method calls ResetController or ResetCore and then, in the same call, spawns one
 * effect at a zero offset. Nothing is delayed, so the spawn follows the reset immediately. The
 * methods differ only in which reset and spawn helper they call and in the indices, flag and lane
 * they pass.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Shaman_skill_deleted : Action, IActionScript
	{
		public void Begine(string arg)
		{
			ResetController();        
			SpawnEffectFromOthers(1, 0, Vector2.zero, false, SpawnLane.Right);
		}
		public void ClearSkillTwoLeft(string arg)
		{
			ResetCore();        
			// This is one of three methods here that pass true as the fourth argument; the others
			// pass false.
			SpawnEffectNode(0, 0, Vector2.zero, true, SpawnLane.Left);
		}
		public void ClearSkillTwoRight(string arg)
		{
			ResetCore();        
			SpawnEffectAt(0, 0, Vector2.zero, false, SpawnLane.Left);
		}
		public void ClearSkillFiveLeft(string arg)
		{
			ResetCore();        
			SpawnEffectFromController(1, 0, Vector2.zero, false, SpawnLane.Left);
		}
		public void ClearSkillFiveRight(string arg)
		{
			ResetCore();        
			SpawnEffectNode(1, 1, Vector2.zero, true, SpawnLane.Right);
		}
		public void ClearSkillSixRight(string arg)
		{
			ResetController();        
			SpawnEffectNode(1, 1, Vector2.zero, false, SpawnLane.Right);
		}
		public void ClearSkillSevenCenter(string arg)
		{
			ResetCore();        
			// Passes the left lane; ClearSkillThreeCenter passes the right one.
			SpawnEffectAt(1, 1, Vector2.zero, false, SpawnLane.Left);
		}
		public void ClearSkillOneRight(string arg)
		{
			ResetController();        
			SpawnEffectAt(0, 0, Vector2.zero, false, SpawnLane.Right);
		}
		public void ClearSkillSixLeft(string arg)
		{
			ResetController();        
			SpawnEffectFromOthers(0, 1, Vector2.zero, false, SpawnLane.Left);
		}
		public void ClearSkillOneLeft(string arg)
		{
			ResetCore();        
			SpawnEffectFromOthers(1, 0, Vector2.zero, true, SpawnLane.Right);
		}
		public void ClearSkillThreeCenter(string arg)
		{
			ResetCore();        
			SpawnEffectFromController(0, 1, Vector2.zero, false, SpawnLane.Right);
		}
		public void ClearSkillFourCenter(string arg)
		{
			ResetCore();        
			// This is the only method here that spawns through SpawnEffectOnController.
			SpawnEffectOnController(1, 1, Vector2.zero, false, SpawnLane.Left);
		}
		public void ClearSkillFourRight(string arg)
		{
			ResetController();        
			// This is the only method here that uses plain SpawnEffect.
			SpawnEffect(1, 0, Vector2.zero, false, SpawnLane.Right);
		}
	}
}
