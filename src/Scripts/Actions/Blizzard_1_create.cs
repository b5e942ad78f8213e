/*
 * Maps named entry points to fixed spawn requests: each public method passes a hard-coded set of
 * arguments to one of three spawn helpers, SpawnShellAtPoint, SpawnShell or SpawnShellAt, and does
 * nothing else. The methods share no state and can be called in any order. Each method name
 * encodes its arguments: the helper, the two leading integers, the collision type, the boolean and
 * the lane.
 */
using UnityEngine;

namespace Defense.Actions
{
    /// <summary>
    /// Derives from LevelGame.Action and implements IActionScript, and defines no fields.
    /// </summary>
    public class Blizzard_1_create : LevelGame.Action, IActionScript
    {
        /// <summary>
        /// Name key: no prefix calls SpawnShellAtPoint, Alt calls SpawnShell and Indirect calls
        /// SpawnShellAt. AxB gives the first two integers, Unit or Hero picks the collision type,
        /// Flagged passes true, ModeOne means SpawnLane.Right and ModeTwo means SpawnLane.Left.
        /// Every call passes default(Vector2), which is the zero vector.
        /// </summary>
        public void SpawnUnit0x0ModeOne(string s)
        {
            SpawnShellAtPoint(0, 0, default(Vector2), LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Right);
        }

        public void SpawnUnit1x0ModeTwo(string s)
        {
            SpawnShellAtPoint(1, 0, default(Vector2), LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Worked example of the key: Hero1x0ModeTwoFlagged gives 1, 0, HeroCollision, true and
        /// Left, which is exactly this call.
        /// </summary>
        public void SpawnHero1x0ModeTwoFlagged(string s)
        {
            SpawnShellAtPoint(1, 0, default(Vector2), LevelGame.CollisionType.HeroCollision, true, LevelGame.SpawnLane.Left);
        }

        public void SpawnUnit0x1ModeOne(string s)
        {
            SpawnShellAtPoint(0, 1, default(Vector2), LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Right);
        }

        public void SpawnHero1x1ModeTwoFlagged(string s)
        {
            SpawnShellAtPoint(1, 1, default(Vector2), LevelGame.CollisionType.HeroCollision, true, LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// The Alt prefix sends the same kind of arguments to SpawnShell instead of
        /// SpawnShellAtPoint.
        /// </summary>
        public void SpawnAltUnit0x0ModeOneFlagged(string s)
        {
            SpawnShell(0, 0, default(Vector2), LevelGame.CollisionType.UnitCollision, true, LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// The Indirect prefix routes the call through SpawnShellAt.
        /// </summary>
        public void SpawnIndirectHero0x1ModeTwoFlagged(string s)
        {
            SpawnShellAt(0, 1, default(Vector2), LevelGame.CollisionType.HeroCollision, true, LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Makes the same call as SpawnHero1x1ModeTwoFlagged. Changing one of the two does not
        /// change the other.
        /// </summary>
        public void SpawnHero1x1ModeTwoFlaggedRepeat(string s)
        {
            SpawnShellAtPoint(1, 1, default(Vector2), LevelGame.CollisionType.HeroCollision, true, LevelGame.SpawnLane.Left);
        }

        public void SpawnIndirectUnit0x0ModeTwoFlagged(string s)
        {
            SpawnShellAt(0, 0, default(Vector2), LevelGame.CollisionType.UnitCollision, true, LevelGame.SpawnLane.Left);
        }

        public void SpawnIndirectUnit0x0ModeTwoFlaggedRepeat(string s)
        {
            SpawnShellAt(0, 0, default(Vector2), LevelGame.CollisionType.UnitCollision, true, LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Does not follow the naming key; its arguments match the Indirect pattern with Unit, 0x0,
        /// ModeOne and no flag.
        /// </summary>
        public void Begine(string s)
        {
            SpawnShellAt(0, 0, default(Vector2), LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Right);
        }

        public void SpawnHero0x0ModeOneFlagged(string s)
        {
            SpawnShellAtPoint(0, 0, default(Vector2), LevelGame.CollisionType.HeroCollision, true, LevelGame.SpawnLane.Right);
        }

        public void SpawnAltHero0x0ModeOne(string s)
        {
            SpawnShell(0, 0, default(Vector2), LevelGame.CollisionType.HeroCollision, false, LevelGame.SpawnLane.Right);
        }

        public void SpawnAltUnit0x1ModeTwo(string s)
        {
            SpawnShell(0, 1, default(Vector2), LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Left);
        }

        public void SpawnUnit1x1ModeTwo(string s)
        {
            SpawnShellAtPoint(1, 1, default(Vector2), LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Left);
        }

        public void SpawnIndirectHero1x0ModeTwo(string s)
        {
            SpawnShellAt(1, 0, default(Vector2), LevelGame.CollisionType.HeroCollision, false, LevelGame.SpawnLane.Left);
        }

        public void SpawnUnit0x1ModeTwo(string s)
        {
            SpawnShellAtPoint(0, 1, default(Vector2), LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Left);
        }

        public void SpawnAltHero1x0ModeOneFlagged(string s)
        {
            SpawnShell(1, 0, default(Vector2), LevelGame.CollisionType.HeroCollision, true, LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// Makes the same call as SpawnUnit0x0ModeOne, and the same holds for the pairs ending in
        /// Repeat further down.
        /// </summary>
        public void SpawnUnit0x0ModeOneRepeat(string s)
        {
            SpawnShellAtPoint(0, 0, default(Vector2), LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Right);
        }

        public void SpawnHero0x0ModeOneFlaggedRepeat(string s)
        {
            SpawnShellAtPoint(0, 0, default(Vector2), LevelGame.CollisionType.HeroCollision, true, LevelGame.SpawnLane.Right);
        }

        public void SpawnAltUnit1x0ModeTwo(string s)
        {
            SpawnShell(1, 0, default(Vector2), LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Left);
        }

        public void SpawnIndirectUnit0x0ModeTwo(string s)
        {
            SpawnShellAt(0, 0, default(Vector2), LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Left);
        }

        public void SpawnHero0x1ModeTwo(string s)
        {
            SpawnShellAtPoint(0, 1, default(Vector2), LevelGame.CollisionType.HeroCollision, false, LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Makes the same call as SpawnUnit0x1ModeOne.
        /// </summary>
        public void SpawnUnit0x1ModeOne2(string s)
        {
            SpawnShellAtPoint(0, 1, default(Vector2), LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// Sets no state of its own, so each spawn method depends only on its literal arguments.
        /// </summary>
        public Blizzard_1_create()
        {
        }
    }
}
