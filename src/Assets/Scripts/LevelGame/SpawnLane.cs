/*
 * Names three lane choices: Right is 0, Left is 1 and Owner is 2.
 */
namespace Defense.LevelGame
{
	public enum SpawnLane
	{
		Right,
		Left,
		Owner
	}
}
