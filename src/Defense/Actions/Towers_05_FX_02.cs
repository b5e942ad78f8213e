/*
 * Holds a larger set of fixed two-call spawn sequences built the same way as Towers_05_FX_01.
 * Every public method makes two spawn-effect calls at (0, 0), with integers, flag and lane
 * hard-coded per call. No fields are declared, so the methods are independent and each invocation
 * repeats its pair. Several method names also appear in Towers_05_FX_01 and Water_FX with
 * different arguments, so behaviour depends on the class as well as the name. First integer
 * arguments here range from 0 to 8.
 */
namespace Defense.Actions
{

    public class Towers_05_FX_02 : LevelGame.Action, IActionScript
    {
        public void ScheduleAlternateRow(string item)
        {
            // Both calls stay on the Left lane, while the variant, the first argument (6 then 2)
            // and the flag (false then true) all change.
            SpawnEffectAt(6, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffectFromController(2, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void SchedulePairSpawn(string item)
        {
            SpawnEffect(2, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
            // Both calls use plain SpawnEffect but mirror each other: the first goes Right with
            // false, the second Left with true.
            SpawnEffect(3, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleEdgeSpawn(string item)
        {
            SpawnEffectAt(2, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
            SpawnEffectFromController(4, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleRightFlank(string item)
        {
            SpawnEffect(8, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            // The first call uses 8, the top of this class's range, on the Right lane with true.
            // The second switches to SpawnEffectAt on the Left with false, unlike the Right-only
            // ScheduleRightFlank in Towers_05_FX_01.
            SpawnEffectAt(5, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void ScheduleCornerSpawn(string item)
        {
            SpawnEffectOnController(8, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffectFromController(4, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
        }

        public void ScheduleCrossSpawn(string item)
        {
            SpawnEffectFromController(1, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            SpawnEffectAt(1, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleRowSweep(string item)
        {
            SpawnEffectOnController(7, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffect(4, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleStaggeredSpawn(string item)
        {
            SpawnEffect(7, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
            SpawnEffectNode(4, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
        }

        public void ScheduleCenterRow(string item)
        {
            SpawnEffectOnController(6, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
            SpawnEffectAt(4, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void SendEventAlt(string item)
        {
            SpawnEffectFromController(7, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            // SendEventAlt here parses no position, unlike the method of that name in
            // C_jelly_ball_empty. It fires two controller variants on the Right lane with flag
            // true, using first arguments 7 and 8.
            SpawnEffectOnController(8, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleSideSpawn(string item)
        {
            SpawnEffectOnController(0, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
            SpawnEffect(2, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void ScheduleLoneSpawn(string item)
        {
            SpawnEffectFromOthers(7, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
            SpawnEffectOnController(0, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void ScheduleLeftFlank(string item)
        {
            SpawnEffectFromController(1, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffectNode(2, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void Begine(string item)
        {
            SpawnEffectFromOthers(2, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            // Begine matches Water_FX.Begine call for call: SpawnEffectFromOthers with 2 and then
            // 3, both on the Right with true. It differs from Towers_05_FX_01 only in the first
            // call's argument, 2 instead of 1.
            SpawnEffectFromOthers(3, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleFinalSpawn(string item)
        {
            SpawnEffectFromOthers(7, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffect(6, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleDiagonalSpawn(string item)
        {
            SpawnEffectAt(1, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
            SpawnEffectNode(3, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void ScheduleSplitSpawn(string item)
        {
            SpawnEffectAt(1, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            // The same variant and first argument, 1, are used twice on the Right lane. The calls
            // differ only in the second argument (0, 1) and the flag (true, false).
            SpawnEffectAt(1, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
        }

        public void ScheduleNarrowSpawn(string item)
        {
            SpawnEffectOnController(6, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
            // The two calls share the Left lane and 0 as second argument, and differ in variant,
            // first argument (6, 3) and flag.
            SpawnEffectFromOthers(3, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void ScheduleMidRowSpawn(string item)
        {
            SpawnEffectOnController(3, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            SpawnEffectNode(4, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleZigzagSpawn(string item)
        {
            SpawnEffectAt(2, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffectNode(1, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleWideSpawn(string item)
        {
            SpawnEffectAt(5, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffectFromController(6, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void ScheduleTrailingSpawn(string item)
        {
            SpawnEffectFromController(0, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            // The calls cross lanes, Left and then Right, both with flag false and second argument
            // 0.
            SpawnEffect(6, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
        }

        public void ScheduleTrioSpawn(string item)
        {
            SpawnEffectFromOthers(1, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            SpawnEffectNode(5, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleMidWave(string item)
        {
            SpawnEffect(5, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            SpawnEffectAt(3, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
        }

        public void ScheduleDoubleSpawn(string item)
        {
            SpawnEffectAt(6, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
            // Both calls use SpawnEffectAt with second argument 1 and flag false. Only the first
            // argument (6, 8) and the lane (Right, Left) change.
            SpawnEffectAt(8, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void ScheduleTopSpawn(string item)
        {
            SpawnEffectNode(3, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            // The second call uses SpawnEffectOnController with 1 on the Right and flag true. This
            // reverses the first call's Left lane and false flag.
            SpawnEffectOnController(1, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }
    }
}
