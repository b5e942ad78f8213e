/*
 * Action script whose Begine ignores its parameter and calls GrantMask with zero.
 */
namespace Defense.Actions
{
using Defense;
using Defense.LevelGame;
public class Unit_smith_eqmask : Defense.LevelGame.Action, IActionScript
{
public void Begine(string parameter)
{
GrantMask( 0);
}
}
}
