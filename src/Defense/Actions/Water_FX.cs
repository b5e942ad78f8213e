/*
 * Groups fixed two-call spawn sequences in the same pattern as the Towers_05_FX classes. Each
 * public method issues two spawn-effect calls at (0, 0), in written order, with hard-coded
 * integers, flag and lane. No fields are declared, so repeating a call repeats the same pair. Many
 * method names match Towers_05_FX_02, but the arguments differ, and first arguments here range
 * from 0 to 7.
 */
namespace Defense.Actions
{

    public class Water_FX : LevelGame.Action, IActionScript
    {
        public void ScheduleEdgeSpawn(string item)
        {
            SpawnEffectAt(5, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            // Both calls go to the Right lane with flag true, using first arguments 5 and 6 and
            // second arguments 1 and 0.
            SpawnEffectFromController(6, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleSpawnBurst(string item)
        {
            SpawnEffectFromOthers(4, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffectNode(6, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleLoneSpawn(string item)
        {
            SpawnEffectOnController(2, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
            SpawnEffectNode(5, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
        }

        public void ScheduleRippleSpawn(string item)
        {
            SpawnEffectFromOthers(3, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            // The calls cross lanes, Left then Right, and flip the flag from false to true.
            SpawnEffectFromController(4, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleSurgeSpawn(string item)
        {
            SpawnEffectAt(3, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            SpawnEffectFromController(7, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleZigzagSpawn(string item)
        {
            SpawnEffect(6, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffectFromOthers(7, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void Begine(string item)
        {
            SpawnEffectFromOthers(2, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            // Begine is identical to Towers_05_FX_02.Begine: two SpawnEffectFromOthers calls with
            // 2 then 3, Right lane, flag true. Changing one without the other makes them diverge.
            SpawnEffectFromOthers(3, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleEchoSpawn(string item)
        {
            SpawnEffectFromOthers(6, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            // Both calls use SpawnEffectFromOthers on the Right. The first passes 6, 1 and true,
            // the second 4, 0 and false.
            SpawnEffectFromOthers(4, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
        }

        public void ScheduleHoldSpawn(string item)
        {
            SpawnEffectFromController(0, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffectFromOthers(7, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleRightFlank(string item)
        {
            SpawnEffectOnController(4, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            // Despite the name, both calls target the Left lane with flag false, using the
            // controller variants with first arguments 4 and 5.
            SpawnEffectFromController(5, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void ScheduleMidRowSpawn(string item)
        {
            SpawnEffectFromController(0, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffectOnController(7, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleBurstSpawn(string item)
        {
            SpawnEffectFromController(1, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
            SpawnEffect(1, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }

        public void ScheduleDiagonalSpawn(string item)
        {
            SpawnEffectOnController(7, 0, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
            SpawnEffect(3, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleMidWave(string item)
        {
            SpawnEffectNode(0, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
            // The first argument 0 paired with second argument 1 and 7 paired with 0 on the same
            // Left lane show that the two integer positions vary independently.
            SpawnEffectFromController(7, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
        }

        public void ScheduleCenterRow(string item)
        {
            SpawnEffectFromOthers(1, 0, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Left);
            SpawnEffectOnController(0, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Right);
        }

        public void ScheduleWideSpawn(string item)
        {
            SpawnEffectFromOthers(0, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
            SpawnEffectNode(1, 1, new UnityEngine.Vector2(0f, 0f), false, LevelGame.SpawnLane.Left);
        }

        public void ScheduleTrioSpawn(string item)
        {
            SpawnEffectNode(5, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
            // Both calls use SpawnEffectNode on the Right with second argument 1 and flag true;
            // only the first argument changes, 5 then 3.
            SpawnEffectNode(3, 1, new UnityEngine.Vector2(0f, 0f), true, LevelGame.SpawnLane.Right);
        }
    }
}
