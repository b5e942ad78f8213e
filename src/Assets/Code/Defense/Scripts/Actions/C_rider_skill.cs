/*
 * Twenty-two scripted handlers each take two steps: spawn an effect through one of six spawn
 * variants, then start or play an action by index 0 or 1. Every spawn passes new Vector2(), a zero
 * offset, so spawns differ only in variant, the two integer indices, the flag and the lane. The
 * class declares no fields, and every call goes through the inherited Action helpers.
 */
using System;
using UnityEngine;
using Defense.LevelGame;
using Action = Defense.LevelGame.Action;

namespace Defense.Actions
{

	public class C_rider_skill : Action, IScriptedAction
	{
		#region IScriptedAction implementation
		public void CastPrimaryHeroBurst (string parameter)
		{
			SpawnEffectNode(5, 0, new Vector2(), false, SpawnLane.Left);
			// In every handler the follow-up call comes after the spawn. Five follow-up variants
			// appear: PlayActionCoroutine, PlayAction, StartAction, StartActionFromItems and
			// StartActionFromUnit.
			PlayActionCoroutine(0);
		}
		
		public void CastSecondaryHeroSurge (string parameter)
		{
			SpawnEffectFromController(7, 0, new Vector2(), true, SpawnLane.Left);
			StartActionFromItems(0);
		}
		
		public void CastUnitPulse (string parameter)
		{
			SpawnEffectFromOthers(0, 1, new Vector2(), false, SpawnLane.Right);
			PlayActionCoroutine(0);
		}
		
		public void CastHeavyWave (string parameter)
		{
			SpawnEffectOnController(7, 0, new Vector2(), true, SpawnLane.Left);
			PlayActionCoroutine(1);
		}
		
		public void CastUnitWave (string parameter)
		{
			SpawnEffectOnController(6, 1, new Vector2(), true, SpawnLane.Right);
			// CastUnitMend spawns with exactly these arguments. The two handlers differ only in
			// following with StartAction(0) here and PlayActionCoroutine(0) there.
			StartAction(0);
		}
		
		public void CastMinorHeroNova (string parameter)
		{
			SpawnEffect(0, 0, new Vector2(), false, SpawnLane.Right);
			PlayAction(0);
		}
		
		public void CastHeroRecall (string parameter)
		{
			SpawnEffectNode(6, 1, new Vector2(), true, SpawnLane.Left);
			StartActionFromItems(1);
		}
		
		public void CastUnitShield (string parameter)
		{
			SpawnEffectOnController(0, 0, new Vector2(), true, SpawnLane.Right);
			PlayAction(1);
		}
		
		public void CastHeroSlam (string parameter)
		{
			SpawnEffect(2, 1, new Vector2(), false, SpawnLane.Left);
			PlayAction(0);
		}
		
		public void CastUnitBarrage (string parameter)
		{
			// Effect index 8, used here and in CastUnitOverdrive, is the highest first index in
			// the file. The second integer is 0 or 1 in every spawn.
			SpawnEffectAt(8, 0, new Vector2(), false, SpawnLane.Right);
			PlayAction(1);
		}
		
		public void CastHeroFlurry (string parameter)
		{
			SpawnEffectNode(4, 0, new Vector2(), true, SpawnLane.Right);
			PlayActionCoroutine(1);
		}
		
		public void CastUnitStrike (string parameter)
		{
			SpawnEffectOnController(1, 1, new Vector2(), false, SpawnLane.Right);
			StartAction(1);
		}
		
		public void CastHeroPierce (string parameter)
		{
			SpawnEffectFromController(3, 0, new Vector2(), false, SpawnLane.Left);
			PlayActionCoroutine(0);
		}
		
		public void CastHeroGuard (string parameter)
		{
			// Uses the same spawn variant as CastHeroPierce, but with effect index 0 and the flag
			// set true. Both handlers then play coroutine 0.
			SpawnEffectFromController(0, 0, new Vector2(), true, SpawnLane.Left);
			PlayActionCoroutine(0);
		}
		
		public void CastUnitMend (string parameter)
		{
			SpawnEffectOnController(6, 1, new Vector2(), true, SpawnLane.Right);
			PlayActionCoroutine(0);
		}
		
		public void CastHeroHeal (string parameter)
		{
			SpawnEffectNode(2, 0, new Vector2(), true, SpawnLane.Left);
			PlayActionCoroutine(1);
		}
		
		public void CastHeroChain (string parameter)
		{
			SpawnEffectFromController(4, 0, new Vector2(), true, SpawnLane.Left);
			StartAction(0);
		}
		
		public void CastUnitSnare (string parameter)
		{
			SpawnEffectAt(2, 1, new Vector2(), false, SpawnLane.Right);
			StartAction(1);
		}
		
		public void CastUnitDrain (string parameter)
		{
			SpawnEffectFromOthers(3, 1, new Vector2(), false, SpawnLane.Right);
			StartAction(1);
		}
		
		public void CastHeroEcho (string parameter)
		{
			SpawnEffect(5, 1, new Vector2(), true, SpawnLane.Right);
			// This is the only handler that follows up with StartActionFromUnit.
			StartActionFromUnit(1);
		}
		
		public void Begine (string parameter)
		{
			// Begine keeps the same spawn-then-play shape as the Cast handlers, with nothing
			// before the spawn.
			SpawnEffectFromOthers(2, 0, new Vector2(), true, SpawnLane.Right);
			PlayActionCoroutine(0);
		}
		
		public void CastUnitOverdrive (string parameter)
		{
			SpawnEffectAt(8, 1, new Vector2(), true, SpawnLane.Right);
			PlayAction(1);
		}
		#endregion
		
	}
}
