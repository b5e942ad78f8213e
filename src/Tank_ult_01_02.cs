/*
 * Spawns one effect at once, then schedules six shells at fixed positions with delays from 1.9 to
 * 2.6 through creat.
 */
using UnityEngine;

namespace Defense.Actions
{
    public class Tank_ult_01_02: LevelGame.Action, IActionScript
    {

        public void Begine(string argument) 
        {
            SpawnEffectFromOthers(0, 0, default(Vector2), false,  LevelGame.SpawnLane.Left);
            creat(0, 1.9f, new Vector2(7,0.4f));
            creat(0, 2.1f, new Vector2(9,-0.3f));
            creat(0, 2.3f, new Vector2(5,-0.3f));
            // This shell and the one before share a delay, so they spawn together, as do the last
            // two.
            creat(0, 2.3f, new Vector2(11,0.1f));
            creat(0, 2.6f, new Vector2(13,0));
            creat(0, 2.6f, new Vector2(3,0));
        }

        public void creat(int Tag, float DelayTelraVo, Vector2 PositionToAttack)
        {
            // The delegate captures this call's arguments, so each scheduled shell keeps its own
            // tag and position.
            DelayedCallback(DelayTelraVo, delegate
            {
                SpawnShellAt(Tag, 0, PositionToAttack, LevelGame.CollisionType.UnitCollision, false, LevelGame.SpawnLane.Right);
            });
        }

        public Tank_ult_01_02()
        {
        }
    }
}
