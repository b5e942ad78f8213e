/*
 * Plays audio clip 0, then 1.6 s later fires six type-0, level-0 shells from the right lane that
 * collide with the hero, each offset further left. Begine starts the chain, and FireBeamSequence
 * schedules the six shots through DelayedCallback.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class CaveMTowerBeam : Action, IScriptedAction
    {
        public void Begine(string parameter)
        { PlayAudioOneShot(0); DelayedCallback(1.6f, FireBeamSequence); }

        void FireBeamSequence()
        {
            // Sorted by delay, the shots run 1 through 6, 0.2 s apart from 0.1 s to 1.1 s. Counted
            // from Begine, the first fires at 1.7 s and the last at 2.7 s.
            DelayedCallback(0.7f, BeamShot4);
            DelayedCallback(0.3f, BeamShot2);
            DelayedCallback(1.1f, BeamShot6);
            DelayedCallback(0.5f, BeamShot3);
            DelayedCallback(0.9f, BeamShot5);
            DelayedCallback(0.1f, BeamShot1);
        }

        /// <summary>
        /// The x offset drops by 0.7 per shot, from -7 here to -10.5 in BeamShot6, so with the
        /// delays above the beam steps left every 0.2 s.
        /// </summary>
        void BeamShot1()
        { sbyte shellType = 0; sbyte shellLevel = 0; var offset = new Vector2(-7f, 0); SpawnShellAt(shellType, shellLevel, offset, CollisionType.HeroCollision, false, SpawnLane.Right); }
        void BeamShot2()
        { sbyte shellType = 0; sbyte shellLevel = 0; var offset = new Vector2(-7.7f, 0); SpawnShellAt(shellType, shellLevel, offset, CollisionType.HeroCollision, false, SpawnLane.Right); }
        void BeamShot3()
        { sbyte shellType = 0; sbyte shellLevel = 0; var offset = new Vector2(-8.4f, 0); SpawnShellAt(shellType, shellLevel, offset, CollisionType.HeroCollision, false, SpawnLane.Right); }
        void BeamShot4()
        { sbyte shellType = 0; sbyte shellLevel = 0; var offset = new Vector2(-9.1f, 0); SpawnShellAt(shellType, shellLevel, offset, CollisionType.HeroCollision, false, SpawnLane.Right); }
        void BeamShot5()
        { sbyte shellType = 0; sbyte shellLevel = 0; var offset = new Vector2(-9.8f, 0); SpawnShellAt(shellType, shellLevel, offset, CollisionType.HeroCollision, false, SpawnLane.Right); }
        void BeamShot6()
        { sbyte shellType = 0; sbyte shellLevel = 0; var offset = new Vector2(-10.5f, 0); SpawnShellAt(shellType, shellLevel, offset, CollisionType.HeroCollision, false, SpawnLane.Right); }
    }
}
