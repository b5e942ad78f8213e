/*
 * Routes each public entry point to exactly one inherited shell spawn with fixed arguments; the
 * incoming string is never read. Each name encodes its call: Strike, Shock and Pulse pick
 * SpawnShellAt, SpawnShell and SpawnShellAtPoint. The two digits are the first two integer
 * arguments, Hero or Unit picks the CollisionType, Repeat passes true and Once false, and Lead
 * sends SpawnLane.Left while Support sends SpawnLane.Right. Only Begine and SendEventAlt fall
 * outside this scheme. The class declares no fields, so nothing here ties one call to another.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
    /// <summary>
    /// Several methods pass identical arguments (Shock00UnitOnceLead and Shock00UnitOnceLeadEcho,
    /// for instance), so editing one of a pair leaves its twin unchanged.
    /// </summary>
    public class BonesBTowerDebuff : Action, IActionScript
    {
        /// <summary>
        /// Under the naming scheme this would read Strike00HeroOnceLead: SpawnShellAt with 0 and 0,
        /// hero collision, false, left lane.
        /// </summary>
        public void Begine(string argument)
        {
            SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        public void Strike00UnitOnceSupport(string argument)
        {
            SpawnShellAt(0, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void Shock00UnitOnceLead(string argument)
        {
            SpawnShell(0, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void Strike01HeroOnceLead(string argument)
        {
            SpawnShellAt(0, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        public void Shock10UnitOnceLead(string argument)
        {
            SpawnShell(1, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void Strike11HeroRepeatLead(string argument)
        {
            SpawnShellAt(1, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Despite its name, its only call is the one a method named Pulse01UnitOnceSupport would
        /// make.
        /// </summary>
        public void SendEventAlt(string argument)
        {
            SpawnShellAtPoint(0, 1, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void Pulse00UnitOnceLead(string argument)
        {
            SpawnShellAtPoint(0, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void Shock11UnitOnceSupport(string argument)
        {
            SpawnShell(1, 1, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void Shock01HeroRepeatSupport(string argument)
        {
            SpawnShell(0, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void Pulse11HeroRepeatSupportEcho(string argument)
        {
            SpawnShellAtPoint(1, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void Strike10HeroRepeatLead(string argument)
        {
            SpawnShellAt(1, 0, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Differs from SendEventAlt only in passing true as the boolean argument.
        /// </summary>
        public void Pulse01UnitRepeatSupport(string argument)
        {
            SpawnShellAtPoint(0, 1, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void Shock01HeroOnceSupport(string argument)
        {
            SpawnShell(0, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        /// <summary>
        /// Same arguments as Strike00HeroOnceSupport further down; Begine differs from both only in
        /// using SpawnLane.Left.
        /// </summary>
        public void Strike00HeroOnceSupportEcho(string argument)
        {
            SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Strike00UnitRepeatLead(string argument)
        {
            SpawnShellAt(0, 0, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void Shock00HeroOnceLead(string argument)
        {
            SpawnShell(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// Identical call to Shock00UnitOnceLead; Shock00UnitOnceSupport differs only in lane and
        /// Shock00UnitRepeatLead only in the boolean.
        /// </summary>
        public void Shock00UnitOnceLeadEcho(string argument)
        {
            SpawnShell(0, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void Strike11UnitRepeatLead(string argument)
        {
            SpawnShellAt(1, 1, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void Strike00HeroOnceSupport(string argument)
        {
            SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Shock00UnitOnceSupport(string argument)
        {
            SpawnShell(0, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void Shock00UnitRepeatLead(string argument)
        {
            SpawnShell(0, 0, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Same call as Pulse11HeroRepeatSupportEcho; Pulse11HeroOnceSupport differs from both only
        /// by passing false.
        /// </summary>
        public void Pulse11HeroRepeatSupport(string argument)
        {
            SpawnShellAtPoint(1, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void Shock10HeroRepeatLead(string argument)
        {
            SpawnShell(1, 0, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void Shock11UnitOnceLead(string argument)
        {
            SpawnShell(1, 1, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void Shock10UnitRepeatSupport(string argument)
        {
            SpawnShell(1, 0, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void Pulse11HeroOnceSupport(string argument)
        {
            SpawnShellAtPoint(1, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Shock00HeroRepeatSupport(string argument)
        {
            SpawnShell(0, 0, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        /// <summary>
        /// This and Shock11HeroRepeatSupport make identical calls; Shock11UnitRepeatSupport changes
        /// only the collision type to units.
        /// </summary>
        public void Shock11HeroRepeatSupportEcho(string argument)
        {
            SpawnShell(1, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void Shock11HeroRepeatSupport(string argument)
        {
            SpawnShell(1, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void Shock11UnitRepeatSupport(string argument)
        {
            SpawnShell(1, 1, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void Shock01HeroRepeatLead(string argument)
        {
            SpawnShell(0, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void Pulse01HeroRepeatLead(string argument)
        {
            SpawnShellAtPoint(0, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// With Shock01HeroRepeatSupport, Shock01HeroOnceSupport and Shock01HeroRepeatLead, this
        /// covers all four boolean-and-lane combinations of SpawnShell with 0 and 1 against heroes.
        /// </summary>
        public void Shock01HeroOnceLead(string argument)
        {
            SpawnShell(0, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Left);
        }
    }
}
