/*
 * Provides thirty-one public pattern methods. Each ignores its string argument and makes exactly
 * three calls, in a fixed order, to the SpawnShell, SpawnShellAt and SpawnShellAtPoint helpers
 * that the class inherits through Defense.LevelGame.Action. The class keeps no fields, so nothing
 * here carries state from one pattern to the next or requires the methods to run in a particular
 * order; any effect comes from those helpers. A pattern is fully defined by its argument lists.
 * Across all ninety-three calls, the first integer stays between 0 and 8, the second is always 0
 * or 1, the vector is always UnityEngine.Vector2.zero, and only UnitCollision, HeroCollision, Left
 * and Right appear.
 */
namespace Defense.Actions
{
    /// <summary>
    /// Every method has the same void, single-string shape. None of them reads its parameter, so
    /// any string, including null, produces the same three calls.
    /// </summary>
    public class Triplet_cb_shell : Defense.LevelGame.Action, IActionScript
    {
        /// <summary>
        /// The first two calls share SpawnShell, first integer 0, UnitCollision and true, and
        /// differ only in the second integer and the lane. The third call uses 8, the largest first
        /// integer in the file; only RunPatternTwelve also uses it.
        /// </summary>
        public void RunPatternOne(string parameter)
        {
            SpawnShell(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAt(8, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// Every call passes 1 as the second integer, and the lanes alternate Left, Right, Left.
        /// The first integers run 0, 1, 3.
        /// </summary>
        public void RunPatternTwo(string parameter)
        {
            SpawnShell(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAt(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(3, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// All three calls use HeroCollision. The first integers run 1, 0, 2, so the calls are not
        /// listed in order of that value; reordering them changes the sequence the helpers receive.
        /// </summary>
        public void RunPatternThree(string parameter)
        {
            SpawnShellAt(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(2, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Only SpawnShell is used here. The first two calls share first integer 1 and
        /// HeroCollision but differ in the second integer, the flag and the lane. The last call is
        /// the only UnitCollision call in this method.
        /// </summary>
        public void RunPatternFour(string parameter)
        {
            SpawnShell(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
            SpawnShell(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// Two SpawnShellAtPoint calls with second integer 1 and opposite lanes come before a
        /// SpawnShellAt call with first integer 5 and true on the Right lane.
        /// </summary>
        public void RunPatternFive(string parameter)
        {
            SpawnShellAtPoint(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAtPoint(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(5, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// The last two calls are both SpawnShellAtPoint with 0, HeroCollision, true and Left. They
        /// differ only in the second integer, 0 then 1.
        /// </summary>
        public void RunPatternSix(string parameter)
        {
            SpawnShell(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAtPoint(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAtPoint(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// The second integer is 1 in every call. The final SpawnShellAt call, with first integer
        /// 7, is the only Left-lane and only false call in this method.
        /// </summary>
        public void RunPatternSeven(string parameter)
        {
            SpawnShellAt(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAtPoint(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(7, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// SpawnShellAtPoint calls open and close the method around one SpawnShell call. The
        /// closing call moves the first integer from 0 to 6 and switches to HeroCollision, true and
        /// Left.
        /// </summary>
        public void RunPatternEight(string parameter)
        {
            SpawnShellAtPoint(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAtPoint(6, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Every call uses the Left lane, false and second integer 1. The second and third calls
        /// are identical, so SpawnShell receives the same argument list twice in a row; removing
        /// either one changes what the helper is given.
        /// </summary>
        public void RunPatternNine(string parameter)
        {
            SpawnShellAt(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
            SpawnShell(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
            SpawnShell(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Only SpawnShellAt is used here. The first two calls share first integer 1 and
        /// UnitCollision but flip the second integer, the flag and the lane. The third call jumps
        /// to 6 with HeroCollision.
        /// </summary>
        public void RunPatternTen(string parameter)
        {
            SpawnShellAt(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAt(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(6, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// This method calls each of the three helpers exactly once, in the order SpawnShell,
        /// SpawnShellAtPoint, SpawnShellAt. The first integers run 0, 1, 6.
        /// </summary>
        public void RunPatternEleven(string parameter)
        {
            SpawnShell(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAtPoint(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAt(6, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// The flag is true in all three calls. The first and third calls share HeroCollision,
        /// second integer 1 and Left, but use different helpers and first integers, 1 and 8.
        /// </summary>
        public void RunPatternTwelve(string parameter)
        {
            SpawnShellAt(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShell(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAtPoint(8, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// The first two calls share first integer 0, HeroCollision and Right, but differ in
        /// helper, second integer and flag. The final call is the only UnitCollision and Left-lane
        /// call in this method.
        /// </summary>
        public void RunPatternThirteen(string parameter)
        {
            SpawnShellAtPoint(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAtPoint(4, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// This is the most uniform method. It makes three SpawnShellAt calls that differ only in
        /// the first integer, stepping 0, 1, 2, with second integer 0, UnitCollision, false and
        /// Right held fixed.
        /// </summary>
        public void Begine(string parameter)
        {
            SpawnShellAt(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(2, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// All three calls use the Right lane. Only the last call switches to HeroCollision and
        /// true, while the first integers run 1, 1, 2.
        /// </summary>
        public void RunPatternFourteen(string parameter)
        {
            SpawnShell(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(2, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// All calls use Right and second integer 1, and the first integers step 0, 1, 2 as in
        /// Begine. Unlike Begine, the helpers and collision types alternate between calls.
        /// </summary>
        public void RunPatternFifteen(string parameter)
        {
            SpawnShellAtPoint(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAtPoint(2, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// Every call uses UnitCollision and Right. The first two share 0 and 1 but differ in
        /// helper and flag, and the last call moves to first integer 5 and second integer 0.
        /// </summary>
        public void RunPatternSixteen(string parameter)
        {
            SpawnShellAt(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(5, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// All calls use the Right lane. The first two share 0, 0 and true and differ in helper and
        /// collision type. The last call uses 5, 1, HeroCollision and false.
        /// </summary>
        public void RunPatternSeventeen(string parameter)
        {
            SpawnShellAtPoint(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(5, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// The first two calls share 1, 0 and Right but differ in helper, collision type and flag.
        /// The closing SpawnShell call is the only Left-lane call in this method.
        /// </summary>
        public void RunPatternEighteen(string parameter)
        {
            SpawnShellAtPoint(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(2, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Only SpawnShell is used, with first integer 0 throughout. The first and third calls
        /// match except for the flag, true then false.
        /// </summary>
        public void RunPatternNineteen(string parameter)
        {
            SpawnShell(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
            SpawnShell(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// The flag is false in every call. The first and third calls are both SpawnShell with
        /// HeroCollision and Left, and differ only in the first integer, 0 then 6.
        /// </summary>
        public void RunPatternTwenty(string parameter)
        {
            SpawnShell(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAt(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(6, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Every call uses Right and second integer 0. The first two share 0 and true, and the last
        /// uses SpawnShellAtPoint with first integer 5 and false.
        /// </summary>
        public void RunPatternTwentyOne(string parameter)
        {
            SpawnShell(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAtPoint(5, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// The second integer is 0 in all three calls. Two UnitCollision SpawnShellAtPoint calls
        /// with true and opposite lanes precede a single HeroCollision SpawnShell call with false.
        /// </summary>
        public void RunPatternTwentyTwo(string parameter)
        {
            SpawnShellAtPoint(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAtPoint(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// The first two calls share UnitCollision, true and second integer 1, but use different
        /// helpers and lanes. The third uses SpawnShellAt with 5, 0 and HeroCollision.
        /// </summary>
        public void RunPatternTwentyThree(string parameter)
        {
            SpawnShellAtPoint(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAt(5, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// The first two calls are both SpawnShellAtPoint with first integer 0 and Right, and
        /// differ in second integer, collision type and flag. The last call is the only Left-lane
        /// call here.
        /// </summary>
        public void RunPatternTwentyFour(string parameter)
        {
            SpawnShellAtPoint(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAtPoint(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(2, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Every call uses UnitCollision and true. Only the lane and helper change between the
        /// first two, and the last uses SpawnShellAtPoint with 7 and 1.
        /// </summary>
        public void RunPatternTwentyFive(string parameter)
        {
            SpawnShell(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAtPoint(7, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// All calls pass 0, 0 and Left. The last two differ only in helper, SpawnShell against
        /// SpawnShellAtPoint, and the first is the only UnitCollision, false call.
        /// </summary>
        public void RunPatternTwentySix(string parameter)
        {
            SpawnShellAt(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
            SpawnShell(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShellAtPoint(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Every call uses UnitCollision, true and second integer 1. The last call is the only one
        /// with first integer 1, and the first is the only Right-lane call.
        /// </summary>
        public void RunPatternTwentySeven(string parameter)
        {
            SpawnShellAtPoint(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(0, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShell(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// All three calls use the Right lane. The first and third are SpawnShellAt with
        /// HeroCollision and false, and differ only in the integers, 1, 0 against 2, 1.
        /// </summary>
        public void RunPatternTwentyEight(string parameter)
        {
            SpawnShellAt(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAt(2, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        /// <summary>
        /// HeroCollision SpawnShell calls open and close this method. Between them sits a
        /// UnitCollision SpawnShellAtPoint call, and only the last call uses Left and false.
        /// </summary>
        public void RunPatternTwentyNine(string parameter)
        {
            SpawnShell(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShellAtPoint(1, 1, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// Only SpawnShell is used, and the second integer is 0 in every call. The first integers
        /// run 1, 0, 3, and only the last call uses HeroCollision.
        /// </summary>
        public void RunPatternThirty(string parameter)
        {
            SpawnShell(1, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            SpawnShell(0, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
            SpawnShell(3, 0, UnityEngine.Vector2.zero, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
        }
    }
}
