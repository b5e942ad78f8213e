/*
 * Exposes named triggers that each make one inherited effect-spawn call with fixed arguments: two
 * integers that are 0 or 1, a zero vector from new Vector2(), a flag, and a Left or Right lane.
 * The name prefix picks the spawn variant. Glow uses SpawnEffectFromOthers, Shade uses
 * SpawnEffect, Pulse uses SpawnEffectFromController, Dim uses SpawnEffectOnController, Fade uses
 * SpawnEffectAt and Flare uses SpawnEffectNode. The class declares no fields of its own.
 */
namespace Defense.Actions {
	public class EffectLightingShell: Defense.LevelGame.Action, IActionScript {
		/// <summary>
		/// Makes the same call as ApplyGlow11, so editing one leaves the other unchanged; keep both
		/// in step if they must match.
		/// </summary>
		public void ApplyGlow01(string argument) {
			SpawnEffectFromOthers(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyShade02(string argument) {
			SpawnEffect(0, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		/// <summary>
		/// Differs from ApplyShade24 only in lane: Left here, Right there.
		/// </summary>
		public void ApplyShade03(string argument) {
			SpawnEffect(1, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyPulse04(string argument) {
			SpawnEffectFromController(0, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
		}
		
		/// <summary>
		/// Passes the same arguments as ApplyPulse04 but goes through SpawnEffectOnController
		/// instead of SpawnEffectFromController.
		/// </summary>
		public void ApplyDim05(string argument) {
			SpawnEffectOnController(0, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
		}
		
		/// <summary>
		/// Differs from ApplyDim10 only in lane (Right here, Left there), and from ApplyDim39 in
		/// both flag and lane.
		/// </summary>
		public void ApplyDim06(string argument) {
			SpawnEffectOnController(0, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyPulse07(string argument) {
			SpawnEffectFromController(0, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyDim08(string argument) {
			SpawnEffectOnController(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyPulse09(string argument) {
			SpawnEffectFromController(0, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyDim10(string argument) {
			SpawnEffectOnController(0, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyGlow11(string argument) {
			SpawnEffectFromOthers(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
		
		/// <summary>
		/// ApplyPulse18 repeats this call exactly; ApplyPulse17 and ApplyPulse20 make the same call
		/// but pass false for the flag.
		/// </summary>
		public void ApplyPulse12(string argument) {
			SpawnEffectFromController(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
		
		/// <summary>
		/// ApplyShade21 is an exact duplicate of this call, and ApplyShade02 and ApplyShade22
		/// likewise share one identical call.
		/// </summary>
		public void ApplyShade13(string argument) {
			SpawnEffect(1, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyDim14(string argument) {
			SpawnEffectOnController(0, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
		}
		
		/// <summary>
		/// Makes the same call as Begine, so firing either trigger produces the same spawn request.
		/// </summary>
		public void ApplyGlow15(string argument) {
			SpawnEffectFromOthers(0, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyFade16(string argument) {
			SpawnEffectAt(1, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyPulse17(string argument) {
			SpawnEffectFromController(1, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyPulse18(string argument) {
			SpawnEffectFromController(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyFade19(string argument) {
			SpawnEffectAt(0, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyPulse20(string argument) {
			SpawnEffectFromController(1, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyShade21(string argument) {
			SpawnEffect(1, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyShade22(string argument) {
			SpawnEffect(0, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		/// <summary>
		/// Differs from ApplyFade29 only in lane: Right here, Left there.
		/// </summary>
		public void ApplyFade23(string argument) {
			SpawnEffectAt(0, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyShade24(string argument) {
			SpawnEffect(1, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
		
		/// <summary>
		/// ApplyFlare34 and ApplyFlare38 repeat this call exactly, so all three Flare triggers
		/// issue the same spawn request.
		/// </summary>
		public void ApplyFlare25(string argument) {
			SpawnEffectNode(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyGlow26(string argument) {
			SpawnEffectFromOthers(1, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyPulse27(string argument) {
			SpawnEffectFromController(1, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyGlow28(string argument) {
			SpawnEffectFromOthers(1, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyFade29(string argument) {
			SpawnEffectAt(0, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyGlow30(string argument) {
			SpawnEffectFromOthers(1, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyGlow31(string argument) {
			SpawnEffectFromOthers(0, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyFade32(string argument) {
			SpawnEffectAt(1, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyDim33(string argument) {
			SpawnEffectOnController(0, 1, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyFlare34(string argument) {
			SpawnEffectNode(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
		}
		
		/// <summary>
		/// Begine follows the Glow pattern with both integers 0, flag false and lane Right,
		/// matching ApplyGlow15; Fireball_explosion.Begine issues this same spawn call and then
		/// plays audio.
		/// </summary>
		public void Begine(string argument) {
			SpawnEffectFromOthers(0, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyFade36(string argument) {
			SpawnEffectAt(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
		
		/// <summary>
		/// Despite its name, SendEventAlt is a Fade-style call to SpawnEffectAt. It differs from
		/// ApplyFade19 only by passing true for the flag.
		/// </summary>
		public void SendEventAlt(string argument) {
			SpawnEffectAt(0, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ApplyFlare38(string argument) {
			SpawnEffectNode(1, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyDim39(string argument) {
			SpawnEffectOnController(0, 0, new UnityEngine.Vector2(), false, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ApplyPulse40(string argument) {
			SpawnEffectFromController(0, 0, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
		
		/// <summary>
		/// Differs from ApplyGlow26 only in lane and from ApplyGlow28 only in the flag.
		/// </summary>
		public void ApplyGlow41(string argument) {
			SpawnEffectFromOthers(1, 1, new UnityEngine.Vector2(), true, Defense.LevelGame.SpawnLane.Right);
		}
	}
}
