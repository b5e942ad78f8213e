/*
 * Names seven collision categories, numbered 0 to 6 in declared order.
 */
namespace Defense.LevelGame
{
	public enum CollisionType
	{
		UnitCollision,
		HeroCollision,
		AnyCollision,
		TowerCollision,
		GroundCollision,
		EnemyCollision,
		DummyCollision
	}
}
