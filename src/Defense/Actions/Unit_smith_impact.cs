/*
 * Begine ignores its parameter, spawns an effect, shakes the camera, then spawns a shell in the
 * right lane.
 */
namespace Defense.Actions
{
using Defense;
using Defense.LevelGame;
public class Unit_smith_impact : Defense.LevelGame.Action, IActionScript
{
public void Begine(string parameter)
{
SpawnEffectFromOthers( 2, 0, default(UnityEngine.Vector2), false, Defense.LevelGame.SpawnLane.Right );
ShakeCamera( 0.3f );
// Fixed vector (-1.5, 0), passed unchanged to SpawnShellAt.
UnityEngine.Vector2 b = new UnityEngine.Vector2(-1.5f, 0f);
SpawnShellAt( 0, 0, b, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right );
}
}
}
