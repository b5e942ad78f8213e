/*
 * Begine spawns one effect and plays a sound, then hands ten shell spawns and an end sound to
 * DelayedCallback with their delays.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
    public class FamiliarWaveAction2 : Action,IActionScript
{
            public void Begine ( string parameter )
            {

const float interval = 1.6f ;
const int count = 10 ;

var position = new Vector2 ( -1.8f , 3.1f );
SpawnEffectFromOthers ( 0 ,  0 , position, true, SpawnLane.Left);
PlayAudioOneShot ( 0   );
DelayedCallback(  16.0f, PlayEndSound ); 
    for ( int i = 0; i<count; i++ )
    {
     // The delays run 0, 1.6, 3.2 up to 14.4 seconds for i = 9, so every shell is queued before
     // the 16-second end sound.
     float delay = i * interval;
    
    DelayedCallback( delay, SpawnWaveShell );
    
    }
}

        void PlayEndSound()
        {
            PlayAudioOneShot ( 1  );
        }
        public FamiliarWaveAction2 ()
        {
        }
        void SpawnWaveShell()
        {
            var position = new Vector2 ( -1.2f , 3.7f );
            // Each call uses the same fixed point and the left lane.
            SpawnShellAt ( 0 ,  0 , position, CollisionType . UnitCollision , false, SpawnLane.Left);
            PlayAudioOneShot ( 2  );
        }
    }
}
