/*
 * Aims a skill at the hero's offset: two effects and a sound start at once, a third effect lands
 * there after two seconds, and a shell after three.
 */
using UnityEngine;
using System;

namespace Defense.Actions
{

    public class Shaman_skill_01 : Defense.LevelGame.Action, IActionScript
    {
        private Vector2 target_point;

        public void Begine(string Instruction)
        {
            float objx = 0;
            float objy = 0;
            // Outside play mode the hero is skipped, so the offset becomes the negative of this
            // object's position.
            if (Application.isPlaying)
            {
                Transform target_trans = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.HeroTransform;
                objx = target_trans.position.x;
                objy = target_trans.position.y;
            }

            target_point = new Vector2(objx - this.transform.position.x, objy - this.transform.position.y);
            Vector2 pos = new Vector2();
            SpawnEffectFromOthers(4, 0, target_point, false, Defense.LevelGame.SpawnLane.Right);
            SpawnEffectFromOthers(0, 0, pos, false, Defense.LevelGame.SpawnLane.Right);
            PlayAudioOneShot(0);
            // Delayed steps read target_point when they fire, so a later Begine call redirects
            // them.
            DelayedCallback(2f, uf);
            DelayedCallback(3f, () =>
            {
                SpawnShellAt(0, 0, target_point, LevelGame.CollisionType.AnyCollision, false, Defense.LevelGame.SpawnLane.Right);
            });
        }
        void uf()
        {
            Vector2 pos = target_point;
            SpawnEffectFromOthers(3, 0, pos, false, Defense.LevelGame.SpawnLane.Right);
        }
    }
}
