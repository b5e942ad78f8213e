/*
 * Runs a tower attack along two independent timed chains. Begine fires effects and audio, then
 * schedules five identical hero shell spawns through DelayedCallback. StartCaveAttack fires its
 * own effects and audio, then hands off to OnBossEnter through DelayedCallbackAlt, which schedules
 * five different private spawn helpers. Each chain spawns nothing if no TowerAsset is found.
 */
using UnityEngine;
using Defense.Core.Assets;
using Defense.LevelGame;

namespace Defense.Actions
{
    public class CaveATowerAttack : Action, IActionScript
    {
        public void Begine(string argument)
        {
            SpawnEffectFromOthers(1, 0, Vector2.zero, true, SpawnLane.Right);
            SpawnEffectFromOthers(3, 0, Vector2.zero, true, SpawnLane.Right);
            PlayAudioOneShot(0);

            DelayedCallback(0.6f, () =>
            {
                var tower = GetScriptableAsset<TowerAsset>();
                // The inner spawns are scheduled only after the outer 0.6 callback has run and the
                // asset lookup has succeeded; a null asset cancels all five.
                if (tower == null) return;

                DelayedCallback(0.1f, () => SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right));
                DelayedCallback(0.4f, () => SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right));
                DelayedCallback(0.8f, () => SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right));
                // StrikeHero and StrikeHeroFinal make the same call as the three lambdas, so the
                // five spawns differ only in their delay values.
                DelayedCallback(1.2f, StrikeHero);
                DelayedCallback(1.6f, StrikeHeroFinal);
            });
        }

        private void PulseHero()
        {
            SpawnShellAtPoint(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        private void ShockUnitRepeat()
        {
            SpawnShell(1, 0, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        private void StrikeUnit()
        {
            SpawnShellAt(1, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        private void StrikeHero()
        {
            SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        private void StrikeHeroFinal()
        {
            SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        private void OnBossEnter()
        {
            var tower = GetScriptableAsset<TowerAsset>();
            if (tower == null) return;

            // Arguments are listed unsorted; ranked by value the order is PulseHero 122,
            // StrikeHeroFinal 270, StrikeHero 962, ShockUnitRepeat 1882, StrikeUnit 1994.
            DelayedCallbackAlt(122f, PulseHero);
            DelayedCallbackAlt(1882f, ShockUnitRepeat);
            DelayedCallbackAlt(1994f, StrikeUnit);
            DelayedCallbackAlt(962f, StrikeHero);
            DelayedCallbackAlt(270f, StrikeHeroFinal);
        }

        public void StartCaveAttack(string argument)
        {
            SpawnEffectOnController(0, 0, Vector2.zero, true, SpawnLane.Left);
            SpawnEffectAt(1, 0, Vector2.zero, true, SpawnLane.Right);
            PlayAudioFromController(0);
            // Within this class OnBossEnter is referenced only here, so this is the only route to
            // PulseHero, ShockUnitRepeat and StrikeUnit.
            DelayedCallbackAlt(888f, OnBossEnter);
        }
    }
}
