/*
 * Fires three timed blasts down the left lane. Begine schedules qp, qq and qr, and each one shakes
 * the camera, flashes orange light, plays sound 0, and spawns a unit-colliding shell with its
 * effect at a farther x offset (3, then 7, then 11).
 */
using Defense.LevelGame;
using UnityEngine;
namespace Defense.Actions
{
    public class Runeword_fire_fire_empty : Action, IScriptedAction
    {
        public void Begine(string action)
        {
            // The starts are spaced 0.8 seconds apart (0.1, 0.9, 1.7), so the blasts land in order
            // of rising distance.
            DelayedCallback(0.1f, () => qp());
            DelayedCallback(0.9f, () => qq());
            DelayedCallback(1.7f, () => qr());
        }

        private void qq()
        {
            ShakeCamera(0.2f);
            CreateLightEffect(0.1f, 0.1f, 0.5f, 1f, new Color32(255, 150, 0, 1));
            SpawnShellAt(0, 0, new Vector2(7f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
            SpawnEffectFromOthers(0, 0, new Vector2(7f, 0f), false, SpawnLane.Left);
            PlayAudioOneShot(0);
        }

        private void qr()
        {
            ShakeCamera(0.2f);
            CreateLightEffect(0.1f, 0.1f, 0.5f, 1f, new Color32(255, 150, 0, 1));
            SpawnShellAt(0, 0, new Vector2(11f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
            SpawnEffectFromOthers(0, 0, new Vector2(11f, 0f), false, SpawnLane.Left);
            PlayAudioOneShot(0);
        }

        private void qp()
        {
            ShakeCamera(0.2f);
            CreateLightEffect(0.1f, 0.1f, 0.5f, 1f, new Color32(255, 150, 0, 1));
            SpawnShellAt(0, 0, new Vector2(3f, 0f), CollisionType.UnitCollision, false, SpawnLane.Left);
            PlayAudioOneShot(0);
            // Here the sound plays before the effect spawns, the reverse of qq and qr.
            SpawnEffectFromOthers(0, 0, new Vector2(3f, 0f), false, SpawnLane.Left);
        }
    }
}
