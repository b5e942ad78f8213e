/*
 * Scripts timed wave sequences for a level action. Begine and the nineteen StartWave methods each
 * play audio, spawn an effect, schedule a skin change, grant or add a mask, and schedule a shell
 * attack, all through members inherited from Action. The private helpers are the targets of those
 * scheduled callbacks, so their work runs later, not during the wave call. Each helper that fires
 * a shell works in the same order: spawn the shell, change a skin, play audio. The class declares
 * no fields of its own.
 */
using System;
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	/// <summary>
	/// Every spawn here passes a zero Vector2 offset. Every shell spawn passes true for its flag
	/// exactly when the collision type is HeroCollision, and false for UnitCollision.
	/// </summary>
	public class Glacial_armour : Defense.LevelGame.Action, IActionScript
	{
		public void StartWaveOne(string sCarrierKey)
		{
			this.PlayBgm(1);
			this.SpawnEffect(1, 0, new Vector2(0f, 0f), true, SpawnLane.Left);
			// Both timers in this wave use DelayedCallbackAlt. The shell due at 668 therefore
			// comes before the level skin at 1244, even though it is scheduled second.
			this.DelayedCallbackAlt(1244f, new System.Action(this.SetLevelSkin));
			this.GrantMask(0);
			this.DelayedCallbackAlt(668f, new System.Action(this.FireHeroShellLeft));
		}
		public void StartWaveTwo(string sCarrierKey)
		{
			this.PlayAudioOnAsset(0);
			this.SpawnEffectOnController(0, 1, new Vector2(0f, 0f), true, SpawnLane.Right);
			this.DelayedCallbackAlt(1124f, new System.Action(this.ResetSkin));
			this.AddMaskOnController(0);
			this.DelayedCallbackAlt(1396f, new System.Action(this.FireUnitShellRight));
		}
		/// <summary>
		/// Unit shell on the right lane, then a controller skin swap to index 0, then controller
		/// audio.
		/// </summary>
		private void FireUnitShellRight()
		{
			this.SpawnShellAt(1, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
			this.SwapSkinOnController(0);
			this.PlayAudioFromController(0);
		}
		public void StartWaveThree(string sCarrierKey)
		{
			this.PlayBgm(0);
			this.SpawnEffectNode(0, 1, new Vector2(0f, 0f), true, SpawnLane.Right);
			this.DelayedCallbackAlt(1865f, new System.Action(this.SwapSkinUp));
			this.GrantMask(1);
			this.DelayedCallback(952f, new System.Action(this.FireUnitShellAtPoint));
		}
		public void StartWaveFour(string sCarrierKey)
		{
			this.PlayAudioOnAsset(0);
			this.SpawnEffect(1, 0, new Vector2(0f, 0f), false, SpawnLane.Left);
			// Same pattern as wave One: on the shared DelayedCallbackAlt timer the shell at 752
			// precedes the default skin at 930.
			this.DelayedCallbackAlt(930f, new System.Action(this.ApplyDefaultSkin));
			this.GrantMask(0);
			this.DelayedCallbackAlt(752f, new System.Action(this.FireUnitShellLeft));
		}
		private void ApplyDefaultSkin()
		{
			this.ApplySkin(0);
		}
		public void StartWaveFive(string sCarrierKey)
		{
			this.PlayAudioOnAsset(1);
			this.SpawnEffect(0, 0, new Vector2(0f, 0f), false, SpawnLane.Right);
			this.DelayedCallbackAlt(1831f, new System.Action(this.SwapSkinUp));
			this.AddMaskOnController(1);
			this.DelayedCallback(1530f, new System.Action(this.FireUnitShellAndSwapSkin));
		}
		public void StartWaveSix(string sCarrierKey)
		{
			this.PlayBgm(1);
			this.SpawnEffectAt(1, 1, new Vector2(0f, 0f), false, SpawnLane.Right);
			this.DelayedCallbackAlt(659f, new System.Action(this.ResetPlayerSkin));
			this.AddMaskOnController(1);
			this.DelayedCallback(1491f, new System.Action(this.FireUnitShellAtPoint));
		}
		/// <summary>
		/// Same body as RaiseSkin. StartWaveNineteen schedules this one, while StartWaveEight
		/// schedules RaiseSkin.
		/// </summary>
		private void RaiseSkinLate()
		{
			this.SetSkin(1);
		}
		private void ResetSkin()
		{
			this.SetSkin(0);
		}
		private void RaiseSkin()
		{
			this.SetSkin(1);
		}
		private void FireUnitShellLeft()
		{
			this.SpawnShell(1, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
			this.SetSkinOnLevel(1);
			this.PlayAudioOneShot(0);
		}
		/// <summary>
		/// Same call as ClearPlayerSkin. Waves Six and Twelve schedule this name, and wave Sixteen
		/// schedules the other.
		/// </summary>
		private void ResetPlayerSkin()
		{
			this.SetSkinOnPlayer(0);
		}
		/// <summary>
		/// Scheduled only by wave Five. SwapSkin(0) here is the same call SwapSkinDown makes.
		/// </summary>
		private void FireUnitShellAndSwapSkin()
		{
			this.SpawnShellAtPoint(0, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
			this.SwapSkin(0);
			this.PlayAudioFromController(0);
		}
		private void FireHeroShellAtPoint()
		{
			this.SpawnShellAtPoint(0, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Left);
			this.SwapSkinOnController(1);
			this.PlayBgm(1);
		}
		/// <summary>
		/// Same body as RestorePlayerSkin. Wave Seven uses this name, while waves Eleven, Fifteen
		/// and Begine use the other.
		/// </summary>
		private void RaisePlayerSkin()
		{
			this.SetSkinOnPlayer(1);
		}
		private void FireUnitShellWithAudio()
		{
			this.SpawnShell(1, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
			this.SetSkinOnPlayer(0);
			this.PlayAudio(1);
		}
		private void SetLevelSkin()
		{
			this.SetSkinOnLevel(1);
		}
		private void ClearPlayerSkin()
		{
			this.SetSkinOnPlayer(0);
		}
		/// <summary>
		/// Scheduled by waves One, Ten, Thirteen and Fourteen, more than any other helper. Like the
		/// other hero shells, it passes true for the flag and ends by changing background music
		/// rather than playing a clip.
		/// </summary>
		private void FireHeroShellLeft()
		{
			this.SpawnShellAt(0, 1, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Left);
			this.SetSkinOnController(0);
			this.PlayBgm(1);
		}
		private void SwapControllerSkin()
		{
			this.SwapSkinOnController(0);
		}
		public void StartWaveSeven(string sCarrierKey)
		{
			this.PlayAudio(1);
			this.SpawnEffectNode(0, 1, new Vector2(0f, 0f), true, SpawnLane.Right);
			this.DelayedCallback(1118f, new System.Action(this.RaisePlayerSkin));
			this.GrantMask(0);
			this.DelayedCallback(793f, new System.Action(this.FireUnitShellAtPoint));
		}
		public void StartWaveEight(string sCarrierKey)
		{
			this.PlayBgm(1);
			this.SpawnEffectFromOthers(1, 1, new Vector2(0f, 0f), true, SpawnLane.Right);
			this.DelayedCallbackAlt(1547f, new System.Action(this.RaiseSkin));
			this.AddMaskOnController(1);
			this.DelayedCallback(1886f, new System.Action(this.FireUnitShellWithAudio));
		}
		private void SwapSkinUp()
		{
			this.SwapSkin(1);
		}
		public void StartWaveNine(string sCarrierKey)
		{
			this.PlayAudioFromController(0);
			this.SpawnEffectNode(1, 0, new Vector2(0f, 0f), true, SpawnLane.Right);
			this.DelayedCallback(1156f, new System.Action(this.SetLevelSkin));
			this.AddMaskOnController(1);
			// This wave mixes timer methods: the skin goes through DelayedCallback at 1156 and the
			// shell through DelayedCallbackAlt at 1080. Their relative order therefore depends on
			// how the two methods count.
			this.DelayedCallbackAlt(1080f, new System.Action(this.FireUnitShellAndSwapControllerSkin));
		}
		public void StartWaveTen(string sCarrierKey)
		{
			this.PlayAudioFromController(0);
			this.SpawnEffectFromOthers(1, 0, new Vector2(0f, 0f), false, SpawnLane.Right);
			this.DelayedCallbackAlt(925f, new System.Action(this.SwapSkinUp));
			this.AddMaskOnItem(1);
			this.DelayedCallbackAlt(1907f, new System.Action(this.FireHeroShellLeft));
		}
		public void StartWaveEleven(string sCarrierKey)
		{
			this.PlayAudioOnAsset(1);
			this.SpawnEffectAt(0, 1, new Vector2(0f, 0f), false, SpawnLane.Right);
			this.DelayedCallbackAlt(424f, new System.Action(this.RestorePlayerSkin));
			this.AddMaskOnController(1);
			this.DelayedCallbackAlt(1828f, new System.Action(this.FireUnitShellWithAssetAudio));
		}
		public void StartWaveTwelve(string sCarrierKey)
		{
			this.PlayAudio(0);
			this.SpawnEffectOnController(0, 1, new Vector2(0f, 0f), true, SpawnLane.Left);
			this.DelayedCallbackAlt(759f, new System.Action(this.ResetPlayerSkin));
			this.GrantMask(1);
			this.DelayedCallbackAlt(942f, new System.Action(this.FireUnitShellWithAssetAudio));
		}
		private void SwapSkinDown()
		{
			this.SwapSkin(0);
		}
		public void StartWaveThirteen(string sCarrierKey)
		{
			this.PlayAudioOneShot(1);
			this.SpawnEffectAt(0, 1, new Vector2(0f, 0f), true, SpawnLane.Left);
			this.DelayedCallbackAlt(1187f, new System.Action(this.ApplyDefaultSkin));
			this.AddMaskOnItem(1);
			this.DelayedCallback(1752f, new System.Action(this.FireHeroShellLeft));
		}
		public void StartWaveFourteen(string sCarrierKey)
		{
			this.PlayAudioFromController(0);
			this.SpawnEffectNode(0, 0, new Vector2(0f, 0f), true, SpawnLane.Left);
			this.DelayedCallbackAlt(1756f, new System.Action(this.SwapSkinDown));
			this.AddMaskOnItem(1);
			// The shell is due at 222, well before the skin swap at 1756. Both go through
			// DelayedCallbackAlt.
			this.DelayedCallbackAlt(222f, new System.Action(this.FireHeroShellLeft));
		}
		private void FireHeroShellRight()
		{
			this.SpawnShellAtPoint(1, 0, new Vector2(0f, 0f), CollisionType.HeroCollision, true, SpawnLane.Right);
			this.SetSkinOnController(0);
			this.PlayBgm(0);
		}
		public void StartWaveFifteen(string sCarrierKey)
		{
			this.PlayAudioOnAsset(0);
			this.SpawnEffect(1, 1, new Vector2(0f, 0f), false, SpawnLane.Left);
			this.DelayedCallbackAlt(1125f, new System.Action(this.RestorePlayerSkin));
			this.AddMaskOnItem(1);
			this.DelayedCallbackAlt(1291f, new System.Action(this.FireUnitShellWithAudio));
		}
		public void StartWaveSixteen(string sCarrierKey)
		{
			this.PlayAudio(0);
			this.SpawnEffectNode(1, 1, new Vector2(0f, 0f), false, SpawnLane.Right);
			this.DelayedCallbackAlt(1826f, new System.Action(this.ClearPlayerSkin));
			this.GrantMask(1);
			// The shell at 1820 lands six units before the player skin clear at 1826, since both
			// use DelayedCallbackAlt.
			this.DelayedCallbackAlt(1820f, new System.Action(this.FireUnitShellWithAssetAudio));
		}
		public void StartWaveSeventeen(string sCarrierKey)
		{
			this.PlayAudio(1);
			this.SpawnEffectFromController(1, 1, new Vector2(0f, 0f), false, SpawnLane.Left);
			this.DelayedCallback(1578f, new System.Action(this.SwapControllerSkin));
			this.AddMaskOnController(0);
			// The hero shell is due at 159 on DelayedCallback, long before the controller skin
			// swap at 1578 on the same timer method.
			this.DelayedCallback(159f, new System.Action(this.FireHeroShellRight));
		}
		public void StartWaveEighteen(string sCarrierKey)
		{
			this.PlayBgm(0);
			this.SpawnEffectAt(0, 1, new Vector2(0f, 0f), false, SpawnLane.Right);
			// A delay of 7 makes the level skin change follow almost at once, well ahead of the
			// shell at 1121.
			this.DelayedCallbackAlt(7f, new System.Action(this.SetLevelSkin));
			this.AddMaskOnItem(1);
			this.DelayedCallbackAlt(1121f, new System.Action(this.FireUnitShellWithAudio));
		}
		private void RestorePlayerSkin()
		{
			this.SetSkinOnPlayer(1);
		}
		/// <summary>
		/// Scheduled only by wave Nine. It differs from FireUnitShellAndSwapSkin by swapping the
		/// controller skin to index 1 and playing a one-shot clip.
		/// </summary>
		private void FireUnitShellAndSwapControllerSkin()
		{
			this.SpawnShellAtPoint(0, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
			this.SwapSkinOnController(1);
			this.PlayAudioOneShot(1);
		}
		public void Begine(string sCarrierKey)
		{
			this.PlayAudioOneShot(0);
			this.SpawnEffectFromOthers(0, 0, new Vector2(0f, 0f), true, SpawnLane.Left);
			// Both timers here use DelayedCallback. The player skin goes to index 1 at 0.1, then
			// the delegate below sets it back to 0 at 20, so the final player skin index is 0.
			this.DelayedCallback(0.1f, new System.Action(this.RestorePlayerSkin));
			this.GrantMask(0);
			// An inline delegate instead of a named helper. It keeps the spawn, skin, audio order
			// of the Fire helpers, using SpawnShellAt with UnitCollision on the left lane.
			this.DelayedCallback(20f, delegate
			{
				this.SpawnShellAt(0, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
				this.SetSkinOnPlayer(0);
				this.PlayAudioOneShot(1);
			});
		}
		/// <summary>
		/// Scheduled by waves Eleven, Twelve and Sixteen. It sets the controller skin to index 0
		/// and plays asset audio after the shell.
		/// </summary>
		private void FireUnitShellWithAssetAudio()
		{
			this.SpawnShellAtPoint(0, 0, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
			this.SetSkinOnController(0);
			this.PlayAudioOnAsset(0);
		}
		public void StartWaveNineteen(string sCarrierKey)
		{
			this.PlayAudio(1);
			this.SpawnEffectAt(0, 0, new Vector2(0f, 0f), true, SpawnLane.Left);
			this.DelayedCallbackAlt(1065f, new System.Action(this.RaiseSkinLate));
			this.AddMaskOnController(0);
			this.DelayedCallbackAlt(1415f, new System.Action(this.FireHeroShellAtPoint));
		}
		/// <summary>
		/// Scheduled by waves Three, Six and Seven. After the unit shell it sets the controller
		/// skin to index 1 and switches background music to index 1.
		/// </summary>
		private void FireUnitShellAtPoint()
		{
			this.SpawnShellAtPoint(0, 1, new Vector2(0f, 0f), CollisionType.UnitCollision, false, SpawnLane.Right);
			this.SetSkinOnController(1);
			this.PlayBgm(1);
		}
	}
}
