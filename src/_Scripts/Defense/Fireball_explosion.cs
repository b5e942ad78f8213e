/*
 * Exposes named triggers that each issue one inherited effect-spawn call and then one audio call,
 * in that order, both with fixed literal arguments. The spawn calls have the same shape as in
 * EffectLightingShell: two 0-or-1 integers, a zero Vector2, a flag and a Left or Right lane. The
 * audio call is one of PlayAudio, PlayAudioOneShot, PlayAudioOnAsset, PlayAudioFromController,
 * PlayAudioFromItem or PlayBgm, each with index 0 or 1. Unlike in EffectLightingShell, an Explode
 * name does not show which spawn or audio variant the method uses.
 */
namespace Defense.Actions {
	public class Fireball_explosion: Defense.LevelGame.Action, IActionScript {
		public void Explode01(string argument) {
			SpawnEffectNode(1, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
			PlayAudioOnAsset(1);
		}
		
		public void Explode02(string argument) {
			SpawnEffect(0, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
			PlayAudioOnAsset(1);
		}
		
		public void Explode03(string argument) {
			SpawnEffectOnController(1, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
			PlayBgm(0);
		}
		
		/// <summary>
		/// Explode21 makes the same spawn call except for lane Left, and pairs it with
		/// PlayAudioOnAsset(0) instead of PlayAudio(1).
		/// </summary>
		public void Explode04(string argument) {
			SpawnEffectFromOthers(1, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
			PlayAudio(1);
		}
		
		/// <summary>
		/// Explode32 makes the same audio call and nearly the same spawn call; it differs only by
		/// passing true instead of false for the flag.
		/// </summary>
		public void Explode05(string argument) {
			SpawnEffectFromController(0, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
			PlayAudioFromController(0);
		}
		
		public void Explode06(string argument) {
			SpawnEffectAt(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
			PlayAudio(1);
		}
		
		/// <summary>
		/// Spawns exactly as Explode33 does but plays audio through PlayAudioOneShot(0) rather than
		/// PlayAudioFromController(0).
		/// </summary>
		public void Begine(string argument) {
			SpawnEffectFromOthers(0, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
			PlayAudioOneShot(0);
		}
		
		/// <summary>
		/// Explode16 issues this same spawn call but follows it with PlayBgm(0) instead of
		/// PlayAudioFromController(0).
		/// </summary>
		public void Explode08(string argument) {
			SpawnEffectNode(1, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
			PlayAudioFromController(0);
		}
		
		/// <summary>
		/// Explode14 shares this spawn call; only the audio call differs, since it uses
		/// PlayAudioFromController(1) there.
		/// </summary>
		public void Explode09(string argument) {
			SpawnEffect(1, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
			PlayAudio(1);
		}
		
		/// <summary>
		/// Explode30 duplicates this method exactly, both the spawn call and the audio call.
		/// </summary>
		public void Explode10(string argument) {
			SpawnEffectOnController(0, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
			PlayAudio(0);
		}
		
		/// <summary>
		/// Explode26 issues the same spawn call but plays PlayAudioFromItem(1) instead of
		/// PlayBgm(1).
		/// </summary>
		public void Explode11(string argument) {
			SpawnEffectFromController(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
			PlayBgm(1);
		}
		
		public void Explode12(string argument) {
			SpawnEffectFromOthers(1, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
			PlayAudioOneShot(1);
		}
		
		public void Explode13(string argument) {
			SpawnEffectFromController(1, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
			PlayAudioFromController(0);
		}
		
		public void Explode14(string argument) {
			SpawnEffect(1, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
			PlayAudioFromController(1);
		}
		
		/// <summary>
		/// Explode28 shares this spawn call and pairs it with PlayAudioFromItem(1) instead of
		/// PlayAudioOnAsset(1).
		/// </summary>
		public void Explode15(string argument) {
			SpawnEffectNode(0, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
			PlayAudioOnAsset(1);
		}
		
		public void Explode16(string argument) {
			SpawnEffectNode(1, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
			PlayBgm(0);
		}
		
		public void Explode17(string argument) {
			SpawnEffect(0, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
			PlayAudioFromItem(1);
		}
		
		public void Explode18(string argument) {
			SpawnEffect(0, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
			PlayBgm(0);
		}
		
		public void Explode19(string argument) {
			SpawnEffectNode(0, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
			PlayAudioFromItem(1);
		}
		
		public void Explode20(string argument) {
			SpawnEffectAt(1, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
			PlayAudio(0);
		}
		
		public void Explode21(string argument) {
			SpawnEffectFromOthers(1, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
			PlayAudioOnAsset(0);
		}
		
		public void Explode22(string argument) {
			SpawnEffectNode(0, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
			PlayAudioOnAsset(0);
		}
		
		public void Explode23(string argument) {
			SpawnEffectFromOthers(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
			PlayAudio(1);
		}
		
		public void Explode24(string argument) {
			SpawnEffectNode(0, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
			PlayAudioOnAsset(1);
		}
		
		public void Explode25(string argument) {
			SpawnEffectOnController(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
			PlayAudioFromController(1);
		}
		
		public void Explode26(string argument) {
			SpawnEffectFromController(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
			PlayAudioFromItem(1);
		}
		
		public void Explode27(string argument) {
			SpawnEffectFromOthers(0, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
			PlayAudioFromController(1);
		}
		
		public void Explode28(string argument) {
			SpawnEffectNode(0, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
			PlayAudioFromItem(1);
		}
		
		public void Explode29(string argument) {
			SpawnEffectFromController(0, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
			PlayAudioOneShot(1);
		}
		
		public void Explode30(string argument) {
			SpawnEffectOnController(0, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
			PlayAudio(0);
		}
		
		/// <summary>
		/// Despite its name, SendEvent follows the same spawn-then-audio order as the Explode
		/// triggers, using SpawnEffectOnController and then PlayAudioOneShot(0).
		/// </summary>
		public void SendEvent(string argument) {
			SpawnEffectOnController(0, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
			PlayAudioOneShot(0);
		}
		
		public void Explode32(string argument) {
			SpawnEffectFromController(0, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
			PlayAudioFromController(0);
		}
		
		public void Explode33(string argument) {
			SpawnEffectFromOthers(0, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
			PlayAudioFromController(0);
		}
		
		/// <summary>
		/// Uses the same spawn variant and integers as Explode09, but with flag true and lane
		/// Right, and pairs it with PlayAudioOnAsset(0).
		/// </summary>
		public void Explode34(string argument) {
			SpawnEffect(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
			PlayAudioOnAsset(0);
		}
	}
}
