/*
 * Bundles fixed pairs of spawn-effect calls. Each public method issues two calls back to back,
 * both at the origin (0, 0), with every integer, flag and lane written into the call. No fields
 * are declared, so invoking a method again repeats exactly the same pair. The first integer
 * argument ranges from 0 to 8 across the class, and the second is always 0 or 1.
 */
namespace Defense.Actions
{

    public class Towers_05_FX_01 : LevelGame.Action, IActionScript
    {
        public void ScheduleLeftFlank(string item)
        {
            SpawnEffect(0, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
            // The second call uses 8, the largest first argument in this class, on the same Left
            // lane as the first call.
            SpawnEffectOnController(8, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void ScheduleMidWave(string item)
        {
            SpawnEffectAt(1, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            SpawnEffectNode(1, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleSecondWave(string item)
        {
            SpawnEffectAt(0, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
            // The two calls use different variants and opposite lanes, Left then Right, both with
            // flag true.
            SpawnEffectFromOthers(2, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleFinalWave(string item)
        {
            SpawnEffectAt(1, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            SpawnEffectFromController(6, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleCenterRow(string item)
        {
            SpawnEffectOnController(1, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffectNode(4, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleSpawnBurst(string item)
        {
            SpawnEffectFromOthers(0, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
            SpawnEffect(2, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleLateWave(string item)
        {
            SpawnEffectAt(1, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
            SpawnEffect(2, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
        }

        public void ScheduleOpeningWave(string item)
        {
            SpawnEffectFromController(0, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
            SpawnEffectFromOthers(1, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void ScheduleRightFlank(string item)
        {
            SpawnEffectNode(0, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
            // Both calls go to the Right lane, with the flag switching from false to true. A
            // method of the same name in Towers_05_FX_02 makes different calls, so the name alone
            // does not fix the behaviour.
            SpawnEffectAt(3, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void Begine(string item)
        {
            SpawnEffectFromOthers(1, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            // Begine sends both calls through SpawnEffectFromOthers on the Right lane with flag
            // true. They differ only in the first argument, 1 and then 3.
            SpawnEffectFromOthers(3, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }
    }
}
