/*
 * Provides one-line action handlers that each make a single shell-spawn call with fixed arguments.
 * Those arguments are a spawn variant (SpawnShell, SpawnShellAt or SpawnShellAtPoint), two integer
 * arguments that are each 0 or 1, a position, a collision type, a flag and a lane. Unlike the
 * siphon handlers, none of these creates a light or an effect first. The class holds no fields, so
 * the handlers share no state and can run in any order.
 */
using System;
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
    public class Potion_thorns : Defense.LevelGame.Action, IActionScript
    {
        public void SpawnThornWave01(string argument)
        {
            // The position is a Vector2 built from whole numbers, which convert implicitly to its
            // float components.
            SpawnShell(1, 1, new Vector2(1070, 71), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void SpawnThornWave02(string argument)
        {
            // HeroCollision and UnitCollision are the only two collision types passed by any
            // handler in these files.
            SpawnShellAt(0, 1, new Vector2(1586, 1679), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void SpawnThornWave03(string argument)
        {
            SpawnShellAt(0, 0, new Vector2(91, 647), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void SpawnThornWave04(string argument)
        {
            SpawnShellAt(0, 1, new Vector2(1783, 1627), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void SpawnThornWave05(string argument)
        {
            SpawnShellAt(0, 0, new Vector2(1391, 1288), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// Begine uses the position (3, 0), smaller on both axes than any other handler here, whose
        /// positions reach 1993.
        /// </summary>
        public void Begine(string argument)
        {
            SpawnShellAt(0, 0, new Vector2(3, 0), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void SpawnThornWave07(string argument)
        {
            // SpawnShellAtPoint, SpawnShellAt and SpawnShell are separate members called with the
            // same argument shape, so keep each handler's exact variant when editing.
            SpawnShellAtPoint(1, 0, new Vector2(701, 582), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void SpawnThornWave08(string argument)
        {
            SpawnShellAt(1, 1, new Vector2(28, 389), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void SpawnThornWave09(string argument)
        {
            SpawnShellAt(1, 0, new Vector2(1683, 480), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void SpawnThornWave10(string argument)
        {
            SpawnShell(0, 1, new Vector2(957, 1296), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void SpawnThornWave11(string argument)
        {
            SpawnShell(1, 1, new Vector2(91, 1612), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void SpawnThornWave12(string argument)
        {
            // Both integer arguments are 1 here; across this file each of them is always 0 or 1.
            SpawnShellAt(1, 1, new Vector2(106, 93), CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void SpawnThornWave13(string argument)
        {
            SpawnShellAt(0, 0, new Vector2(1427, 1128), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void SpawnThornWave14(string argument)
        {
            SpawnShell(0, 0, new Vector2(500, 1958), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void SpawnThornWave15(string argument)
        {
            SpawnShell(1, 0, new Vector2(1496, 698), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void SpawnThornWave16(string argument)
        {
            // The x value 1993 is the largest position coordinate in this file.
            SpawnShellAtPoint(0, 0, new Vector2(1993, 1788), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void SpawnThornWave17(string argument)
        {
            SpawnShellAt(0, 1, new Vector2(1498, 1479), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        public void SpawnThornWave18(string argument)
        {
            SpawnShell(1, 0, new Vector2(1345, 1035), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void SpawnThornWave19(string argument)
        {
            SpawnShellAtPoint(0, 0, new Vector2(1785, 1793), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void SpawnThornWave20(string argument)
        {
            SpawnShell(1, 0, new Vector2(1073, 1984), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void SpawnThornWave21(string argument)
        {
            SpawnShellAt(0, 0, new Vector2(309, 845), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void SpawnThornWave22(string argument)
        {
            SpawnShellAtPoint(0, 1, new Vector2(1422, 1924), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void SpawnThornWave23(string argument)
        {
            SpawnShellAtPoint(1, 1, new Vector2(949, 198), CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void SpawnThornWave24(string argument)
        {
            SpawnShell(1, 1, new Vector2(1147, 665), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void SpawnThornWave25(string argument)
        {
            SpawnShell(0, 1, new Vector2(1200, 966), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void SpawnThornWave26(string argument)
        {
            SpawnShellAtPoint(1, 0, new Vector2(1592, 1147), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void SpawnThornWave27(string argument)
        {
            SpawnShell(0, 0, new Vector2(736, 1670), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// SendEventAlt is a single-call handler like the numbered ones, passing UnitCollision and
        /// the Right lane to SpawnShell.
        /// </summary>
        public void SendEventAlt(string argument)
        {
            SpawnShell(0, 0, new Vector2(1321, 1497), CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void SpawnThornWave29(string argument)
        {
            // The y value of 18 is the smallest nonzero coordinate among the wave handlers here.
            SpawnShellAt(0, 1, new Vector2(374, 18), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void SpawnThornWave30(string argument)
        {
            SpawnShellAt(0, 0, new Vector2(539, 257), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void SpawnThornWave31(string argument)
        {
            SpawnShell(0, 1, new Vector2(1601, 1176), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void SpawnThornWave32(string argument)
        {
            SpawnShell(1, 0, new Vector2(76, 187), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void SpawnThornWave33(string argument)
        {
            SpawnShellAt(1, 0, new Vector2(528, 1499), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void SpawnThornWave34(string argument)
        {
            // Like the other handlers, this one fixes every argument in code, so each call spawns
            // the same shell.
            SpawnShell(1, 0, new Vector2(1569, 769), CollisionType.HeroCollision, false, SpawnLane.Right);
        }
    }
}
