/*
 * Scripted steps for an Action subclass that also implements IActionScript: each public method
 * takes one string and makes a fixed run of spawn and audio calls inherited from the base class.
 * Every method has the same four-step shape. It spawns a shell at a hard-coded point with two
 * small integers, a collision type, a flag and a lane. It then makes two effect calls, the first
 * at a zero vector built from local integers and the second at a hard-coded point, and ends with
 * one audio or BGM call. The class has no fields, so methods share no state and can be called in
 * any order or repeatedly with the same result inputs. Methods differ only in which spawn or audio
 * variant they pick and in the literal numbers they pass.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
    /// <summary>
    /// Every integer argument passed anywhere in this class is 0 or 1, and every coordinate is a
    /// non-negative whole number except those in Begine, so a new step that follows the existing
    /// pattern stays within those ranges.
    /// </summary>
    public class Tank_base_01_01 : Action, IActionScript
    {
        /// <summary>
        /// Shell and second effect both go to the Right lane, while the zero-vector effect goes
        /// Left; both effect calls use SpawnEffect with integers 1 and 0 and flag true, so they
        /// differ only in position and lane.
        /// </summary>
        public void SpawnWave01(string pActionHash)
        {
            Vector2 pPosition10190 = new Vector2(1949f, 1277f);
            SpawnShell(0, 0, pPosition10190, CollisionType.HeroCollision, false, SpawnLane.Right);
            // These two locals and the vector below only feed the next call; the second effect
            // call passes the same kinds of values as literals, so inlining them changes nothing.
            int pProgressSpeed21318 = 1;
            int pMoveAltitude4603 = 0;
            // A zero vector is what the first effect call in every method receives as its
            // position; only the second effect call gets a real point.
            Vector2 pAPosition11366 = new Vector2(0.0f, 0.0f);
            SpawnEffect(pProgressSpeed21318, pMoveAltitude4603, pAPosition11366, true, SpawnLane.Left);
            Vector2 pPosition18190 = new Vector2(1087f, 1784f);
            SpawnEffect(1, 0, pPosition18190, true, SpawnLane.Right);
            PlayAudioOneShot(1);
        }

        /// <summary>
        /// Compared with SpawnWave01, the shell integers become 1 and 1 at (1900, 986), the first
        /// effect moves to SpawnEffectAt, and the second effect drops to integers 0, 0 with flag
        /// false.
        /// </summary>
        public void SpawnWave02(string pActionHash)
        {
            Vector2 pPosition10191 = new Vector2(1900f, 986f);
            SpawnShell(1, 1, pPosition10191, CollisionType.HeroCollision, false, SpawnLane.Right);
            int pProgressSpeed21319 = 1;
            int pMoveAltitude4604 = 0;
            Vector2 pAPosition11367 = new Vector2(0.0f, 0.0f);
            SpawnEffectAt(pProgressSpeed21319, pMoveAltitude4604, pAPosition11367, true, SpawnLane.Left);
            Vector2 pPosition18191 = new Vector2(646f, 1387f);
            SpawnEffect(0, 0, pPosition18191, false, SpawnLane.Right);
            PlayAudioOneShot(1);
        }

        /// <summary>
        /// Every call here uses the Right lane, and both effect calls are SpawnEffect with integers
        /// 0, 1 and flag true, so they differ only by position; the audio step uses
        /// PlayAudioFromController.
        /// </summary>
        public void SpawnWave03(string pActionHash)
        {
            Vector2 pPosition10192 = new Vector2(1486f, 621f);
            SpawnShell(1, 0, pPosition10192, CollisionType.HeroCollision, true, SpawnLane.Right);
            int pProgressSpeed21320 = 0;
            int pMoveAltitude4605 = 1;
            Vector2 pAPosition11368 = new Vector2(0.0f, 0.0f);
            SpawnEffect(pProgressSpeed21320, pMoveAltitude4605, pAPosition11368, true, SpawnLane.Right);
            Vector2 pPosition18192 = new Vector2(1782f, 1130f);
            SpawnEffect(0, 1, pPosition18192, true, SpawnLane.Right);
            PlayAudioFromController(1);
        }

        /// <summary>
        /// First method in file order whose shell uses UnitCollision; it also introduces
        /// SpawnEffectFromOthers for the second effect and PlayAudioFromItem for the sound.
        /// </summary>
        public void SpawnWave04(string pActionHash)
        {
            Vector2 pPosition10193 = new Vector2(1329f, 281f);
            SpawnShell(0, 1, pPosition10193, CollisionType.UnitCollision, true, SpawnLane.Right);
            int pProgressSpeed21321 = 1;
            int pMoveAltitude4606 = 1;
            Vector2 pAPosition11369 = new Vector2(0.0f, 0.0f);
            SpawnEffectAt(pProgressSpeed21321, pMoveAltitude4606, pAPosition11369, false, SpawnLane.Left);
            Vector2 pPosition18193 = new Vector2(70f, 249f);
            SpawnEffectFromOthers(1, 0, pPosition18193, true, SpawnLane.Left);
            PlayAudioFromItem(0);
        }

        /// <summary>
        /// First method to spawn its shell through SpawnShellAtPoint and the first to end with
        /// PlayBgm rather than a sound call; its first effect uses SpawnEffectFromController with
        /// both integers 1.
        /// </summary>
        public void SpawnWave05(string pActionHash)
        {
            Vector2 pPosition10194 = new Vector2(1344f, 605f);
            SpawnShellAtPoint(0, 1, pPosition10194, CollisionType.UnitCollision, true, SpawnLane.Left);
            int pProgressSpeed21322 = 1;
            int pMoveAltitude4607 = 1;
            Vector2 pAPosition11370 = new Vector2(0.0f, 0.0f);
            SpawnEffectFromController(pProgressSpeed21322, pMoveAltitude4607, pAPosition11370, false, SpawnLane.Right);
            Vector2 pPosition18194 = new Vector2(474f, 62f);
            SpawnEffectFromOthers(0, 1, pPosition18194, true, SpawnLane.Left);
            PlayBgm(0);
        }

        /// <summary>
        /// Shell goes through SpawnShellAt on the Left lane, and the zero-vector effect also goes
        /// Left, while the effect at (786, 278) goes Right with flag false.
        /// </summary>
        public void SpawnWave06(string pActionHash)
        {
            Vector2 pPosition10195 = new Vector2(230f, 433f);
            SpawnShellAt(1, 0, pPosition10195, CollisionType.UnitCollision, true, SpawnLane.Left);
            int pProgressSpeed21323 = 0;
            int pMoveAltitude4608 = 1;
            Vector2 pAPosition11371 = new Vector2(0.0f, 0.0f);
            SpawnEffectFromController(pProgressSpeed21323, pMoveAltitude4608, pAPosition11371, false, SpawnLane.Left);
            Vector2 pPosition18195 = new Vector2(786f, 278f);
            SpawnEffect(1, 0, pPosition18195, false, SpawnLane.Right);
            PlayAudioFromItem(0);
        }

        /// <summary>
        /// Reverses SpawnWave01's lane split: shell and second effect go Left, while the
        /// zero-vector effect, via SpawnEffectAt, goes Right.
        /// </summary>
        public void SpawnWave07(string pActionHash)
        {
            Vector2 pPosition10196 = new Vector2(138f, 1537f);
            SpawnShell(1, 0, pPosition10196, CollisionType.HeroCollision, true, SpawnLane.Left);
            int pProgressSpeed21324 = 1;
            int pMoveAltitude4609 = 0;
            Vector2 pAPosition11372 = new Vector2(0.0f, 0.0f);
            SpawnEffectAt(pProgressSpeed21324, pMoveAltitude4609, pAPosition11372, true, SpawnLane.Right);
            Vector2 pPosition18196 = new Vector2(1763f, 662f);
            SpawnEffectFromController(1, 0, pPosition18196, false, SpawnLane.Left);
            PlayAudioOneShot(1);
        }

        /// <summary>
        /// Both effect calls use SpawnEffectFromOthers with integers 1 and 1; they differ in flag
        /// (false then true), lane (Right then Left) and position.
        /// </summary>
        public void SpawnWave08(string pActionHash)
        {
            Vector2 pPosition10197 = new Vector2(1292f, 1130f);
            SpawnShellAt(0, 1, pPosition10197, CollisionType.HeroCollision, false, SpawnLane.Right);
            int pProgressSpeed21325 = 1;
            int pMoveAltitude4610 = 1;
            Vector2 pAPosition11373 = new Vector2(0.0f, 0.0f);
            SpawnEffectFromOthers(pProgressSpeed21325, pMoveAltitude4610, pAPosition11373, false, SpawnLane.Right);
            Vector2 pPosition18197 = new Vector2(992f, 1884f);
            SpawnEffectFromOthers(1, 1, pPosition18197, true, SpawnLane.Left);
            PlayAudio(0);
        }

        /// <summary>
        /// First method to use SpawnEffectNode, here for the zero-vector effect; the shell sits at
        /// (1594, 1866) on the Left lane with UnitCollision.
        /// </summary>
        public void SpawnWave09(string pActionHash)
        {
            Vector2 pPosition10198 = new Vector2(1594f, 1866f);
            SpawnShell(0, 0, pPosition10198, CollisionType.UnitCollision, true, SpawnLane.Left);
            int pProgressSpeed21326 = 0;
            int pMoveAltitude4611 = 1;
            Vector2 pAPosition11374 = new Vector2(0.0f, 0.0f);
            SpawnEffectNode(pProgressSpeed21326, pMoveAltitude4611, pAPosition11374, true, SpawnLane.Right);
            Vector2 pPosition18198 = new Vector2(206f, 224f);
            SpawnEffectFromController(0, 1, pPosition18198, false, SpawnLane.Left);
            PlayAudioOneShot(1);
        }

        /// <summary>
        /// Introduces SpawnEffectOnController for the zero-vector effect on the Left lane; the
        /// shell call passes integers 0, 0 and flag false.
        /// </summary>
        public void SpawnWave10(string pActionHash)
        {
            Vector2 pPosition10199 = new Vector2(776f, 582f);
            SpawnShellAt(0, 0, pPosition10199, CollisionType.UnitCollision, false, SpawnLane.Right);
            int pProgressSpeed21327 = 0;
            int pMoveAltitude4612 = 1;
            Vector2 pAPosition11375 = new Vector2(0.0f, 0.0f);
            SpawnEffectOnController(pProgressSpeed21327, pMoveAltitude4612, pAPosition11375, false, SpawnLane.Left);
            Vector2 pPosition18199 = new Vector2(601f, 1502f);
            SpawnEffectFromOthers(0, 1, pPosition18199, true, SpawnLane.Right);
            PlayAudio(1);
        }

        /// <summary>
        /// Both effects use SpawnEffectFromOthers with flag false, the first on Right with integers
        /// 0, 1 and the second on Left with 0, 0; audio is PlayAudioOnAsset(1).
        /// </summary>
        public void SpawnWave11(string pActionHash)
        {
            Vector2 pPosition10200 = new Vector2(338f, 1304f);
            SpawnShellAt(0, 0, pPosition10200, CollisionType.HeroCollision, true, SpawnLane.Left);
            int pProgressSpeed21328 = 0;
            int pMoveAltitude4613 = 1;
            Vector2 pAPosition11376 = new Vector2(0.0f, 0.0f);
            SpawnEffectFromOthers(pProgressSpeed21328, pMoveAltitude4613, pAPosition11376, false, SpawnLane.Right);
            Vector2 pPosition18200 = new Vector2(1756f, 1365f);
            SpawnEffectFromOthers(0, 0, pPosition18200, false, SpawnLane.Left);
            PlayAudioOnAsset(1);
        }

        /// <summary>
        /// Both zero-vector effect integers are 0, and the second effect uses
        /// SpawnEffectFromController with 0, 0 at (1414, 1764) on the Left lane.
        /// </summary>
        public void SpawnWave12(string pActionHash)
        {
            Vector2 pPosition10201 = new Vector2(875f, 1115f);
            SpawnShellAt(1, 0, pPosition10201, CollisionType.HeroCollision, false, SpawnLane.Left);
            int pProgressSpeed21329 = 0;
            int pMoveAltitude4614 = 0;
            Vector2 pAPosition11377 = new Vector2(0.0f, 0.0f);
            SpawnEffect(pProgressSpeed21329, pMoveAltitude4614, pAPosition11377, true, SpawnLane.Right);
            Vector2 pPosition18201 = new Vector2(1414f, 1764f);
            SpawnEffectFromController(0, 0, pPosition18201, false, SpawnLane.Left);
            PlayAudioFromController(1);
        }

        /// <summary>
        /// Both effects use SpawnEffectOnController on the Right lane with integers 1, 1; only
        /// their flags (true then false) and positions differ.
        /// </summary>
        public void SpawnWave13(string pActionHash)
        {
            Vector2 pPosition10202 = new Vector2(53f, 492f);
            SpawnShellAt(0, 0, pPosition10202, CollisionType.UnitCollision, false, SpawnLane.Left);
            int pProgressSpeed21330 = 1;
            int pMoveAltitude4615 = 1;
            Vector2 pAPosition11378 = new Vector2(0.0f, 0.0f);
            SpawnEffectOnController(pProgressSpeed21330, pMoveAltitude4615, pAPosition11378, true, SpawnLane.Right);
            Vector2 pPosition18202 = new Vector2(1242f, 1502f);
            SpawnEffectOnController(1, 1, pPosition18202, false, SpawnLane.Right);
            PlayAudioOneShot(1);
        }

        /// <summary>
        /// Shell uses SpawnShellAtPoint with both integers 1 on the Left lane; both effects go to
        /// the Right lane, with flags false then true.
        /// </summary>
        public void SpawnWave14(string pActionHash)
        {
            Vector2 pPosition10203 = new Vector2(757f, 368f);
            SpawnShellAtPoint(1, 1, pPosition10203, CollisionType.UnitCollision, true, SpawnLane.Left);
            int pProgressSpeed21331 = 0;
            int pMoveAltitude4616 = 1;
            Vector2 pAPosition11379 = new Vector2(0.0f, 0.0f);
            SpawnEffect(pProgressSpeed21331, pMoveAltitude4616, pAPosition11379, false, SpawnLane.Right);
            Vector2 pPosition18203 = new Vector2(1113f, 350f);
            SpawnEffectAt(0, 1, pPosition18203, true, SpawnLane.Right);
            PlayAudioFromItem(0);
        }

        /// <summary>
        /// Same shell variant, collision, flag and lane as SpawnWave14, but with integers 1, 0 at
        /// (736, 1689); the zero-vector effect here passes all-zero integers.
        /// </summary>
        public void SpawnWave15(string pActionHash)
        {
            Vector2 pPosition10204 = new Vector2(736f, 1689f);
            SpawnShellAtPoint(1, 0, pPosition10204, CollisionType.UnitCollision, true, SpawnLane.Left);
            int pProgressSpeed21332 = 0;
            int pMoveAltitude4617 = 0;
            Vector2 pAPosition11380 = new Vector2(0.0f, 0.0f);
            SpawnEffectFromOthers(pProgressSpeed21332, pMoveAltitude4617, pAPosition11380, false, SpawnLane.Right);
            Vector2 pPosition18204 = new Vector2(995f, 1842f);
            SpawnEffectAt(1, 1, pPosition18204, true, SpawnLane.Right);
            PlayAudioFromItem(0);
        }

        /// <summary>
        /// Shell at (1547, 1635) on the Right lane with flag false; both effects use SpawnEffect,
        /// the zero-vector one on Right and the one at (155, 1726) on Left.
        /// </summary>
        public void SpawnWave16(string pActionHash)
        {
            Vector2 pPosition10205 = new Vector2(1547f, 1635f);
            SpawnShellAt(1, 0, pPosition10205, CollisionType.UnitCollision, false, SpawnLane.Right);
            int pProgressSpeed21333 = 1;
            int pMoveAltitude4618 = 0;
            Vector2 pAPosition11381 = new Vector2(0.0f, 0.0f);
            SpawnEffect(pProgressSpeed21333, pMoveAltitude4618, pAPosition11381, true, SpawnLane.Right);
            Vector2 pPosition18205 = new Vector2(155f, 1726f);
            SpawnEffect(0, 1, pPosition18205, false, SpawnLane.Left);
            PlayAudioOneShot(1);
        }

        /// <summary>
        /// Shell on Left with flag false through SpawnShellAtPoint; both effects go Right, the
        /// first with integers 1, 1 and the second with 0, 0 via SpawnEffectAt.
        /// </summary>
        public void SpawnWave17(string pActionHash)
        {
            Vector2 pPosition10206 = new Vector2(1800f, 1931f);
            SpawnShellAtPoint(0, 1, pPosition10206, CollisionType.UnitCollision, false, SpawnLane.Left);
            int pProgressSpeed21334 = 1;
            int pMoveAltitude4619 = 1;
            Vector2 pAPosition11382 = new Vector2(0.0f, 0.0f);
            SpawnEffect(pProgressSpeed21334, pMoveAltitude4619, pAPosition11382, true, SpawnLane.Right);
            Vector2 pPosition18206 = new Vector2(565f, 1177f);
            SpawnEffectAt(0, 0, pPosition18206, false, SpawnLane.Right);
            PlayAudio(0);
        }

        /// <summary>
        /// Second effect uses SpawnEffectNode at (1984, 1353) on the Left lane; the sound is
        /// PlayAudioFromItem with index 1 rather than 0.
        /// </summary>
        public void SpawnWave18(string pActionHash)
        {
            Vector2 pPosition10207 = new Vector2(1503f, 115f);
            SpawnShell(1, 0, pPosition10207, CollisionType.HeroCollision, true, SpawnLane.Left);
            int pProgressSpeed21335 = 0;
            int pMoveAltitude4620 = 0;
            Vector2 pAPosition11383 = new Vector2(0.0f, 0.0f);
            SpawnEffectAt(pProgressSpeed21335, pMoveAltitude4620, pAPosition11383, true, SpawnLane.Right);
            Vector2 pPosition18207 = new Vector2(1984f, 1353f);
            SpawnEffectNode(1, 0, pPosition18207, true, SpawnLane.Left);
            PlayAudioFromItem(1);
        }

        /// <summary>
        /// All three spawn calls pass flag true; the second effect, via SpawnEffectFromController,
        /// goes to the Left lane at (1605, 208).
        /// </summary>
        public void SpawnWave19(string pActionHash)
        {
            Vector2 pPosition10208 = new Vector2(590f, 1616f);
            SpawnShellAtPoint(0, 1, pPosition10208, CollisionType.HeroCollision, true, SpawnLane.Left);
            int pProgressSpeed21336 = 1;
            int pMoveAltitude4621 = 1;
            Vector2 pAPosition11384 = new Vector2(0.0f, 0.0f);
            SpawnEffectOnController(pProgressSpeed21336, pMoveAltitude4621, pAPosition11384, true, SpawnLane.Right);
            Vector2 pPosition18208 = new Vector2(1605f, 208f);
            SpawnEffectFromController(0, 0, pPosition18208, true, SpawnLane.Left);
            PlayAudio(0);
        }

        /// <summary>
        /// Shell passes integers 1, 1 with flag true on the Right lane, and both effects pass flag
        /// false; audio is PlayAudioOnAsset(0).
        /// </summary>
        public void SpawnWave20(string pActionHash)
        {
            Vector2 pPosition10209 = new Vector2(565f, 819f);
            SpawnShellAt(1, 1, pPosition10209, CollisionType.HeroCollision, true, SpawnLane.Right);
            int pProgressSpeed21337 = 0;
            int pMoveAltitude4622 = 0;
            Vector2 pAPosition11385 = new Vector2(0.0f, 0.0f);
            SpawnEffectAt(pProgressSpeed21337, pMoveAltitude4622, pAPosition11385, false, SpawnLane.Right);
            Vector2 pPosition18209 = new Vector2(533f, 977f);
            SpawnEffectOnController(1, 0, pPosition18209, false, SpawnLane.Left);
            PlayAudioOnAsset(0);
        }

        /// <summary>
        /// Shell flag is false while both effects pass true; the zero-vector effect goes Left and
        /// the one at (1191, 1967) goes Right.
        /// </summary>
        public void SpawnWave21(string pActionHash)
        {
            Vector2 pPosition10210 = new Vector2(597f, 1080f);
            SpawnShellAtPoint(1, 0, pPosition10210, CollisionType.HeroCollision, false, SpawnLane.Right);
            int pProgressSpeed21338 = 0;
            int pMoveAltitude4623 = 1;
            Vector2 pAPosition11386 = new Vector2(0.0f, 0.0f);
            SpawnEffect(pProgressSpeed21338, pMoveAltitude4623, pAPosition11386, true, SpawnLane.Left);
            Vector2 pPosition18210 = new Vector2(1191f, 1967f);
            SpawnEffectFromController(1, 0, pPosition18210, true, SpawnLane.Right);
            PlayAudioFromItem(1);
        }

        /// <summary>
        /// Shell with flag true on the Right lane at (1381, 1268); both effects pass false, the
        /// zero-vector one Left and the second Right.
        /// </summary>
        public void SpawnWave22(string pActionHash)
        {
            Vector2 pPosition10211 = new Vector2(1381f, 1268f);
            SpawnShellAt(0, 1, pPosition10211, CollisionType.HeroCollision, true, SpawnLane.Right);
            int pProgressSpeed21339 = 0;
            int pMoveAltitude4624 = 0;
            Vector2 pAPosition11387 = new Vector2(0.0f, 0.0f);
            SpawnEffectAt(pProgressSpeed21339, pMoveAltitude4624, pAPosition11387, false, SpawnLane.Left);
            Vector2 pPosition18211 = new Vector2(1476f, 870f);
            SpawnEffectOnController(0, 1, pPosition18211, false, SpawnLane.Right);
            PlayAudio(1);
        }

        /// <summary>
        /// The only method whose coordinates are negative or fractional. Every spawn call here
        /// passes flag false and the Right lane. Methods run only when invoked, so Begine's place
        /// among the SpawnWave methods has no effect on call order.
        /// </summary>
        public void Begine(string pActionHash)
        {
            // The shell and the second effect receive the same point, given in two separate
            // vectors; editing one without the matching vector below makes their positions differ.
            Vector2 pPosition10212 = new Vector2(-2f, 0.2f);
            SpawnShellAt(0, 0, pPosition10212, CollisionType.UnitCollision, false, SpawnLane.Right);
            int pProgressSpeed21340 = 0;
            int pMoveAltitude4625 = 0;
            Vector2 pAPosition11388 = new Vector2(0.0f, 0.0f);
            SpawnEffectFromOthers(pProgressSpeed21340, pMoveAltitude4625, pAPosition11388, false, SpawnLane.Right);
            Vector2 pPosition18212 = new Vector2(-2f, 0.2f);
            SpawnEffectFromOthers(1, 0, pPosition18212, false, SpawnLane.Right);
            PlayAudioOneShot(0);
        }

        /// <summary>
        /// All spawn calls go to the Right lane; the zero-vector effect uses
        /// SpawnEffectOnController with flag true, and the method ends with PlayBgm(1).
        /// </summary>
        public void SpawnWave23(string pActionHash)
        {
            Vector2 pPosition10213 = new Vector2(731f, 1270f);
            SpawnShellAt(0, 1, pPosition10213, CollisionType.HeroCollision, false, SpawnLane.Right);
            int pProgressSpeed21341 = 0;
            int pMoveAltitude4626 = 0;
            Vector2 pAPosition11389 = new Vector2(0.0f, 0.0f);
            SpawnEffectOnController(pProgressSpeed21341, pMoveAltitude4626, pAPosition11389, true, SpawnLane.Right);
            Vector2 pPosition18213 = new Vector2(1125f, 753f);
            SpawnEffect(1, 0, pPosition18213, false, SpawnLane.Right);
            PlayBgm(1);
        }

        /// <summary>
        /// Shell uses SpawnShell with integers 1, 1 and flag false; the second effect, at (44,
        /// 736), is the only call here on the Left lane.
        /// </summary>
        public void SpawnWave24(string pActionHash)
        {
            Vector2 pPosition10214 = new Vector2(1896f, 1470f);
            SpawnShell(1, 1, pPosition10214, CollisionType.HeroCollision, false, SpawnLane.Right);
            int pProgressSpeed21342 = 1;
            int pMoveAltitude4627 = 0;
            Vector2 pAPosition11390 = new Vector2(0.0f, 0.0f);
            SpawnEffectOnController(pProgressSpeed21342, pMoveAltitude4627, pAPosition11390, false, SpawnLane.Right);
            Vector2 pPosition18214 = new Vector2(44f, 736f);
            SpawnEffectAt(0, 1, pPosition18214, false, SpawnLane.Left);
            PlayAudioOnAsset(0);
        }

        /// <summary>
        /// Every spawn call here uses the Left lane; the shell and the zero-vector effect pass flag
        /// false and the SpawnEffectNode call passes true.
        /// </summary>
        public void SpawnWave25(string pActionHash)
        {
            Vector2 pPosition10215 = new Vector2(746f, 434f);
            SpawnShellAtPoint(1, 0, pPosition10215, CollisionType.UnitCollision, false, SpawnLane.Left);
            int pProgressSpeed21343 = 1;
            int pMoveAltitude4628 = 0;
            Vector2 pAPosition11391 = new Vector2(0.0f, 0.0f);
            SpawnEffectAt(pProgressSpeed21343, pMoveAltitude4628, pAPosition11391, false, SpawnLane.Left);
            Vector2 pPosition18215 = new Vector2(773f, 1813f);
            SpawnEffectNode(1, 0, pPosition18215, true, SpawnLane.Left);
            PlayAudioOneShot(0);
        }

        /// <summary>
        /// Shell and second effect share the Left lane and flag true, while the zero-vector effect
        /// goes Right; audio is PlayAudioOnAsset(0).
        /// </summary>
        public void SpawnWave26(string pActionHash)
        {
            Vector2 pPosition10216 = new Vector2(836f, 599f);
            SpawnShellAt(0, 1, pPosition10216, CollisionType.UnitCollision, true, SpawnLane.Left);
            int pProgressSpeed21344 = 0;
            int pMoveAltitude4629 = 0;
            Vector2 pAPosition11392 = new Vector2(0.0f, 0.0f);
            SpawnEffectOnController(pProgressSpeed21344, pMoveAltitude4629, pAPosition11392, true, SpawnLane.Right);
            Vector2 pPosition18216 = new Vector2(1042f, 18f);
            SpawnEffectFromController(1, 0, pPosition18216, true, SpawnLane.Left);
            PlayAudioOnAsset(0);
        }

        /// <summary>
        /// Shell passes flag false with HeroCollision on Right; both effects pass true, the
        /// zero-vector one on Left and the one at (1215, 39) on Right.
        /// </summary>
        public void SpawnWave27(string pActionHash)
        {
            Vector2 pPosition10217 = new Vector2(1638f, 1463f);
            SpawnShellAtPoint(1, 1, pPosition10217, CollisionType.HeroCollision, false, SpawnLane.Right);
            int pProgressSpeed21345 = 1;
            int pMoveAltitude4630 = 1;
            Vector2 pAPosition11393 = new Vector2(0.0f, 0.0f);
            SpawnEffectAt(pProgressSpeed21345, pMoveAltitude4630, pAPosition11393, true, SpawnLane.Left);
            Vector2 pPosition18217 = new Vector2(1215f, 39f);
            SpawnEffectFromController(0, 1, pPosition18217, true, SpawnLane.Right);
            PlayBgm(0);
        }

        /// <summary>
        /// Shell uses UnitCollision with integers 1, 1 on the Right lane; the zero-vector effect is
        /// the one call placed Left, and the method ends with PlayBgm(0).
        /// </summary>
        public void SpawnWave28(string pActionHash)
        {
            Vector2 pPosition10218 = new Vector2(1558f, 802f);
            SpawnShellAtPoint(1, 1, pPosition10218, CollisionType.UnitCollision, true, SpawnLane.Right);
            int pProgressSpeed21346 = 0;
            int pMoveAltitude4631 = 1;
            Vector2 pAPosition11394 = new Vector2(0.0f, 0.0f);
            SpawnEffectFromController(pProgressSpeed21346, pMoveAltitude4631, pAPosition11394, false, SpawnLane.Left);
            Vector2 pPosition18218 = new Vector2(249f, 468f);
            SpawnEffectAt(0, 0, pPosition18218, true, SpawnLane.Right);
            PlayBgm(0);
        }

        /// <summary>
        /// Both effects use SpawnEffectFromController: the first on Right with flag false and
        /// integers 0, 0, the second on Left with flag true and integers 0, 1.
        /// </summary>
        public void SpawnWave29(string pActionHash)
        {
            Vector2 pPosition10219 = new Vector2(762f, 1136f);
            SpawnShell(0, 0, pPosition10219, CollisionType.HeroCollision, true, SpawnLane.Right);
            int pProgressSpeed21347 = 0;
            int pMoveAltitude4632 = 0;
            Vector2 pAPosition11395 = new Vector2(0.0f, 0.0f);
            SpawnEffectFromController(pProgressSpeed21347, pMoveAltitude4632, pAPosition11395, false, SpawnLane.Right);
            Vector2 pPosition18219 = new Vector2(327f, 376f);
            SpawnEffectFromController(0, 1, pPosition18219, true, SpawnLane.Left);
            PlayBgm(0);
        }

        /// <summary>
        /// Every spawn call here uses the Right lane; the shell and the effect at (875, 790) pass
        /// flag false, and only the zero-vector effect passes true.
        /// </summary>
        public void SpawnWave30(string pActionHash)
        {
            Vector2 pPosition10220 = new Vector2(150f, 1959f);
            SpawnShellAtPoint(1, 1, pPosition10220, CollisionType.UnitCollision, false, SpawnLane.Right);
            int pProgressSpeed21348 = 1;
            int pMoveAltitude4633 = 1;
            Vector2 pAPosition11396 = new Vector2(0.0f, 0.0f);
            SpawnEffectOnController(pProgressSpeed21348, pMoveAltitude4633, pAPosition11396, true, SpawnLane.Right);
            Vector2 pPosition18220 = new Vector2(875f, 790f);
            SpawnEffectFromOthers(1, 0, pPosition18220, false, SpawnLane.Right);
            PlayAudioOneShot(1);
        }

        /// <summary>
        /// Shell and zero-vector effect share the Left lane and flag true; the SpawnEffectNode call
        /// at (1990, 11) passes false on Right.
        /// </summary>
        public void SpawnWave31(string pActionHash)
        {
            Vector2 pPosition10221 = new Vector2(486f, 424f);
            SpawnShell(0, 1, pPosition10221, CollisionType.HeroCollision, true, SpawnLane.Left);
            int pProgressSpeed21349 = 1;
            int pMoveAltitude4634 = 1;
            Vector2 pAPosition11397 = new Vector2(0.0f, 0.0f);
            SpawnEffectAt(pProgressSpeed21349, pMoveAltitude4634, pAPosition11397, true, SpawnLane.Left);
            Vector2 pPosition18221 = new Vector2(1990f, 11f);
            SpawnEffectNode(0, 1, pPosition18221, false, SpawnLane.Right);
            PlayAudioOnAsset(1);
        }

        /// <summary>
        /// Shell on Left with flag false; the zero-vector effect goes Right with true, and the
        /// effect at (686, 1237) goes Left with false and integers 1, 1.
        /// </summary>
        public void SpawnWave32(string pActionHash)
        {
            Vector2 pPosition10222 = new Vector2(1568f, 957f);
            SpawnShellAt(1, 0, pPosition10222, CollisionType.HeroCollision, false, SpawnLane.Left);
            int pProgressSpeed21350 = 0;
            int pMoveAltitude4635 = 1;
            Vector2 pAPosition11398 = new Vector2(0.0f, 0.0f);
            SpawnEffectOnController(pProgressSpeed21350, pMoveAltitude4635, pAPosition11398, true, SpawnLane.Right);
            Vector2 pPosition18222 = new Vector2(686f, 1237f);
            SpawnEffectFromOthers(1, 1, pPosition18222, false, SpawnLane.Left);
            PlayAudio(1);
        }

        /// <summary>
        /// Every spawn call here passes flag false; both effects use SpawnEffectAt, the zero-vector
        /// one on Left with integers 1, 0 and the second on Right with 0, 0.
        /// </summary>
        public void SpawnWave33(string pActionHash)
        {
            Vector2 pPosition10223 = new Vector2(722f, 1116f);
            SpawnShell(1, 0, pPosition10223, CollisionType.HeroCollision, false, SpawnLane.Right);
            int pProgressSpeed21351 = 1;
            int pMoveAltitude4636 = 0;
            Vector2 pAPosition11399 = new Vector2(0.0f, 0.0f);
            SpawnEffectAt(pProgressSpeed21351, pMoveAltitude4636, pAPosition11399, false, SpawnLane.Left);
            Vector2 pPosition18223 = new Vector2(698f, 113f);
            SpawnEffectAt(0, 0, pPosition18223, false, SpawnLane.Right);
            PlayAudioFromItem(0);
        }

        /// <summary>
        /// Every spawn call here uses the Right lane; only the second effect, via
        /// SpawnEffectOnController at (1836, 275), passes flag true.
        /// </summary>
        public void SpawnWave34(string pActionHash)
        {
            Vector2 pPosition10224 = new Vector2(1928f, 1268f);
            SpawnShellAtPoint(0, 0, pPosition10224, CollisionType.HeroCollision, false, SpawnLane.Right);
            int pProgressSpeed21352 = 1;
            int pMoveAltitude4637 = 1;
            Vector2 pAPosition11400 = new Vector2(0.0f, 0.0f);
            SpawnEffect(pProgressSpeed21352, pMoveAltitude4637, pAPosition11400, false, SpawnLane.Right);
            Vector2 pPosition18224 = new Vector2(1836f, 275f);
            SpawnEffectOnController(1, 1, pPosition18224, true, SpawnLane.Right);
            PlayAudio(1);
        }

        /// <summary>
        /// Last method in the file: shell with UnitCollision and flag false on the Right lane, a
        /// SpawnEffectNode call on the Left lane, and a closing PlayBgm(1).
        /// </summary>
        public void SpawnWave35(string pActionHash)
        {
            Vector2 pPosition10225 = new Vector2(625f, 422f);
            SpawnShell(0, 0, pPosition10225, CollisionType.UnitCollision, false, SpawnLane.Right);
            int pProgressSpeed21353 = 0;
            int pMoveAltitude4638 = 0;
            Vector2 pAPosition11401 = new Vector2(0.0f, 0.0f);
            SpawnEffect(pProgressSpeed21353, pMoveAltitude4638, pAPosition11401, true, SpawnLane.Right);
            Vector2 pPosition18225 = new Vector2(639f, 934f);
            SpawnEffectNode(1, 1, pPosition18225, true, SpawnLane.Left);
            PlayBgm(1);
        }

    }
}
