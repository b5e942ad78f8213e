/*
 * Each public handler takes an event name and checks a cooldown against Unity's Time.time. Once
 * that cooldown has passed, it spawns one shell through SpawnShell, SpawnShellAt or
 * SpawnShellAtPoint with a fixed position, a hero or unit collision type, a flag and a lane, then
 * stamps the time. All handlers share the single lastShotTime, so a spawn from any of them
 * restarts the wait for every other one, while each compares against its own threshold. No call
 * order is required, and a handler whose threshold has not passed returns without doing anything.
 */
using Defense.LevelGame;
using UnityEngine;
namespace Defense
{
	namespace Actions
	{
		public class S_warrior_thorns : Action, IActionScript
		{
			/// <summary>
			/// Starts at 0 as an unassigned float, so before any spawn a handler fires only once
			/// Time.time, the seconds since the game started, exceeds its own threshold; Begine,
			/// for instance, needs Time.time above 0.8.
			/// </summary>
			private float lastShotTime;
			public void SpawnThornsOnHero (string eventName)
			{
	// The comparison is strict: with lastShotTime at 100, this fires at any Time.time above 654
	// but not at exactly 654.
	if(Time.time - lastShotTime > 554f){
		Vector2 position = new Vector2 (943f, 920f);
		SpawnShellAtPoint(0,0,position,CollisionType.HeroCollision,false,SpawnLane.Right);
		// The stamp is updated only inside the branch, so rejected calls do not push the next
		// allowed spawn further out.
		lastShotTime = Time.time;
	}
			}

			public void SpawnThornsOnUnit (string eventName)
			{
	// Because the timestamp is shared, a SpawnThornsOnHero spawn at t = 1000 also blocks this
	// handler until Time.time exceeds 1958.
	if(Time.time - lastShotTime > 958f){
		Vector2 position = new Vector2 (966f, 269f);
		SpawnShellAtPoint(0,0,position,CollisionType.UnitCollision,false,SpawnLane.Right);
		lastShotTime = Time.time;
	}
			}

			public void SpawnLongThornsOnUnit (string eventName)
			{
	if(Time.time - lastShotTime > 1444f){
		Vector2 position = new Vector2 (202f, 1246f);
		// Unlike the two handlers above, this one passes true for the flag and uses the left lane.
		SpawnShellAtPoint(0,1,position,CollisionType.UnitCollision,true,SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsHeroWide (string eventName)
			{
	if(Time.time - lastShotTime > 1065f){
		Vector2 position = new Vector2 (534f, 1681f);
		// Goes through SpawnShell rather than the At or AtPoint variants, still passing the built
		// position.
		SpawnShell(1, 1, position, CollisionType.HeroCollision,true, SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsUnitLine (string eventName)
			{
	if(Time.time - lastShotTime > 711f){
		Vector2 position = new Vector2 (1566f, 209f);
		SpawnShellAt(1, 0, position, CollisionType.UnitCollision,false, SpawnLane.Right);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsHeroLine (string eventName)
			{
	if(Time.time - lastShotTime > 829f){
		Vector2 position = new Vector2 (1811f, 558f);
		SpawnShellAt(0, 0, position, CollisionType.HeroCollision,false, SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}

			public void Begine (string eventName)
			{
	// With the smallest threshold, 0.8 seconds, this handler can repeat far sooner than the
	// others, but each of its spawns still resets the wait for all of them.
	if(Time.time - lastShotTime > 0.8f){
		// This is the only position in the class with a negative coordinate.
		Vector2 position = new Vector2 (-1f, 0f);
		SpawnShellAt(0, 0, position, CollisionType.HeroCollision,false, SpawnLane.Right);
		lastShotTime = Time.time;
	}
			}

			public void SpawnThornsUnitRight (string eventName)
			{
	if(Time.time - lastShotTime > 749f){
		Vector2 position = new Vector2 (963f, 708f);
		SpawnShellAtPoint(1,1,position,CollisionType.UnitCollision,false, SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsUnitWide (string eventName)
			{
	if(Time.time - lastShotTime > 1487f){
		Vector2 position = new Vector2 (1937f, 1485f);
		SpawnShell(0, 1, position, CollisionType.UnitCollision,true, SpawnLane.Right);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsUnitCross (string eventName)
			{
	if(Time.time - lastShotTime > 574f){
		Vector2 position = new Vector2 (1453f, 961f);
		SpawnShellAt(0, 1, position, CollisionType.UnitCollision,true, SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}

			public void SpawnThornsUnitLeft (string eventName)
			{
	if(Time.time - lastShotTime > 1689f){
		Vector2 position = new Vector2 (1160f, 1211f);
		SpawnShellAtPoint(0,0,position,CollisionType.UnitCollision,false, SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}

			public void SpawnThornsUnitDown (string eventName)
			{
	if(Time.time - lastShotTime > 1230f){
		Vector2 position = new Vector2 (498f, 506f);
		SpawnShellAtPoint(1, 0, position, CollisionType.UnitCollision,false, SpawnLane.Right);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsHeroCorner (string eventName)
			{
	if(Time.time - lastShotTime > 495f){
		Vector2 position = new Vector2 (1986f, 17f);
		SpawnShellAt(1, 1, position, CollisionType.HeroCollision,false, SpawnLane.Right);
		lastShotTime = Time.time;
	}
			}

			public void SpawnThornsHeroPierce (string eventName)
			{
	// At 193 seconds, this is the shortest wait after Begine's.
	if(Time.time - lastShotTime > 193f){
		Vector2 position = new Vector2 (1952f, 1828f);
		SpawnShellAtPoint(0,0,position,CollisionType.HeroCollision,true, SpawnLane.Right);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsHeroPierceWide (string eventName)
			{
	if(Time.time - lastShotTime > 1550f){
		Vector2 position = new Vector2 (1754f, 1678f);
		SpawnShell(0, 1, position, CollisionType.HeroCollision,true, SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsHeroPierceLine (string eventName)
			{
	if(Time.time - lastShotTime > 528f){
		Vector2 position = new Vector2 (102f, 159f);
		SpawnShellAt(0, 0, position, CollisionType.HeroCollision,true, SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsUnitPierceLine (string eventName)
			{
	if(Time.time - lastShotTime > 1670f){
		Vector2 position = new Vector2 (1066f, 601f);
		SpawnShellAt(0, 0, position, CollisionType.UnitCollision,true, SpawnLane.Right);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsHeroPierceCross (string eventName)
			{
	if(Time.time - lastShotTime > 709f){
		Vector2 position = new Vector2 (412f, 1136f);
		SpawnShellAt(0, 1, position, CollisionType.HeroCollision,true, SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsUnitPierceDown (string eventName)
			{
	if(Time.time - lastShotTime > 1136f){
		Vector2 position = new Vector2 (525f, 408f);
		// Apart from the position, this makes the same call as ShootThornsUnitPierceDownAlt; their
		// thresholds also differ, 1136 versus 1103 seconds.
		SpawnShell(1, 0, position, CollisionType.UnitCollision,true, SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsUnitPierceDownAlt (string eventName)
			{
	if(Time.time - lastShotTime > 1103f){
		Vector2 position = new Vector2 (571f, 1777f);
		SpawnShell(1, 0, position, CollisionType.UnitCollision,true, SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsHeroDiagonal (string eventName)
			{
	if(Time.time - lastShotTime > 1631f){
		Vector2 position = new Vector2 (1098f, 239f);
		SpawnShell(1, 1, position, CollisionType.HeroCollision,false, SpawnLane.Right);
		lastShotTime = Time.time;
	}
			}

			public void ShootThornsUnitCorner (string eventName)
			{
	if(Time.time - lastShotTime > 1330f){
		// After a spawn here at, say, t = 2000, no handler in this class fires again until
		// Time.time passes 2000 plus that handler's own threshold, for example 2495 for
		// ShootThornsHeroCorner.
		Vector2 position = new Vector2 (891f, 1076f);
		SpawnShellAt(1, 1, position, CollisionType.UnitCollision,true, SpawnLane.Left);
		lastShotTime = Time.time;
	}
			}
		}
	}
}
