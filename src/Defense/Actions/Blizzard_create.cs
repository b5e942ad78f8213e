/*
 * Runs a scripted action: effects 0 and 1 and sound 0 start at once, then a shell spawns after a
 * delay.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Blizzard_create : Defense.LevelGame.Action, IScriptedAction
    {
        public void Begine(string parameter)
        {
            SpawnEffectFromOthers(0, 0, Vector2.zero, true, SpawnLane.Left);
            SpawnEffectFromOthers(1, 0, Vector2.zero, true, SpawnLane.Left);
            PlayAudioOneShot(0);
            // The one-second delay makes the shell follow the opening effects instead of appearing
            // with them.
            DelayedCallback(1f, delegate()
            {
                SpawnShellAt(0, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
            });
        }
    }
}
