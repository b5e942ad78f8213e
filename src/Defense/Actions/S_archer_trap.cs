/*
 * Scripts a set of wave starts with the shell spawns that follow them. Each public StartWave
 * method, and Begine, plays one audio cue through an inherited player and spawns one effect with a
 * zero offset. It then hands a private SpawnAt helper to DelayedCallback or DelayedCallbackAlt, so
 * the shell appears only after the given delay and not in the same call. Each SpawnAt helper
 * builds a fixed Vector2 and passes it, with two indices, a CollisionType, a flag and a SpawnLane,
 * to one of the inherited SpawnShell variants. The class keeps no fields, so waves share only
 * those helpers, and several helpers are scheduled by more than one wave.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
    public class S_archer_trap : Defense.LevelGame.Action, IScriptedAction
    {
        /// <summary>
        /// Scheduled only from StartWaveEighteen, 1795 after that wave's effect, which is the
        /// second-longest wait in the class after StartWaveSeventeen's 1962.
        /// </summary>
        private void SpawnAt165x1052()
        {

            Vector2 pos1 = new Vector2(165f, 1052f);
            SpawnShell(0, 1, pos1, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        private void SpawnAt1128x1288()
        {

            Vector2 pos1 = new Vector2(1128f, 1288f);
            SpawnShellAtPoint(1, 0, pos1, CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        private void SpawnAt698x1450()
        {

            Vector2 pos1 = new Vector2(698f, 1450f);
            SpawnShellAt(1, 1, pos1, CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Shares its target, SpawnAt1348x1885, with StartWaveSixteen. This wave waits 865 and
        /// Sixteen waits 35, so the same shell arrives 830 later here, and any change to that
        /// helper changes both waves.
        /// </summary>
        public void StartWaveOne(string startFrom)
        {

            PlayAudioFromController(0);

            // The effect is spawned before the timer is set, so it starts when the wave starts
            // while the shell waits for the delay.
            SpawnEffectNode(0, 1, default(Vector2), false, SpawnLane.Right);

            // unit spawn
            DelayedCallbackAlt(865f, new System.Action(SpawnAt1348x1885));
        }

        /// <summary>
        /// Target of StartWaveTwenty, scheduled with a delay of 395.
        /// </summary>
        private void SpawnAt892x664()
        {

            Vector2 pos1 = new Vector2(892f, 664f);
            SpawnShellAt(0, 1, pos1, CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// Target of StartWaveSix only, scheduled 680 after its effect.
        /// </summary>
        private void SpawnAt181x1210()
        {

            Vector2 pos1 = new Vector2(181f, 1210f);
            SpawnShell(0, 0, pos1, CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        /// <summary>
        /// Target of StartWaveSeven, which waits only 49, so this shell follows that wave's effect
        /// much sooner than the hundreds used by most waves.
        /// </summary>
        private void SpawnAt198x1557()
        {

            Vector2 pos1 = new Vector2(198f, 1557f);
            SpawnShellAt(0, 1, pos1, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Schedules SpawnAt124x38, the same helper StartWaveTwelve uses. This wave waits 1068 and
        /// Twelve waits 347, so the shared spawn comes 721 sooner in Twelve.
        /// </summary>
        public void StartWaveTwo(string startFrom)
        {

            PlayAudioFromItem(0);

            SpawnEffect(0, 1, default(Vector2), true, SpawnLane.Left);

            // unit spawn
            DelayedCallbackAlt(1068f, new System.Action(SpawnAt124x38));
        }

        /// <summary>
        /// Uses the same cue index and the same SpawnEffectFromOthers arguments as
        /// StartWaveThirteen. The two waves differ only in delay (817 against 546) and in the
        /// helper they schedule.
        /// </summary>
        public void StartWaveThree(string startFrom)
        {

            PlayAudioFromItem(0);

            SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);

            // unit spawn
            DelayedCallbackAlt(817f, new System.Action(SpawnAt1248x91));
        }

        /// <summary>
        /// Shares SpawnAt1115x1302 with StartWaveTwentyFour. The delay is 1694 here and 409 there,
        /// and both go through DelayedCallbackAlt.
        /// </summary>
        public void StartWaveFour(string startFrom)
        {

            PlayAudioFromController(1);

            SpawnEffectOnController(1, 0, default(Vector2), false, SpawnLane.Left);

            // unit spawn
            DelayedCallbackAlt(1694f, new System.Action(SpawnAt1115x1302));
        }

        /// <summary>
        /// PlayBgm with index 0 is also used by waves Six, Ten, Twelve, Seventeen and Twenty.
        /// StartWaveSixteen passes 1 instead.
        /// </summary>
        public void StartWaveFive(string startFrom)
        {

            PlayBgm(0);

            SpawnEffectOnController(1, 0, default(Vector2), true, SpawnLane.Right);

            // unit spawn
            DelayedCallbackAlt(510f, new System.Action(SpawnAt1262x606));
        }

        /// <summary>
        /// Target of StartWaveEight, scheduled with a delay of 84.
        /// </summary>
        private void SpawnAt1124x1882()
        {

            Vector2 pos1 = new Vector2(1124f, 1882f);
            SpawnShellAt(1, 1, pos1, CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// Uses the same music index and effect method as StartWaveFive, but with effect indices 0
        /// and 1 where Five passes 1 and 0.
        /// </summary>
        public void StartWaveSix(string startFrom)
        {

            PlayBgm(0);

            SpawnEffectOnController(0, 1, default(Vector2), true, SpawnLane.Right);

            // unit spawn
            DelayedCallbackAlt(680f, new System.Action(SpawnAt181x1210));
        }

        /// <summary>
        /// StartWaveSeven and StartWaveEight both play audio index 0 and use very short delays, 49
        /// and 84. Among the numbered waves, only Sixteen's 35 is shorter.
        /// </summary>
        public void StartWaveSeven(string startFrom)
        {

            PlayAudio(0);

            SpawnEffect(1, 0, default(Vector2), true, SpawnLane.Right);

            // unit spawn
            DelayedCallbackAlt(49f, new System.Action(SpawnAt198x1557));
        }

        public void StartWaveEight(string startFrom)
        {

            PlayAudio(0);

            SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Right);

            // unit spawn
            DelayedCallbackAlt(84f, new System.Action(SpawnAt1124x1882));
        }

        public void StartWaveNine(string startFrom)
        {

            PlayAudioOnAsset(0);

            SpawnEffectAt(0, 1, default(Vector2), true, SpawnLane.Right);

            // unit spawn
            DelayedCallbackAlt(158f, new System.Action(SpawnAt1341x1309));
        }

        private void SpawnAt2x387()
        {

            Vector2 pos1 = new Vector2(2f, 387f);
            SpawnShell(0, 1, pos1, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        private void SpawnAt390x1854()
        {

            Vector2 pos1 = new Vector2(390f, 1854f);
            SpawnShellAtPoint(0, 0, pos1, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Scheduled by three waves: Three (817, DelayedCallbackAlt), Fourteen (1526,
        /// DelayedCallback) and TwentyThree (229, DelayedCallback). Any change here moves the shell
        /// in all three.
        /// </summary>
        private void SpawnAt1248x91()
        {

            Vector2 pos1 = new Vector2(1248f, 91f);
            SpawnShell(0, 1, pos1, CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        private void SpawnAt671x1737()
        {

            Vector2 pos1 = new Vector2(671f, 1737f);
            SpawnShell(1, 0, pos1, CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        private void SpawnAt1115x1302()
        {

            Vector2 pos1 = new Vector2(1115f, 1302f);
            SpawnShellAtPoint(0, 1, pos1, CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// Schedules through DelayedCallback rather than DelayedCallbackAlt. Eleven, Fourteen,
        /// Seventeen, TwentyOne, TwentyThree, TwentyFive, TwentySeven and Begine do the same.
        /// </summary>
        public void StartWaveTen(string startFrom)
        {

            PlayBgm(0);

            SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Right);

            // unit spawn
            DelayedCallback(815f, new System.Action(SpawnAt750x1956));
        }

        /// <summary>
        /// Target of StartWaveFive, scheduled with a delay of 510.
        /// </summary>
        private void SpawnAt1262x606()
        {

            Vector2 pos1 = new Vector2(1262f, 606f);
            SpawnShellAt(0, 1, pos1, CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        private void SpawnAt484x735()
        {

            Vector2 pos1 = new Vector2(484f, 735f);
            SpawnShellAt(0, 1, pos1, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Parameterless and empty. Every method works through inherited helpers, so no
        /// per-instance setup is needed.
        /// </summary>
        public S_archer_trap()
        {
        }

        /// <summary>
        /// Spawns at (-10, 0), the only negative coordinate among this class's spawn points. It is
        /// reached from Begine after 1.7 and from StartWaveTwentyTwo after 1237.
        /// </summary>
        private void tl()
        {

            Vector2 pos1 = new Vector2(-10f, 0f);
            SpawnShellAt(1, 0, pos1, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        /// <summary>
        /// Shares SpawnAt957x1798 with StartWaveTwentySeven, and both use DelayedCallback. The
        /// delay is 668 here and 652 there, so the spawn comes 16 sooner in TwentySeven.
        /// </summary>
        public void StartWaveEleven(string startFrom)
        {

            PlayAudioFromController(0);

            SpawnEffectOnController(0, 0, default(Vector2), true, SpawnLane.Left);

            // unit spawn
            DelayedCallback(668f, new System.Action(SpawnAt957x1798));
        }

        /// <summary>
        /// One of only two waves that spawn their effect through SpawnEffectFromController;
        /// StartWaveFourteen is the other.
        /// </summary>
        public void StartWaveTwelve(string startFrom)
        {

            PlayBgm(0);

            SpawnEffectFromController(1, 0, default(Vector2), false, SpawnLane.Right);

            // unit spawn
            DelayedCallbackAlt(347f, new System.Action(SpawnAt124x38));
        }

        private void SpawnAt25x1594()
        {

            Vector2 pos1 = new Vector2(25f, 1594f);
            SpawnShellAt(0, 0, pos1, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Target of StartWaveTen, scheduled 815 after its effect.
        /// </summary>
        private void SpawnAt750x1956()
        {

            Vector2 pos1 = new Vector2(750f, 1956f);
            SpawnShellAtPoint(1, 0, pos1, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Shares SpawnAt412x1921 with StartWaveTwentySix. The delay is 546 here and 192 there.
        /// </summary>
        public void StartWaveThirteen(string startFrom)
        {

            PlayAudioFromItem(0);

            SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);

            // unit spawn
            DelayedCallbackAlt(546f, new System.Action(SpawnAt412x1921));
        }

        /// <summary>
        /// Target of StartWaveTwentyOne through DelayedCallback, with a delay of 688.
        /// </summary>
        private void SpawnAt385x1589()
        {

            Vector2 pos1 = new Vector2(385f, 1589f);
            SpawnShellAtPoint(1, 0, pos1, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        /// <summary>
        /// Target of StartWaveFifteen, scheduled with a delay of 1220.
        /// </summary>
        private void SpawnAt941x1821()
        {

            Vector2 pos1 = new Vector2(941f, 1821f);
            SpawnShellAt(1, 1, pos1, CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        /// <summary>
        /// Its 1526 delay is the longest of the three waves that schedule SpawnAt1248x91.
        /// </summary>
        public void StartWaveFourteen(string startFrom)
        {

            PlayAudio(0);

            SpawnEffectFromController(0, 0, default(Vector2), false, SpawnLane.Right);

            // unit spawn
            DelayedCallback(1526f, new System.Action(SpawnAt1248x91));
        }

        private void SpawnAt957x1798()
        {

            Vector2 pos1 = new Vector2(957f, 1798f);
            SpawnShell(0, 1, pos1, CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// The only PlayAudio call that passes index 1. Waves Seven, Eight, Fourteen, TwentyTwo and
        /// TwentyFour pass 0.
        /// </summary>
        public void StartWaveFifteen(string startFrom)
        {

            PlayAudio(1);

            SpawnEffect(0, 0, default(Vector2), false, SpawnLane.Right);

            // unit spawn
            DelayedCallbackAlt(1220f, new System.Action(SpawnAt941x1821));
        }

        /// <summary>
        /// Its 35 delay is the shortest of the numbered waves; only Begine's 1.7 is shorter.
        /// </summary>
        public void StartWaveSixteen(string startFrom)
        {

            PlayBgm(1);

            SpawnEffectOnController(1, 1, default(Vector2), true, SpawnLane.Left);

            // unit spawn
            DelayedCallbackAlt(35f, new System.Action(SpawnAt1348x1885));
        }

        /// <summary>
        /// Scheduled by StartWaveOne and StartWaveSixteen, both through DelayedCallbackAlt.
        /// </summary>
        private void SpawnAt1348x1885()
        {

            Vector2 pos1 = new Vector2(1348f, 1885f);
            SpawnShell(1, 0, pos1, CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        private void SpawnAt1025x1772()
        {

            Vector2 pos1 = new Vector2(1025f, 1772f);
            SpawnShell(1, 1, pos1, CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// Target of StartWaveSeventeen, whose 1962 delay is the longest in the class.
        /// </summary>
        private void SpawnAt1368x850()
        {

            Vector2 pos1 = new Vector2(1368f, 850f);
            SpawnShellAtPoint(1, 1, pos1, CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        private void SpawnAt349x162()
        {

            Vector2 pos1 = new Vector2(349f, 162f);
            SpawnShellAt(0, 1, pos1, CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        private void SpawnAt1543x1538()
        {

            Vector2 pos1 = new Vector2(1543f, 1538f);
            SpawnShell(1, 1, pos1, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void StartWaveSeventeen(string startFrom)
        {

            PlayBgm(0);

            SpawnEffect(1, 0, default(Vector2), false, SpawnLane.Left);

            // unit spawn
            DelayedCallback(1962f, new System.Action(SpawnAt1368x850));
        }

        private void SpawnAt1745x1562()
        {

            Vector2 pos1 = new Vector2(1745f, 1562f);
            SpawnShellAtPoint(0, 0, pos1, CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        private void SpawnAt555x1716()
        {

            Vector2 pos1 = new Vector2(555f, 1716f);
            SpawnShell(0, 0, pos1, CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Plays controller cue index 1, as StartWaveFour does. The other PlayAudioFromController
        /// calls, in waves One, Eleven and TwentySix, pass 0.
        /// </summary>
        public void StartWaveEighteen(string startFrom)
        {

            PlayAudioFromController(1);

            SpawnEffectAt(1, 0, default(Vector2), false, SpawnLane.Right);

            // unit spawn
            DelayedCallbackAlt(1795f, new System.Action(SpawnAt165x1052));
        }

        /// <summary>
        /// Its 1.7 delay is far below every other wave's, the next smallest being Sixteen's 35, so
        /// tl runs soonest after its effect. Like waves TwentyFive and TwentySeven, it plays its
        /// cue with PlayAudioOneShot.
        /// </summary>
        public void Begine(string startFrom)
        {

            PlayAudioOneShot(0);

            SpawnEffectFromOthers(1, 0, default(Vector2), false, SpawnLane.Right);

            // unit spawn
            DelayedCallback(1.7f, new System.Action(tl));
        }

        public void StartWaveTwenty(string startFrom)
        {

            PlayBgm(0);

            SpawnEffectAt(0, 1, default(Vector2), true, SpawnLane.Left);

            // unit spawn
            DelayedCallbackAlt(395f, new System.Action(SpawnAt892x664));
        }

        public void StartWaveTwentyOne(string startFrom)
        {

            PlayAudioFromItem(1);

            SpawnEffectNode(1, 0, default(Vector2), true, SpawnLane.Left);

            // unit spawn
            DelayedCallback(688f, new System.Action(SpawnAt385x1589));
        }

        /// <summary>
        /// Shared by StartWaveTwo and StartWaveTwelve, so both waves spawn this shell at the same
        /// point.
        /// </summary>
        private void SpawnAt124x38()
        {

            Vector2 pos1 = new Vector2(124f, 38f);
            SpawnShellAtPoint(1, 0, pos1, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        /// <summary>
        /// Target of StartWaveTwentyFive, scheduled with a delay of 101.
        /// </summary>
        private void SpawnAt852x948()
        {

            Vector2 pos1 = new Vector2(852f, 948f);
            SpawnShellAtPoint(0, 0, pos1, CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// The second caller of tl besides Begine. It waits 1237 where Begine waits 1.7, and it
        /// uses DelayedCallbackAlt where Begine uses DelayedCallback.
        /// </summary>
        public void StartWaveTwentyTwo(string startFrom)
        {

            PlayAudio(0);

            SpawnEffect(1, 1, default(Vector2), true, SpawnLane.Left);

            // unit spawn
            DelayedCallbackAlt(1237f, new System.Action(tl));
        }

        /// <summary>
        /// Passes the same indices, collision type, flag and lane as SpawnAt1824x234 and
        /// SpawnAt2x387. Those three differ only in where the shell appears.
        /// </summary>
        private void SpawnAt1341x1309()
        {

            Vector2 pos1 = new Vector2(1341f, 1309f);
            SpawnShell(0, 1, pos1, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        private void SpawnAt1824x234()
        {

            Vector2 pos1 = new Vector2(1824f, 234f);
            SpawnShell(0, 1, pos1, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        /// <summary>
        /// The shortest of the three waits that lead to SpawnAt1248x91, at 229.
        /// </summary>
        public void StartWaveTwentyThree(string startFrom)
        {

            PlayAudioOnAsset(0);

            SpawnEffectAt(1, 0, default(Vector2), true, SpawnLane.Left);

            // unit spawn
            DelayedCallback(229f, new System.Action(SpawnAt1248x91));
        }

        private void SpawnAt412x1921()
        {

            Vector2 pos1 = new Vector2(412f, 1921f);
            SpawnShell(0, 0, pos1, CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void StartWaveTwentyFour(string startFrom)
        {

            PlayAudio(0);

            SpawnEffectOnController(1, 1, default(Vector2), true, SpawnLane.Left);

            // unit spawn
            DelayedCallbackAlt(409f, new System.Action(SpawnAt1115x1302));
        }

        private void SpawnAt1482x720()
        {

            Vector2 pos1 = new Vector2(1482f, 720f);
            SpawnShellAt(1, 0, pos1, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void StartWaveTwentyFive(string startFrom)
        {

            PlayAudioOneShot(0);

            SpawnEffectNode(1, 1, default(Vector2), true, SpawnLane.Left);

            // unit spawn
            DelayedCallback(101f, new System.Action(SpawnAt852x948));
        }

        /// <summary>
        /// Target of StartWaveTwentyEight, scheduled with a delay of 1277.
        /// </summary>
        private void SpawnAt1956x926()
        {

            Vector2 pos1 = new Vector2(1956f, 926f);
            SpawnShellAtPoint(0, 1, pos1, CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        /// <summary>
        /// Uses the same SpawnEffectFromOthers arguments as StartWaveThree and StartWaveThirteen,
        /// but plays its cue from the controller.
        /// </summary>
        public void StartWaveTwentySix(string startFrom)
        {

            PlayAudioFromController(0);

            SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);

            // unit spawn
            DelayedCallbackAlt(192f, new System.Action(SpawnAt412x1921));
        }

        public void StartWaveTwentySeven(string startFrom)
        {

            PlayAudioOneShot(0);

            SpawnEffectOnController(1, 1, default(Vector2), false, SpawnLane.Right);

            // unit spawn
            DelayedCallback(652f, new System.Action(SpawnAt957x1798));
        }

        /// <summary>
        /// Uses PlayAudioOnAsset with index 1, while StartWaveNine and StartWaveTwentyThree pass 0.
        /// </summary>
        public void StartWaveTwentyEight(string startFrom)
        {

            PlayAudioOnAsset(1);

            SpawnEffectOnController(1, 1, default(Vector2), false, SpawnLane.Left);

            // unit spawn
            DelayedCallbackAlt(1277f, new System.Action(SpawnAt1956x926));
        }
    }
}
