/*
 * Schedules repeated shell volleys. Each private Fire method spawns one shell at a literal
 * position and plays one clip. Each public method registers its Fire method countIndex times,
 * delaying the i-th callback by i times a fixed step, so the first is always registered at delay
 * 0. Begine and the first two lanes use DelayedCallback, while lanes three and four use
 * DelayedCallbackAlt.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Runeword_growth_fire_empty : Action, IActionScript
    {
        void FireLeftVolley()
        {
            // The position (0.8, 1.5) is fractional, unlike the whole-number positions of the lane
            // volleys.
            Vector2 position=new Vector2(0.8f,1.5f);
            SpawnShellAt(0,0,position,CollisionType.UnitCollision,false,SpawnLane.Left);
            PlayAudioOneShot(0);
        }
        void FireLaneOneVolley()
        {
            Vector2 position=new Vector2(1223,199);
            SpawnShell(1,0,position,CollisionType.UnitCollision,false,SpawnLane.Right);
            PlayAudioFromItem(1);
        }
        void FireLaneTwoVolley()
        {
            Vector2 position=new Vector2(1244,1239);
            SpawnShell(1,1,position,CollisionType.HeroCollision,false,SpawnLane.Left);
            PlayAudioOnAsset(0);
        }
        void FireLaneThreeVolley()
        {
            Vector2 position=new Vector2(1609,469);
            SpawnShellAt(0,1,position,CollisionType.HeroCollision,false,SpawnLane.Left);
            PlayAudioFromItem(0);
        }
        void FireLaneFourVolley()
        {
            Vector2 position=new Vector2(230,1247);
            SpawnShellAt(0,1,position,CollisionType.HeroCollision,false,SpawnLane.Right);
            PlayAudioFromItem(1);
        }
        public void Begine(string mapKey)
        {
            float duration=1.2f;
            int countIndex=8;
            for(int i=0;i<countIndex;i++)
            {
                // This registers eight callbacks at delays 0, 1.2, 2.4 and so on up to 8.4, which
                // is 7 × 1.2.
                float time=i*duration;
                DelayedCallback(time,FireLeftVolley);
            }
        }
        public void ScheduleLaneOneVolleys(string mapKey)
        {
            float duration=1863;
            // With a count of 1, only i = 0 runs, so the 1863 step never affects the single delay,
            // which is 0.
            int countIndex=1;
            for(int i=0;i<countIndex;i++)
            {
                float time=i*duration;
                DelayedCallback(time,FireLaneOneVolley);
            }
        }
        public void ScheduleLaneTwoVolleys(string mapKey)
        {
            float duration=1707;
            // This registers five callbacks at delays 0, 1707, 3414, 5121 and 6828.
            int countIndex=5;
            for(int i=0;i<countIndex;i++)
            {
                float time=i*duration;
                DelayedCallback(time,FireLaneTwoVolley);
            }
        }
        public void ScheduleLaneThreeVolleys(string mapKey)
        {
            float duration=1022;
            // As with lane one, a count of 1 leaves a single delay of 0, so the 1022 step has no
            // effect.
            int countIndex=1;
            for(int i=0;i<countIndex;i++)
            {
                float time=i*duration;
                DelayedCallbackAlt(time,FireLaneThreeVolley);
            }
        }
        public void ScheduleLaneFourVolleys(string mapKey)
        {
            float duration=290;
            // This registers eight callbacks 290 apart, the last at 7 × 290 = 2030.
            int countIndex=8;
            for(int i=0;i<countIndex;i++)
            {
                float time=i*duration;
                DelayedCallbackAlt(time,FireLaneFourVolley);
            }
        }
    }
}
