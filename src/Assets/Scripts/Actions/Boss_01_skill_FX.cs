/*
 * Pairs a visual effect with a sound for a set of named boss events. Every public method ignores
 * its string argument and makes two calls to inherited helpers: first one spawn helper, then one
 * audio or background-music helper. The methods keep no state of their own and do not call each
 * other, so they can run in any order. Each spawn call passes two small integers, a zero Vector2
 * offset, a flag and a SpawnLane. Those values, and the choice of helpers, are the only things
 * that set one method apart from another.
 */
using UnityEngine;

namespace Defense
{
	namespace Actions
	{
		/// <summary>
		/// Declares no fields, so every handler acts only through members of
		/// Defense.LevelGame.Action. Renaming a handler or changing its single string parameter
		/// changes the public surface that IActionScript users see.
		/// </summary>
		public class Boss_01_skill_FX : Defense.LevelGame.Action, IActionScript
		{


			#region PulseRightSweep  method

			/// <summary>
			/// PulseRightSweep, StrikeFromAbove and ShieldedAdvance make the same spawn call and
			/// differ only in which audio helper receives index 1, so editing the spawn arguments
			/// here does not change the other two.
			/// </summary>
			public void PulseRightSweep (string eventArg)
			{
				SpawnEffectOnController (1, 0, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Right);
				PlayAudioOnAsset (1);
			}
			#endregion

			#region ClearAuraSweep  method

			/// <summary>
			/// ClearAuraSweep, ClearAuraBurst and BlastClearAura are the only handlers that call
			/// PlayBgm, each with index 0, rather than one of the audio helpers.
			/// </summary>
			public void ClearAuraSweep (string eventArg)
			{
				SpawnEffectOnController (1, 1, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Left);
				PlayBgm (0);
			}
			#endregion

			#region StrikeFromAbove  method

			public void StrikeFromAbove (string eventArg)
			{
				SpawnEffectOnController (1, 0, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Right);
				PlayAudioFromItem (1);
			}
			#endregion

			#region ShieldedAdvance  method

			public void ShieldedAdvance (string eventArg)
			{
				SpawnEffectOnController (1, 0, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Right);
				PlayAudioOneShot (1);
			}
			#endregion

			#region Begine  method

			/// <summary>
			/// Begine and BurstAndStop both start from spawn arguments 0 and pass false. They
			/// differ in the second integer (0 against 1), the lane (Right against Left) and the
			/// audio helper.
			/// </summary>
			public void Begine (string eventArg)
			{
				SpawnEffectFromOthers (0, 0, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Right);
				PlayAudioOneShot (0);
			}
			#endregion

			#region BurstAndStop  method

			public void BurstAndStop (string eventArg)
			{
				SpawnEffectFromOthers (0, 1, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Left);
				PlayAudioFromController (0);
			}
			#endregion

			#region BurstLeftStop  method

			/// <summary>
			/// BurstLeftStop and BurstFromLeft pass the same integers (1, 0) and lane. They differ
			/// only in the flag (true here, false there) and in the audio helper.
			/// </summary>
			public void BurstLeftStop (string eventArg)
			{
				SpawnEffectFromOthers (1, 0, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Right);
				PlayAudioFromController (0);
			}
			#endregion

			#region SendEventAlt  method

			public void SendEventAlt (string eventArg)
			{
				SpawnEffectNode (1, 0, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Left);
				PlayAudioOnAsset (0);
			}
			#endregion

			#region BurstFromLeft  method

			public void BurstFromLeft (string eventArg)
			{
				SpawnEffectFromOthers (1, 0, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Right);
				PlayAudioOneShot (0);
			}
			#endregion

			#region FireLargeStrike  method

			public void FireLargeStrike (string eventArg)
			{
				SpawnEffectAt (0, 1, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Right);
				PlayAudioOnAsset (1);
			}
			#endregion

			#region WaveStopShield  method

			public void WaveStopShield (string eventArg)
			{
				SpawnEffectFromController (0, 0, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Right);
				PlayAudioFromController (1);
			}
			#endregion

			#region WaveHoldStart  method

			/// <summary>
			/// WaveHoldStart, SweepLowBlast, ChargeSideStrike and WaveLowRush are the handlers that
			/// use the plain SpawnEffect helper rather than one of the variants.
			/// </summary>
			public void WaveHoldStart (string eventArg)
			{
				SpawnEffect (0, 0, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Right);
				PlayAudioOneShot (0);
			}
			#endregion

			#region ChargeBackWave  method

			public void ChargeBackWave (string eventArg)
			{
				SpawnEffectFromController (0, 1, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Left);
				PlayAudioFromItem (1);
			}
			#endregion

			#region SweepLowBlast  method

			public void SweepLowBlast (string eventArg)
			{
				SpawnEffect (1, 0, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Left);
				PlayAudio (0);
			}
			#endregion

			#region PulseHitMarker  method

			/// <summary>
			/// PulseHitMarker and PulseShieldHold make identical spawn calls. Only the sound
			/// differs: PlayAudio with 0 here against PlayAudioFromItem with 1.
			/// </summary>
			public void PulseHitMarker (string eventArg)
			{
				SpawnEffectFromController (1, 1, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Right);
				PlayAudio (0);
			}
			#endregion

			#region GuardedWave  method

			public void GuardedWave (string eventArg)
			{
				SpawnEffectFromController (1, 0, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Left);
				PlayAudioFromItem (0);
			}
			#endregion

			#region SweepAndAura  method

			public void SweepAndAura (string eventArg)
			{
				SpawnEffectAt (1, 0, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Right);
				PlayAudioFromItem (1);
			}
			#endregion

			#region PulseShieldHold  method

			public void PulseShieldHold (string eventArg)
			{
				SpawnEffectFromController (1, 1, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Right);
				PlayAudioFromItem (1);
			}
			#endregion

			#region BurstAndShield  method

			public void BurstAndShield (string eventArg)
			{
				SpawnEffectFromOthers (0, 1, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Right);
				PlayAudioFromItem (1);
			}
			#endregion

			#region RetreatPulse  method

			/// <summary>
			/// RetreatPulse, SendEventAlt, FireFrontBlast and BlastClearAura are the handlers that
			/// spawn through SpawnEffectNode.
			/// </summary>
			public void RetreatPulse (string eventArg)
			{
				SpawnEffectNode (1, 0, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Right);
				PlayAudio (0);
			}
			#endregion

			#region FireFrontBlast  method

			public void FireFrontBlast (string eventArg)
			{
				SpawnEffectNode (0, 1, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Left);
				PlayAudio (0);
			}
			#endregion

			#region FireStandardBlast  method

			/// <summary>
			/// FireStandardBlast passes 0, 0 and false to SpawnEffectAt. FireLargeStrike passes 0,
			/// 1 and true to the same helper on the same lane.
			/// </summary>
			public void FireStandardBlast (string eventArg)
			{
				SpawnEffectAt (0, 0, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Right);
				PlayAudio (0);
			}
			#endregion

			#region ClearAuraBurst  method

			public void ClearAuraBurst (string eventArg)
			{
				SpawnEffectAt (1, 1, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Left);
				PlayBgm (0);
			}
			#endregion

			#region BlastClearAura  method

			public void BlastClearAura (string eventArg)
			{
				SpawnEffectNode (0, 0, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Left);
				PlayBgm (0);
			}
			#endregion

			#region ChargeSideStrike  method

			public void ChargeSideStrike (string eventArg)
			{
				SpawnEffect (0, 1, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Left);
				PlayAudioOnAsset (1);
			}
			#endregion

			#region WaveLowRush  method

			/// <summary>
			/// Matches ChargeSideStrike in every argument except the flag, which is false here, so
			/// the two handlers can be told apart only by that value.
			/// </summary>
			public void WaveLowRush (string eventArg)
			{
				SpawnEffect (0, 1, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Left);
				PlayAudioOnAsset (1);
			}
			#endregion

		}
	}
}
