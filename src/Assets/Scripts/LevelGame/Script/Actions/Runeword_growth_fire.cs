/*
 * Runs a series of fire steps. Each public method first spawns an empty through one of the
 * SpawnEmpty helpers, using an index of 0 or 1. It then spawns an effect at a zero offset with a
 * flag and a lane. No step calls another, so their order is not enforced here.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
    public class Runeword_growth_fire : Action, IActionScript
    {
        /// <summary>
        /// Begine is the only step that calls SpawnEffectFromOthers.
        /// </summary>
        public void Begine(string mapKey)
        {
            SpawnEmptyFromController(0);
            SpawnEffectFromOthers(0,0,new Vector2(0,0),true,SpawnLane.Left);
        }
        public void FireStepOne(string mapKey)
        {
            SpawnEmptyFromController(1);
            SpawnEffectOnController(1,1,new Vector2(0,0),false,SpawnLane.Right);
        }
        public void FireStepTwo(string mapKey)
        {
            SpawnEmpty(0);
            SpawnEffectOnController(0,1,new Vector2(0,0),false,SpawnLane.Left);
        }
        public void FireStepThree(string mapKey)
        {
            SpawnEmptyEffect(0);
            SpawnEffect(1,1,new Vector2(0,0),false,SpawnLane.Left);
        }
        public void FireStepFour(string mapKey)
        {
            SpawnEmpty(1);
            SpawnEffectFromController(1,0,new Vector2(0,0),false,SpawnLane.Left);
        }
        public void FireStepFive(string mapKey)
        {
            SpawnEmptyFromItem(1);
            SpawnEffectAt(1,1,new Vector2(0,0),false,SpawnLane.Right);
        }
        /// <summary>
        /// Steps five and six make the same effect call and differ only in using the item or the
        /// skill empty; steps six and seven share SpawnEmptyFromSkill(1).
        /// </summary>
        public void FireStepSix(string mapKey)
        {
            SpawnEmptyFromSkill(1);
            SpawnEffectAt(1,1,new Vector2(0,0),false,SpawnLane.Right);
        }
        public void FireStepSeven(string mapKey)
        {
            SpawnEmptyFromSkill(1);
            SpawnEffectOnController(1,0,new Vector2(0,0),true,SpawnLane.Right);
        }
        public void FireStepEight(string mapKey)
        {
            SpawnEmpty(1);
            SpawnEffectFromController(0,1,new Vector2(0,0),false,SpawnLane.Right);
        }
        public void FireStepNine(string mapKey)
        {
            SpawnEmptyEffect(0);
            SpawnEffect(0,0,new Vector2(0,0),true,SpawnLane.Left);
        }
        public void FireStepTen(string mapKey)
        {
            SpawnEmptyFromItem(0);
            SpawnEffectOnController(1,1,new Vector2(0,0),true,SpawnLane.Left);
        }
        public void FireStepEleven(string mapKey)
        {
            // SpawnEmptyEffect takes index 1 only here; steps three and nine call it with 0.
            SpawnEmptyEffect(1);
            SpawnEffectAt(1,0,new Vector2(0,0),true,SpawnLane.Left);
        }
    }
}
