/*
 * Gives a bank of action-script entry points, and each one spawns a single shell with a fixed set
 * of arguments. Every method takes a string and makes one constant call to SpawnShell,
 * SpawnShellAt or SpawnShellAtPoint. Each call passes two integers that are 0 or 1, the zero
 * vector, a CollisionType, a boolean flag and a SpawnLane. The class has no fields, so the methods
 * share no state here and can run in any order.
 */
using UnityEngine;


namespace Defense.Actions
{
    /// <summary>
    /// Derives from Defense.LevelGame.Action and implements IActionScript. Every public method has
    /// the same void(string) shape.
    /// </summary>
    public class AllCollisionShell : Defense.LevelGame.Action, IActionScript
	{
        #region METHODS
		/// <summary>
		/// In the names, the leading verb picks the call: Place uses SpawnShell, Cast uses
		/// SpawnShellAt and Emit uses SpawnShellAtPoint. The two trailing digits are the first two
		/// integers, On or Off is the flag, and Type N is the integer cast to CollisionType. Here
		/// that gives (1, 1, zero vector, 5, true, Left).
		/// </summary>
		public void PlaceType5LayerAOn11(string argument)
		{
			// default(Vector2) is (0, 0), so the vector argument is the zero vector here and in
			// every other method.
			SpawnShell(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)5, true, Defense.LevelGame.SpawnLane.Left);
		}
		public void CastType3LayerAOn11(string argument)
		{
			SpawnShellAt(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)3, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void EmitType3LayerBOff11(string argument)
		{
			SpawnShellAtPoint(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)3, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void PlaceType3LayerAOn11(string argument)
		{
			SpawnShell(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)3, true, Defense.LevelGame.SpawnLane.Left);
		}
		/// <summary>
		/// Here the named member AnyCollision is passed instead of a cast, with integers 1 and 0.
		/// </summary>
		public void CastAnyLayerBOn10(string argument)
		{
			SpawnShellAt(1, 0, default(Vector2), Defense.LevelGame.CollisionType.AnyCollision, true, Defense.LevelGame.SpawnLane.Right);
		}
		/// <summary>
		/// The suffix "01" means the integers arrive as (0, 1), in the same order as the digits.
		/// </summary>
		public void EmitType3LayerAOff01(string argument)
		{
			SpawnShellAtPoint(0, 1, default(Vector2), (Defense.LevelGame.CollisionType)3, false, Defense.LevelGame.SpawnLane.Left);
		}
		public void PlaceType3LayerBOn11(string argument)
		{
			SpawnShell(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)3, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void CastAnyLayerBOn01(string argument)
		{
			SpawnShellAt(0, 1, default(Vector2), Defense.LevelGame.CollisionType.AnyCollision, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void CastType7LayerBOff01(string argument)
		{
			SpawnShellAt(0, 1, default(Vector2), (Defense.LevelGame.CollisionType)7, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void PlaceType6LayerBOff01(string argument)
		{
			SpawnShell(0, 1, default(Vector2), (Defense.LevelGame.CollisionType)6, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void EmitAnyLayerBOff10(string argument)
		{
			SpawnShellAtPoint(1, 0, default(Vector2), Defense.LevelGame.CollisionType.AnyCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void PlaceType7LayerAOn00(string argument)
		{
			// The suffix "00" sets both integers to 0, here together with cast value 7 and the
			// true flag.
			SpawnShell(0, 0, default(Vector2), (Defense.LevelGame.CollisionType)7, true, Defense.LevelGame.SpawnLane.Left);
		}
		/// <summary>
		/// Passes the named member HeroCollision with both integers 1, the flag false and the Left
		/// lane.
		/// </summary>
		public void CastHeroLayerAOff11(string argument)
		{
			SpawnShellAt(1, 1, default(Vector2), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
		}
		public void CastType4LayerAOff11(string argument)
		{
			SpawnShellAt(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)4, false, Defense.LevelGame.SpawnLane.Left);
		}
		public void PlaceType8LayerBOff01(string argument)
		{
			SpawnShell(0, 1, default(Vector2), (Defense.LevelGame.CollisionType)8, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void EmitType5LayerBOff01(string argument)
		{
			SpawnShellAtPoint(0, 1, default(Vector2), (Defense.LevelGame.CollisionType)5, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void PlaceType4LayerBOn01(string argument)
		{
			SpawnShell(0, 1, default(Vector2), (Defense.LevelGame.CollisionType)4, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void EmitType5LayerBOn10(string argument)
		{
			SpawnShellAtPoint(1, 0, default(Vector2), (Defense.LevelGame.CollisionType)5, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void PlaceType3LayerAOn01(string argument)
		{
			SpawnShell(0, 1, default(Vector2), (Defense.LevelGame.CollisionType)3, true, Defense.LevelGame.SpawnLane.Left);
		}
		/// <summary>
		/// Makes exactly the same SpawnShellAtPoint call as EmitType5LayerBOn10, so either name
		/// spawns the same shell.
		/// </summary>
		public void EmitType5LayerBOn10Alt(string argument)
		{
			SpawnShellAtPoint(1, 0, default(Vector2), (Defense.LevelGame.CollisionType)5, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void CastType6LayerBOff10(string argument)
		{
			SpawnShellAt(1, 0, default(Vector2), (Defense.LevelGame.CollisionType)6, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void CastType4LayerAOff00(string argument)
		{
			SpawnShellAt(0, 0, default(Vector2), (Defense.LevelGame.CollisionType)4, false, Defense.LevelGame.SpawnLane.Left);
		}
		public void PlaceType8LayerBOn01(string argument)
		{
			SpawnShell(0, 1, default(Vector2), (Defense.LevelGame.CollisionType)8, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void EmitType5LayerAOn00(string argument)
		{
			SpawnShellAtPoint(0, 0, default(Vector2), (Defense.LevelGame.CollisionType)5, true, Defense.LevelGame.SpawnLane.Left);
		}
		public void CastAnyLayerAOff01(string argument)
		{
			SpawnShellAt(0, 1, default(Vector2), Defense.LevelGame.CollisionType.AnyCollision, false, Defense.LevelGame.SpawnLane.Left);
		}
		public void PlaceType3LayerAOn10(string argument)
		{
			SpawnShell(1, 0, default(Vector2), (Defense.LevelGame.CollisionType)3, true, Defense.LevelGame.SpawnLane.Left);
		}
		public void EmitHeroLayerBOff10(string argument)
		{
			SpawnShellAtPoint(1, 0, default(Vector2), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		/// <summary>
		/// Passes UnitCollision through SpawnShellAt with both integers 0, the flag true and the
		/// Left lane.
		/// </summary>
		public void CastUnitLayerAOn00(string argument)
		{
			SpawnShellAt(0, 0, default(Vector2), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
		}
		/// <summary>
		/// Passes the same UnitCollision value, but through SpawnShellAtPoint with integers (0, 1),
		/// the flag false and the Right lane.
		/// </summary>
		public void EmitUnitLayerBOff01(string argument)
		{
			SpawnShellAtPoint(0, 1, default(Vector2), Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void PlaceAnyLayerAOn10(string argument)
		{
			SpawnShell(1, 0, default(Vector2), Defense.LevelGame.CollisionType.AnyCollision, true, Defense.LevelGame.SpawnLane.Left);
		}
		public void CastType8LayerBOff00(string argument)
		{
			SpawnShellAt(0, 0, default(Vector2), (Defense.LevelGame.CollisionType)8, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void CastType5LayerBOn11(string argument)
		{
			SpawnShellAt(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)5, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void CastType7LayerAOff10(string argument)
		{
			SpawnShellAt(1, 0, default(Vector2), (Defense.LevelGame.CollisionType)7, false, Defense.LevelGame.SpawnLane.Left);
		}
		/// <summary>
		/// SpawnShell with HeroCollision, integers (1, 0) and the flag false. PlaceHeroLayerAOff01
		/// below swaps only the integers.
		/// </summary>
		public void PlaceHeroLayerAOff10(string argument)
		{
			SpawnShell(1, 0, default(Vector2), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
		}
		public void PlaceType3LayerBOff11(string argument)
		{
			SpawnShell(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)3, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void EmitType6LayerBOff11(string argument)
		{
			SpawnShellAtPoint(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)6, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void CastType6LayerBOff11(string argument)
		{
			SpawnShellAt(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)6, false, Defense.LevelGame.SpawnLane.Right);
		}
		/// <summary>
		/// Makes the same call as PlaceType4LayerBOn01, so both names spawn the same shell.
		/// </summary>
		public void PlaceType4LayerBOn01Alt(string argument)
		{
			SpawnShell(0, 1, default(Vector2), (Defense.LevelGame.CollisionType)4, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void EmitAnyLayerBOn11(string argument)
		{
			SpawnShellAtPoint(1, 1, default(Vector2), Defense.LevelGame.CollisionType.AnyCollision, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void EmitType5LayerBOn01(string argument)
		{
			SpawnShellAtPoint(0, 1, default(Vector2), (Defense.LevelGame.CollisionType)5, true, Defense.LevelGame.SpawnLane.Right);
		}
		/// <summary>
		/// Begine follows no naming pattern. Its call is SpawnShellAt with both integers 0,
		/// AnyCollision, the flag false and SpawnLane.Right.
		/// </summary>
		public void Begine(string argument)
		{
			SpawnShellAt(0, 0, default(Vector2), Defense.LevelGame.CollisionType.AnyCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void CastType4LayerBOn00(string argument)
		{
			SpawnShellAt(0, 0, default(Vector2), (Defense.LevelGame.CollisionType)4, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void CastType6LayerBOff00(string argument)
		{
			SpawnShellAt(0, 0, default(Vector2), (Defense.LevelGame.CollisionType)6, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void PlaceType4LayerAOff00(string argument)
		{
			SpawnShell(0, 0, default(Vector2), (Defense.LevelGame.CollisionType)4, false, Defense.LevelGame.SpawnLane.Left);
		}
		/// <summary>
		/// Makes the same call as CastType6LayerBOff11. CastType6LayerBOff10 and
		/// CastType6LayerBOff00 differ from it only in the two integers.
		/// </summary>
		public void CastType6LayerBOff11Alt(string argument)
		{
			SpawnShellAt(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)6, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void PlaceAnyLayerBOn01(string argument)
		{
			SpawnShell(0, 1, default(Vector2), Defense.LevelGame.CollisionType.AnyCollision, true, Defense.LevelGame.SpawnLane.Right);
		}
		public void CastType3LayerAOff10(string argument)
		{
			SpawnShellAt(1, 0, default(Vector2), (Defense.LevelGame.CollisionType)3, false, Defense.LevelGame.SpawnLane.Left);
		}
		/// <summary>
		/// SpawnShell with both integers 0, cast value 8, the flag true and the Left lane.
		/// PlaceType8LayerBOn01 and PlaceType8LayerBOff01 use the Right lane with integers (0, 1).
		/// </summary>
		public void PlaceType8LayerAOn00(string argument)
		{
			SpawnShell(0, 0, default(Vector2), (Defense.LevelGame.CollisionType)8, true, Defense.LevelGame.SpawnLane.Left);
		}
		public void CastHeroLayerAOff00(string argument)
		{
			SpawnShellAt(0, 0, default(Vector2), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
		}
		public void CastType5LayerAOff10(string argument)
		{
			SpawnShellAt(1, 0, default(Vector2), (Defense.LevelGame.CollisionType)5, false, Defense.LevelGame.SpawnLane.Left);
		}
		public void PlaceHeroLayerAOff01(string argument)
		{
			SpawnShell(0, 1, default(Vector2), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
		}
		/// <summary>
		/// SpawnShell with AnyCollision, integers (1, 0), the flag false and the Right lane.
		/// PlaceAnyLayerAOn10 passes the same integers with the flag true and the Left lane.
		/// </summary>
		public void PlaceAnyLayerBOff10(string argument)
		{
			SpawnShell(1, 0, default(Vector2), Defense.LevelGame.CollisionType.AnyCollision, false, Defense.LevelGame.SpawnLane.Right);
		}
		public void PlaceType6LayerAOn10(string argument)
		{
			SpawnShell(1, 0, default(Vector2), (Defense.LevelGame.CollisionType)6, true, Defense.LevelGame.SpawnLane.Left);
		}
		/// <summary>
		/// SpawnShell with both integers 1, cast value 7, the flag true and the Right lane. Like
		/// every method here, it returns nothing and stores nothing.
		/// </summary>
		public void PlaceType7LayerBOn11(string argument)
		{
			SpawnShell(1, 1, default(Vector2), (Defense.LevelGame.CollisionType)7, true, Defense.LevelGame.SpawnLane.Right);
		}
		#endregion
	}
}
