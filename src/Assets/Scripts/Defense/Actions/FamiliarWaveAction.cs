/*
 * Runs a timed attack: Begine spawns an effect, plays an opening sound, schedules ten shell shots
 * through delayed callbacks, and plays another sound later.
 */
namespace Defense.Actions
{
    using Defense.LevelGame;
    using System;
    using UnityEngine;

    public class FamiliarWaveAction : Defense.LevelGame.Action, IActionScript
    {
        private void FireShell()
        {
            Vector2 vector = new Vector2(-1.2f, 3.7f);
            this.SpawnShellAt(0, 0, vector, CollisionType.UnitCollision, false, SpawnLane.Left);
            this.PlayAudioOneShot(2);
        }

        public void Begine(string eventArgs)
        {
            float interval = 1.6f;
            int count = 10;
            Vector2 vector = new Vector2(-1.8f, 3.1f);
            this.SpawnEffectFromOthers(0, 0, vector, true, SpawnLane.Left);
            this.PlayAudioOneShot(0);
            // At 16 seconds this is 1.6 seconds after the last shot, which is scheduled at 9 × 1.6
            // = 14.4 seconds.
            base.DelayedCallback(16f, new System.Action(() => this.PlayAudioOneShot(1)));
            for (int i = 0; i < count; i++)
            {
                // Shots are scheduled at 0, 1.6, 3.2 and so on, up to 14.4.
                float time = i * interval;
                base.DelayedCallback(time, this.FireShell);
            }
        }
    }
}
