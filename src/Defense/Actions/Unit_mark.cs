/*
 * Action script whose Begine ignores its parameter and calls SpawnEffectFromOthers with fixed
 * arguments in the right lane.
 */
namespace Defense.Actions
{
using Defense;
using Defense.LevelGame;
public class Unit_mark : Defense.LevelGame.Action, IActionScript
{
public void Begine(string parameter)
{
SpawnEffectFromOthers( 2, 0, default(UnityEngine.Vector2), false, Defense.LevelGame.SpawnLane.Right );
}
}
}
