/*
 * Names four choices, numbered 0 for Anchor through 3 for ScreenRight.
 */
namespace Defense.LevelGame
{
	public enum EnemyType
	{
		Anchor,
		Hero,
		Self,
		ScreenRight
	}
}
