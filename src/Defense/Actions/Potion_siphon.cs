/*
 * Holds scripted action handlers that each take a string argument and fire one fixed burst. The
 * burst is three calls in a set order: a light effect, then an effect spawn, then a shell spawn.
 * All three calls go to members that are not declared here. The class has no fields, so the
 * handlers share no state and none depends on another having run first. The handlers differ only
 * in the literal numbers, colour, spawn variant, collision type, flag and lanes they pass.
 */
using System;
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
    /// <summary>
    /// Declares no fields or constructor, so all of its behaviour is in the public handler methods
    /// below.
    /// </summary>
    public class Potion_siphon : Defense.LevelGame.Action, IActionScript
    {
        /// <summary>
        /// Each handler's arguments are fixed literals and its string parameter does not change
        /// them, so a handler produces the same burst on every call.
        /// </summary>
        public void ShowSiphonWave01(string argument)
        {
            // The four leading numbers are whole numbers. They convert implicitly to
            // floating-point parameters, which Begine's fractional values show CreateLightEffect
            // accepts. The Color32 bytes are red, green, blue and alpha on a 0 to 255 scale, so
            // the alpha here is 0.
            CreateLightEffect(1437, 839, 941, 1929, new Color32(177, 187, 223, 0));
            SpawnEffectNode(0, 0, Vector2.zero, false, SpawnLane.Right);
            // Lanes are given per call rather than per handler, so the effect and the shell can go
            // to different lanes; here both use Right.
            SpawnShell(1, 0, new Vector2(1978, 111), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void ShowSiphonWave02(string argument)
        {
            // An alpha byte of 1 is 1/255 of full opacity, about 0.004 once Unity converts the
            // Color32 to a Color.
            CreateLightEffect(634, 178, 66, 74, new Color32(141, 26, 138, 1));
            SpawnEffectNode(1, 0, Vector2.zero, false, SpawnLane.Left);
            SpawnShellAt(0, 0, new Vector2(414, 357), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void ShowSiphonWave03(string argument)
        {
            CreateLightEffect(1301, 934, 651, 901, new Color32(69, 107, 141, 0));
            SpawnEffectFromOthers(1, 1, Vector2.zero, true, SpawnLane.Right);
            SpawnShellAtPoint(0, 1, new Vector2(1554, 855), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void ShowSiphonWave04(string argument)
        {
            CreateLightEffect(1773, 625, 1041, 695, new Color32(99, 196, 167, 1));
            SpawnEffectAt(1, 0, Vector2.zero, false, SpawnLane.Right);
            SpawnShellAt(1, 1, new Vector2(1822, 1932), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void ShowSiphonWave05(string argument)
        {
            CreateLightEffect(1436, 826, 172, 1070, new Color32(117, 151, 234, 0));
            SpawnEffectAt(1, 1, Vector2.zero, true, SpawnLane.Left);
            SpawnShellAt(0, 1, new Vector2(1742, 1337), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// SendEventAlt follows the same light, effect and shell sequence as the numbered handlers,
        /// but it sends the effect to Left and the shell to Right.
        /// </summary>
        public void SendEventAlt(string argument)
        {
            CreateLightEffect(787, 838, 21, 1476, new Color32(190, 204, 65, 0));
            SpawnEffect(0, 0, Vector2.zero, true, SpawnLane.Left);
            SpawnShell(1, 0, new Vector2(1671, 473), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void ShowSiphonWave07(string argument)
        {
            CreateLightEffect(72, 475, 1197, 1961, new Color32(43, 250, 223, 1));
            SpawnEffect(1, 0, Vector2.zero, false, SpawnLane.Right);
            SpawnShell(1, 1, new Vector2(1026, 689), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void ShowSiphonWave08(string argument)
        {
            CreateLightEffect(15, 264, 1312, 1225, new Color32(78, 108, 172, 1));
            SpawnEffectAt(0, 1, Vector2.zero, false, SpawnLane.Right);
            // The effect goes to the Right lane and the shell to the Left. Wave08, Wave18 and
            // Wave21 have this split; Wave10, Wave15, SendEventAlt and Begine have the opposite
            // one.
            SpawnShellAtPoint(0, 0, new Vector2(203, 1813), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void ShowSiphonWave09(string argument)
        {
            CreateLightEffect(1784, 443, 999, 279, new Color32(225, 15, 62, 0));
            SpawnEffectFromOthers(0, 0, Vector2.zero, false, SpawnLane.Right);
            SpawnShellAt(1, 0, new Vector2(1400, 412), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void ShowSiphonWave10(string argument)
        {
            CreateLightEffect(103, 480, 1384, 387, new Color32(166, 136, 145, 0));
            // SpawnEffectFromController and SpawnEffectOnController are separate members, as are
            // SpawnEffectAt, SpawnEffectNode, SpawnEffectFromOthers and SpawnEffect. Keep each
            // handler's exact variant when editing.
            SpawnEffectFromController(0, 1, Vector2.zero, true, SpawnLane.Left);
            SpawnShellAt(1, 1, new Vector2(165, 598), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void ShowSiphonWave11(string argument)
        {
            CreateLightEffect(915, 706, 157, 1738, new Color32(120, 177, 106, 1));
            SpawnEffectNode(0, 0, Vector2.zero, false, SpawnLane.Right);
            SpawnShellAtPoint(1, 0, new Vector2(1163, 1606), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void ShowSiphonWave12(string argument)
        {
            CreateLightEffect(1676, 748, 1278, 840, new Color32(131, 52, 12, 0));
            SpawnEffectFromOthers(0, 1, Vector2.zero, false, SpawnLane.Right);
            SpawnShell(1, 0, new Vector2(1935, 0), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void ShowSiphonWave13(string argument)
        {
            CreateLightEffect(363, 933, 316, 1109, new Color32(232, 177, 37, 1));
            SpawnEffectAt(1, 0, Vector2.zero, false, SpawnLane.Left);
            SpawnShellAtPoint(0, 1, new Vector2(1549, 1909), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void ShowSiphonWave14(string argument)
        {
            CreateLightEffect(1898, 636, 1565, 1226, new Color32(142, 152, 226, 1));
            SpawnEffectNode(0, 0, Vector2.zero, true, SpawnLane.Right);
            SpawnShellAtPoint(0, 0, new Vector2(1812, 249), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void ShowSiphonWave15(string argument)
        {
            CreateLightEffect(397, 977, 1066, 155, new Color32(141, 29, 111, 0));
            SpawnEffect(1, 1, Vector2.zero, false, SpawnLane.Left);
            SpawnShellAt(1, 0, new Vector2(920, 347), CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        /// <summary>
        /// Begine passes fractional light values (0.5, 0.2, 1, 1), while every other handler here
        /// passes whole numbers between 15 and 1909. Its shell position (9, 0) is also the smallest
        /// in this file.
        /// </summary>
        public void Begine(string argument)
        {
            // Color32 channels are bytes limited to 0 to 255, so 255 is the largest red value this
            // constructor can take.
            CreateLightEffect(0.5f, 0.2f, 1f, 1f, new Color32(255, 124, 124, 0));
            SpawnEffectFromOthers(0, 0, Vector2.zero, false, SpawnLane.Left);
            SpawnShellAt(0, 0, new Vector2(9, 0), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void ShowSiphonWave17(string argument)
        {
            CreateLightEffect(488, 699, 312, 283, new Color32(84, 15, 31, 0));
            // This handler calls SpawnEffectOnController, as Wave20 does, rather than the
            // SpawnEffectFromController used by Wave10, Wave19 and Wave21.
            SpawnEffectOnController(0, 1, Vector2.zero, true, SpawnLane.Left);
            SpawnShell(0, 0, new Vector2(224, 1143), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        public void ShowSiphonWave18(string argument)
        {
            CreateLightEffect(507, 159, 1834, 1554, new Color32(66, 31, 151, 0));
            SpawnEffectFromOthers(1, 0, Vector2.zero, true, SpawnLane.Right);
            SpawnShell(0, 0, new Vector2(548, 1744), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void ShowSiphonWave19(string argument)
        {
            CreateLightEffect(324, 665, 26, 1047, new Color32(71, 118, 129, 1));
            SpawnEffectFromController(0, 0, Vector2.zero, true, SpawnLane.Left);
            SpawnShellAt(0, 1, new Vector2(525, 1870), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        public void ShowSiphonWave20(string argument)
        {
            CreateLightEffect(1040, 941, 1909, 517, new Color32(45, 156, 11, 0));
            // Both lanes are Left here, and the collision type is UnitCollision rather than the
            // HeroCollision used by Wave17 through Wave19.
            SpawnEffectOnController(1, 0, Vector2.zero, true, SpawnLane.Left);
            SpawnShell(1, 0, new Vector2(271, 1384), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void ShowSiphonWave21(string argument)
        {
            CreateLightEffect(604, 638, 958, 150, new Color32(71, 252, 109, 0));
            SpawnEffectFromController(1, 1, Vector2.zero, false, SpawnLane.Right);
            SpawnShell(0, 0, new Vector2(1544, 1223), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void ShowSiphonWave22(string argument)
        {
            CreateLightEffect(1655, 774, 382, 1413, new Color32(129, 186, 64, 0));
            SpawnEffectFromOthers(1, 1, Vector2.zero, false, SpawnLane.Left);
            SpawnShell(1, 0, new Vector2(985, 975), CollisionType.UnitCollision, false, SpawnLane.Left);
        }
    }
}
