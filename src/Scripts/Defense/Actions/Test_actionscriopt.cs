/*
 * Ignores the argument and makes two inherited spawn calls: an effect at (0, -1) on the left lane,
 * then a shell on the right.
 */
using UnityEngine;

namespace Defense.Actions
{
    public class Test_actionscriopt : Defense.LevelGame.Action, IActionScript
    {
        public Test_actionscriopt()
        {
        }

        public void Begine(string argument)
        {
            Vector2 position = new Vector2(0f, -1f);
            SpawnEffectFromOthers(0, 0, position, false, Defense.LevelGame.SpawnLane.Left);
            int elemType2 = 0;
            int weaponNum = 0;
            // A default Vector2 is (0, 0), so the shell goes at the origin.
            position = new Vector2();
            SpawnShellAt(elemType2, weaponNum, position, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
        }
    }
}
