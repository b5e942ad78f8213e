/*
 * Exposes named triggers that each make one inherited shell-spawn call with fixed arguments: two
 * 0-or-1 integers, a zero Vector2, a CollisionType, a flag and a Left or Right lane. The word
 * after Resolve picks the variant: Guard uses SpawnShellAtPoint, Hero uses SpawnShellAt, and Unit
 * uses SpawnShell. The collision type passed does not follow the name, so check the argument
 * itself before relying on either.
 */
namespace Defense.Actions {
	public class HeroCollisionShell: Defense.LevelGame.Action, IActionScript {
		public void ResolveGuard01(string argument) {
			// Differs from ResolveGuard18 only in collision type: HeroCollision here,
			// UnitCollision there.
			SpawnShellAtPoint(0, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
		}
		
		/// <summary>
		/// ResolveHero17 repeats this call exactly.
		/// </summary>
		public void ResolveHero02(string argument) {
			SpawnShellAt(1, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
		}
		
		/// <summary>
		/// Passes HeroCollision even though the name says Unit; ResolveUnit19 uses the same values
		/// except for flag false and lane Left.
		/// </summary>
		public void ResolveUnit03(string argument) {
			SpawnShell(1, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ResolveHero04(string argument) {
			SpawnShellAt(1, 0, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ResolveUnit05(string argument) {
			SpawnShell(1, 0, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ResolveGuard06(string argument) {
			SpawnShellAtPoint(1, 0, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ResolveUnit07(string argument) {
			SpawnShell(0, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ResolveUnit08(string argument) {
			SpawnShell(0, 0, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ResolveHero09(string argument) {
			SpawnShellAt(0, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ResolveUnit10(string argument) {
			// Differs from ResolveUnit07 in collision type and lane: HeroCollision on the Left
			// here, versus UnitCollision on the Right there.
			SpawnShell(0, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
		}
		
		/// <summary>
		/// Begine is a Hero-style SpawnShellAt call and differs from ResolveHero09 only by passing
		/// 0 rather than 1 as the second integer.
		/// </summary>
		public void Begine(string argument) {
			SpawnShellAt(0, 0, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ResolveHero12(string argument) {
			SpawnShellAt(1, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ResolveHero13(string argument) {
			// Passes UnitCollision despite the Hero name; ResolveHero14 and ResolveHero21 are
			// exact duplicates of this call.
			SpawnShellAt(0, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ResolveHero14(string argument) {
			SpawnShellAt(0, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ResolveHero15(string argument) {
			SpawnShellAt(1, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ResolveUnit16(string argument) {
			SpawnShell(1, 0, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		
		public void ResolveHero17(string argument) {
			SpawnShellAt(1, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ResolveGuard18(string argument) {
			SpawnShellAtPoint(0, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ResolveUnit19(string argument) {
			SpawnShell(1, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
		}
		
		public void ResolveHero21(string argument) {
			SpawnShellAt(0, 1, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
		}
		
		/// <summary>
		/// Differs from ResolveUnit05 only in lane: Right here, Left there.
		/// </summary>
		public void ResolveUnit22(string argument) {
			SpawnShell(1, 0, new UnityEngine.Vector2(), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
		}
	}
}
