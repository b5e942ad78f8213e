/*
 * When begun, grants mask 0, spawns effect 0 on the left lane at zero offset, plays sound 0, then
 * schedules sound 1 for later.
 */
using System;
using UnityEngine;
using Defense;
using Defense.LevelGame;

namespace Defense.Actions
{
    public class Hero_skill_forceshield_03 : Defense.LevelGame.Action, IActionScript
    {
        public void Begine(String exceptionStackTrace)
        {
            this.GrantMask(0);
            this.SpawnEffectFromOthers(0, 0, new UnityEngine.Vector2(0, 0), true, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudioOneShot(0);
            // The delay is 12 here, against 11 in Hero_skill_forceshield_02.
            this.DelayedCallback(12f, new System.Action(this.OnDelayElapsed));
        }
        private void OnDelayElapsed()
        {
            this.PlayAudioOneShot(1);
        }
    }
}
