/*
 * Each public wave method spawns an effect at a hard-coded position and plays one audio clip by
 * index. It then passes one of the private shell methods and a delay to DelayedCallback or
 * DelayedCallbackAlt. The private methods are reached only through those calls, and each makes a
 * single shell-spawn call with a collision type, a flag and a lane. Several waves hand over the
 * same shell method, so editing one private method changes the follow-up of every wave that names
 * it. Nothing is stored between calls; every value is a literal in the method body.
 */
using JetBrains.Annotations;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    /// <summary>
    /// UsedImplicitly with WithMembers and WithInheritors keeps JetBrains code analysis from
    /// reporting the class, its members or its subclasses as unused when they have no direct
    /// callers.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers | ImplicitUseTargetFlags.WithInheritors)]
    public class Freeze_4_create : Action, IScriptedAction
    {
        #region Public Methods

        /// <summary>
        /// Every wave method takes the same three steps: spawn an effect, play audio, then hand a
        /// shell method and a delay to a delayed-callback helper. Here the effect goes to (188,
        /// 1083) on the left lane, and 840 is passed with PlaceHeroShellLeftSecond, a left-lane
        /// hero-collision shell with the flag true.
        /// </summary>
        public void BeginTunnelFreezeWave(string data)
        {
            Vector2 pos = new Vector2(188f, 1083f);
            SpawnEffectAt(1, 1, pos, true, SpawnLane.Left);
            PlayAudio(1);
            DelayedCallback(840f, PlaceHeroShellLeftSecond);
        }

        /// <summary>
        /// LaunchHeroShell is also handed over by BeginLowerFreezeWave, with 1288 instead of 1215,
        /// so both waves end in the same left-lane hero shell.
        /// </summary>
        public void BeginHeroFreezeWave(string data)
        {
            Vector2 pos = new Vector2(837f, 1562f);
            SpawnEffectOnController(1, 1, pos, false, SpawnLane.Right);
            PlayAudio(1);
            DelayedCallback(1215f, LaunchHeroShell);
        }

        /// <summary>
        /// PlaceHeroShellRight is named only here; it differs from PlaceHeroShellRightFlagged only
        /// in its boolean, false rather than true.
        /// </summary>
        public void RepeatFreezeWave(string data)
        {
            Vector2 pos = new Vector2(284f, 1070f);
            SpawnEffectNode(1, 0, pos, false, SpawnLane.Left);
            PlayAudioFromItem(1);
            DelayedCallbackAlt(153f, PlaceHeroShellRight);
        }

        /// <summary>
        /// BeginDiagonalFreezeWave and BeginCanyonFreezeWave both lead to LaunchUnitShellRight,
        /// with delays 953 and 1853, a unit-collision shell on the right lane.
        /// </summary>
        public void BeginDiagonalFreezeWave(string data)
        {
            Vector2 pos = new Vector2(178f, 1001f);
            SpawnEffectNode(1, 0, pos, true, SpawnLane.Right);
            PlayAudioFromItem(1);
            DelayedCallbackAlt(953f, LaunchUnitShellRight);
        }

        public void BeginCanyonFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1988f, 1955f);
            SpawnEffectNode(0, 0, pos, true, SpawnLane.Right);
            PlayAudioFromController(1);
            DelayedCallbackAlt(1853f, LaunchUnitShellRight);
        }

        /// <summary>
        /// PlaceHeroShellRightFlagged is shared with BeginMeadowFreezeWave (1247) and
        /// BeginMillFreezeWave (1535), so all three end in the same right-lane hero shell whatever
        /// their own effect and audio calls were.
        /// </summary>
        public void BeginCornerFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1925f, 44f);
            SpawnEffectOnController(1, 1, pos, false, SpawnLane.Left);
            PlayAudioFromItem(0);
            DelayedCallbackAlt(1804f, PlaceHeroShellRightFlagged);
        }

        /// <summary>
        /// LaunchHeroShellAlt passes the same arguments to SpawnShellAt as LaunchHeroShell, so this
        /// wave's shell matches the one from BeginHeroFreezeWave; only the effect, audio and delay
        /// (737) differ.
        /// </summary>
        public void BeginUpperFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1185f, 1899f);
            SpawnEffectFromController(0, 1, pos, false, SpawnLane.Left);
            PlayAudioOnAsset(1);
            DelayedCallback(737f, LaunchHeroShellAlt);
        }

        /// <summary>
        /// LaunchUnitShell is also the follow-up of BeginMidFreezeWave and BeginForestFreezeWave.
        /// Freeze_end_1.Begine makes the same SpawnEffectFromOthers call, since (0, 0) equals new
        /// Vector2(), but with no audio and no follow-up.
        /// </summary>
        public void Begine(string data)
        {
            Vector2 pos = new Vector2(0f, 0f);
            SpawnEffectFromOthers(1, 0, pos, false, SpawnLane.Right);
            PlayAudioOneShot(0);
            DelayedCallback(0.4f, LaunchUnitShell);
        }

        /// <summary>
        /// PlaceHeroShellRightSecond, shared with BeginEastFreezeWave, spawns with first arguments
        /// 1 and 0 and a false flag on the right lane.
        /// </summary>
        public void BeginRampFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1933f, 377f);
            SpawnEffectAt(1, 0, pos, true, SpawnLane.Right);
            PlayAudioFromItem(1);
            DelayedCallbackAlt(1504f, PlaceHeroShellRightSecond);
        }

        /// <summary>
        /// LaunchUnitShellLeft is named only here: a unit shell on the left lane with first
        /// arguments 1 and 1.
        /// </summary>
        public void BeginGateFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1481f, 1001f);
            SpawnEffectFromOthers(0, 0, pos, true, SpawnLane.Right);
            PlayAudio(1);
            DelayedCallback(368f, LaunchUnitShellLeft);
        }

        /// <summary>
        /// Follows the same three steps as the Begin methods; its follow-up,
        /// LaunchUnitShellRightAlt, is named by no other wave.
        /// </summary>
        public void SendEventAlt(string data)
        {
            Vector2 pos = new Vector2(616f, 1137f);
            SpawnEffectFromOthers(0, 0, pos, false, SpawnLane.Right);
            PlayAudioFromController(1);
            DelayedCallbackAlt(255f, LaunchUnitShellRightAlt);
        }

        /// <summary>
        /// BeginNorthFreezeWave and BeginTwinFreezeWave both hand over LaunchHeroShellFlagged, a
        /// left-lane hero shell with the flag set to true.
        /// </summary>
        public void BeginNorthFreezeWave(string data)
        {
            Vector2 pos = new Vector2(100f, 1443f);
            SpawnEffectOnController(1, 1, pos, false, SpawnLane.Left);
            PlayAudioFromController(0);
            DelayedCallback(415f, LaunchHeroShellFlagged);
        }

        /// <summary>
        /// PlaceUnitShellAlt, also used by BeginBridgeFreezeWave, spawns a unit-collision shell
        /// with both first arguments 0 on the left lane.
        /// </summary>
        public void BeginSouthFreezeWave(string data)
        {
            Vector2 pos = new Vector2(192f, 1434f);
            SpawnEffectFromOthers(0, 1, pos, false, SpawnLane.Left);
            PlayAudioOneShot(0);
            DelayedCallbackAlt(544f, PlaceUnitShellAlt);
        }

        /// <summary>
        /// One of two waves, with BeginBridgeFreezeWave, that call plain SpawnEffect rather than a
        /// named variant such as SpawnEffectAt or SpawnEffectNode.
        /// </summary>
        public void BeginTwinFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1176f, 1696f);
            SpawnEffect(0, 0, pos, true, SpawnLane.Right);
            PlayAudioFromController(1);
            DelayedCallback(705f, LaunchHeroShellFlagged);
        }

        /// <summary>
        /// The shell lands on the left lane although this effect is on the right. The shell's lane
        /// comes from the private method alone, never from the wave that names it.
        /// </summary>
        public void BeginSideFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1679f, 854f);
            SpawnEffectOnController(1, 1, pos, true, SpawnLane.Right);
            PlayAudio(1);
            DelayedCallbackAlt(677f, PlaceUnitShell);
        }

        /// <summary>
        /// PlaceHeroShellLeft follows three waves: this one (679), BeginCenterFreezeWave (1882) and
        /// BeginOuterFreezeWave (1774).
        /// </summary>
        public void BeginQuarryFreezeWave(string data)
        {
            Vector2 pos = new Vector2(582f, 1138f);
            SpawnEffectAt(1, 0, pos, true, SpawnLane.Right);
            PlayAudioFromItem(1);
            DelayedCallbackAlt(679f, PlaceHeroShellLeft);
        }

        /// <summary>
        /// Uses PlayBgm rather than a clip-playing helper, as several later waves do; every PlayBgm
        /// call passes index 0 or 1.
        /// </summary>
        public void BeginCenterFreezeWave(string data)
        {
            Vector2 pos = new Vector2(531f, 1750f);
            SpawnEffectOnController(0, 0, pos, false, SpawnLane.Right);
            PlayBgm(0);
            DelayedCallback(1882f, PlaceHeroShellLeft);
        }

        /// <summary>
        /// FollowHeroShell spawns through SpawnShell rather than SpawnShellAt or SpawnShellAtPoint,
        /// on the left lane.
        /// </summary>
        public void BeginRearFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1323f, 1149f);
            SpawnEffectFromController(0, 0, pos, true, SpawnLane.Right);
            PlayBgm(1);
            DelayedCallbackAlt(1539f, FollowHeroShell);
        }

        public void BeginMidFreezeWave(string data)
        {
            Vector2 pos = new Vector2(914f, 1562f);
            SpawnEffectNode(1, 1, pos, true, SpawnLane.Right);
            PlayAudioOneShot(1);
            DelayedCallback(1575f, LaunchUnitShell);
        }

        public void BeginMeadowFreezeWave(string data)
        {
            Vector2 pos = new Vector2(663f, 820f);
            SpawnEffectAt(0, 1, pos, false, SpawnLane.Right);
            PlayAudioOnAsset(0);
            DelayedCallbackAlt(1247f, PlaceHeroShellRightFlagged);
        }

        /// <summary>
        /// FollowUnitShell is named only here, and it is the one SpawnShell follow-up whose first
        /// two arguments are both 0.
        /// </summary>
        public void BeginSouthWestFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1373f, 1101f);
            SpawnEffectNode(0, 1, pos, false, SpawnLane.Left);
            PlayAudioFromItem(0);
            DelayedCallbackAlt(1049f, FollowUnitShell);
        }

        /// <summary>
        /// PlaceHeroShellRightAlt is shared by BeginWestFreezeWave, BeginPassFreezeWave and
        /// BeginFarFreezeWave, with delays 1358, 1052 and 1560.
        /// </summary>
        public void BeginWestFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1179f, 460f);
            SpawnEffectAt(0, 1, pos, false, SpawnLane.Right);
            PlayBgm(1);
            DelayedCallback(1358f, PlaceHeroShellRightAlt);
        }

        public void BeginPassFreezeWave(string data)
        {
            Vector2 pos = new Vector2(385f, 93f);
            SpawnEffectOnController(0, 0, pos, true, SpawnLane.Left);
            PlayAudioOneShot(1);
            DelayedCallback(1052f, PlaceHeroShellRightAlt);
        }

        public void BeginMillFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1831f, 176f);
            SpawnEffectOnController(1, 1, pos, false, SpawnLane.Right);
            PlayAudioOneShot(1);
            DelayedCallback(1535f, PlaceHeroShellRightFlagged);
        }

        public void BeginEastFreezeWave(string data)
        {
            Vector2 pos = new Vector2(300f, 1213f);
            SpawnEffectNode(0, 1, pos, false, SpawnLane.Right);
            PlayBgm(0);
            DelayedCallback(1837f, PlaceHeroShellRightSecond);
        }

        /// <summary>
        /// PlaceHeroShellLeftAlt makes the same SpawnShellAtPoint call as PlaceHeroShellLeft, so
        /// this wave ends like BeginQuarryFreezeWave until one of the two methods is changed.
        /// </summary>
        public void BeginPlazaFreezeWave(string data)
        {
            Vector2 pos = new Vector2(197f, 1132f);
            SpawnEffectFromController(1, 0, pos, false, SpawnLane.Right);
            PlayBgm(0);
            DelayedCallback(1005f, PlaceHeroShellLeftAlt);
        }

        /// <summary>
        /// FollowUnitShellAlt is shared with BeginRidgeFreezeWave. River reaches it through
        /// DelayedCallback with 271, and Ridge through DelayedCallbackAlt with 732.
        /// </summary>
        public void BeginRiverFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1520f, 1364f);
            SpawnEffectNode(1, 1, pos, true, SpawnLane.Right);
            PlayBgm(0);
            DelayedCallback(271f, FollowUnitShellAlt);
        }

        public void BeginOuterFreezeWave(string data)
        {
            Vector2 pos = new Vector2(862f, 242f);
            SpawnEffectAt(1, 1, pos, true, SpawnLane.Right);
            PlayAudioOneShot(1);
            DelayedCallbackAlt(1774f, PlaceHeroShellLeft);
        }

        /// <summary>
        /// At 31, this is the smallest delay passed to DelayedCallbackAlt in the class;
        /// FollowHeroShellAlt is its follow-up.
        /// </summary>
        public void BeginCrossFreezeWave(string data)
        {
            Vector2 pos = new Vector2(368f, 1485f);
            SpawnEffectOnController(1, 1, pos, false, SpawnLane.Right);
            PlayAudioFromController(1);
            DelayedCallbackAlt(31f, FollowHeroShellAlt);
        }

        /// <summary>
        /// FollowHeroShellRight is the only SpawnShell follow-up that uses the right lane.
        /// </summary>
        public void BeginHarborFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1238f, 1585f);
            SpawnEffectNode(1, 0, pos, true, SpawnLane.Left);
            PlayBgm(0);
            DelayedCallbackAlt(1315f, FollowHeroShellRight);
        }

        public void BeginFarFreezeWave(string data)
        {
            Vector2 pos = new Vector2(263f, 1600f);
            SpawnEffectFromOthers(1, 0, pos, false, SpawnLane.Right);
            PlayAudioOneShot(1);
            DelayedCallback(1560f, PlaceHeroShellRightAlt);
        }

        public void BeginLowerFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1138f, 648f);
            SpawnEffectFromController(0, 0, pos, true, SpawnLane.Left);
            PlayAudioOnAsset(1);
            DelayedCallback(1288f, LaunchHeroShell);
        }

        public void BeginBridgeFreezeWave(string data)
        {
            Vector2 pos = new Vector2(128f, 516f);
            SpawnEffect(1, 0, pos, true, SpawnLane.Left);
            PlayAudio(1);
            DelayedCallback(1457f, PlaceUnitShellAlt);
        }

        /// <summary>
        /// Hands LaunchHeroShellAlt to DelayedCallbackAlt with 90, while BeginUpperFreezeWave hands
        /// the same method to DelayedCallback with 737.
        /// </summary>
        public void BeginSummitFreezeWave(string data)
        {
            Vector2 pos = new Vector2(1958f, 564f);
            SpawnEffectFromOthers(1, 1, pos, true, SpawnLane.Right);
            PlayAudio(1);
            DelayedCallbackAlt(90f, LaunchHeroShellAlt);
        }

        public void BeginForestFreezeWave(string data)
        {
            Vector2 pos = new Vector2(624f, 1799f);
            SpawnEffectNode(1, 1, pos, false, SpawnLane.Left);
            PlayAudioOneShot(0);
            DelayedCallback(1451f, LaunchUnitShell);
        }

        public void BeginRidgeFreezeWave(string data)
        {
            Vector2 pos = new Vector2(278f, 559f);
            SpawnEffectAt(0, 1, pos, true, SpawnLane.Left);
            PlayBgm(1);
            DelayedCallbackAlt(732f, FollowUnitShellAlt);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Every private method makes one shell-spawn call at new Vector2(), the zero vector,
        /// unlike the wave methods' fixed positions. Follow methods use SpawnShell, Launch methods
        /// use SpawnShellAt, and Place methods use SpawnShellAtPoint.
        /// </summary>
        private void FollowHeroShellRight()
        {
            SpawnShell(1, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        private void PlaceUnitShellAlt()
        {
            SpawnShellAtPoint(0, 0, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        private void PlaceHeroShellLeftAlt()
        {
            SpawnShellAtPoint(1, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        private void LaunchUnitShellRightAlt()
        {
            SpawnShellAt(0, 1, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        private void PlaceHeroShellRight()
        {
            SpawnShellAtPoint(0, 1, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        private void LaunchHeroShellFlagged()
        {
            SpawnShellAt(0, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Spawns on the left lane with the flag true; its one caller, BeginSideFreezeWave, spawns
        /// its effect on the right.
        /// </summary>
        private void PlaceUnitShell()
        {
            SpawnShellAtPoint(1, 1, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        private void PlaceHeroShellLeftSecond()
        {
            SpawnShellAtPoint(0, 0, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        private void LaunchUnitShellLeft()
        {
            SpawnShellAt(1, 1, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        private void PlaceHeroShellLeft()
        {
            SpawnShellAtPoint(1, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        private void PlaceHeroShellRightSecond()
        {
            SpawnShellAtPoint(1, 0, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        /// <summary>
        /// Differs from PlaceHeroShellRight only by the true flag; three waves name this method, so
        /// a change here reaches all of them.
        /// </summary>
        private void PlaceHeroShellRightFlagged()
        {
            SpawnShellAtPoint(0, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        private void FollowHeroShell()
        {
            SpawnShell(1, 1, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        private void LaunchUnitShellRight()
        {
            SpawnShellAt(1, 1, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        private void FollowUnitShell()
        {
            SpawnShell(0, 0, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        private void FollowUnitShellAlt()
        {
            SpawnShell(0, 1, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Has the same arguments as LaunchHeroShellAlt. Because of that, BeginHeroFreezeWave,
        /// BeginLowerFreezeWave, BeginUpperFreezeWave and BeginSummitFreezeWave all end in the same
        /// shell until one of the two methods is changed.
        /// </summary>
        private void LaunchHeroShell()
        {
            SpawnShellAt(0, 1, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        private void FollowHeroShellAlt()
        {
            SpawnShell(0, 1, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// The one Launch method on the right lane whose first two arguments are both 0; three
        /// waves name it.
        /// </summary>
        private void LaunchUnitShell()
        {
            SpawnShellAt(0, 0, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        private void LaunchHeroShellAlt()
        {
            SpawnShellAt(0, 1, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// Flag true on the right lane with first arguments 1 and 0; PlaceHeroShellRightSecond
        /// passes the same numbers but a false flag.
        /// </summary>
        private void PlaceHeroShellRightAlt()
        {
            SpawnShellAtPoint(1, 0, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        #endregion
    }
}
