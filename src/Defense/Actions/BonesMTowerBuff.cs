/*
 * Maps each named entry point onto one inherited shell spawn, ignoring the string it receives and
 * always passing Vector2.zero as the vector argument. Names follow the same scheme as the debuff
 * actions: the verb selects SpawnShellAt, SpawnShell or SpawnShellAtPoint, and the digits become
 * the two integer arguments. Hero or Unit chooses the CollisionType, Repeat or Once the boolean,
 * and Lead or Support the left or right lane. Begine, SendEventAlt and the Relay prefix break the
 * pattern. No fields are declared, so calls here carry nothing between them.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
    /// <summary>
    /// Four pairs make identical calls: Pulse11HeroRepeatLead and its Echo, Strike11HeroOnceSupport
    /// and its Echo, Pulse10UnitRepeatLead and its Echo, and Shock01UnitRepeatSupport with
    /// RelayShock01UnitRepeatSupport.
    /// </summary>
    public class BonesMTowerBuff : Action, IActionScript
    {
        /// <summary>
        /// By the scheme this is Strike00UnitOnceSupport: SpawnShellAt with 0 and 0, unit
        /// collision, false, right lane; no method of that name exists here.
        /// </summary>
        public void Begine(string argument)
        {
            SpawnShellAt(0, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void Pulse11HeroOnceSupport(string argument)
        {
            SpawnShellAtPoint(1, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Shock01UnitOnceSupport(string argument)
        {
            SpawnShell(0, 1, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void Pulse01HeroRepeatLead(string argument)
        {
            SpawnShellAtPoint(0, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Differs from Pulse10HeroRepeatLead only in targeting unit collision.
        /// </summary>
        public void Pulse10UnitRepeatLead(string argument)
        {
            SpawnShellAtPoint(1, 0, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void Strike00UnitRepeatLead(string argument)
        {
            SpawnShellAt(0, 0, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void Shock00HeroRepeatLead(string argument)
        {
            SpawnShell(0, 0, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void Pulse10HeroRepeatLead(string argument)
        {
            SpawnShellAtPoint(1, 0, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void Pulse11HeroRepeatLead(string argument)
        {
            SpawnShellAtPoint(1, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void Strike00HeroOnceSupport(string argument)
        {
            SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Shock01UnitRepeatSupport(string argument)
        {
            SpawnShell(0, 1, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void Shock10HeroOnceSupport(string argument)
        {
            SpawnShell(1, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Strike11HeroOnceSupport(string argument)
        {
            SpawnShellAt(1, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Shock11HeroOnceSupport(string argument)
        {
            SpawnShell(1, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Shock11HeroOnceLead(string argument)
        {
            SpawnShell(1, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// After the Relay prefix the name follows the scheme, and the call matches
        /// Shock01UnitRepeatSupport exactly.
        /// </summary>
        public void RelayShock01UnitRepeatSupport(string argument)
        {
            SpawnShell(0, 1, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void Strike01UnitOnceSupport(string argument)
        {
            SpawnShellAt(0, 1, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        /// <summary>
        /// Twin of Pulse11HeroRepeatLead; Pulse11HeroOnceSupport flips both the boolean and the
        /// lane.
        /// </summary>
        public void Pulse11HeroRepeatLeadEcho(string argument)
        {
            SpawnShellAtPoint(1, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void Strike11HeroOnceSupportEcho(string argument)
        {
            SpawnShellAt(1, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Strike11HeroRepeatSupport(string argument)
        {
            SpawnShellAt(1, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void Shock01HeroRepeatSupport(string argument)
        {
            SpawnShell(0, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void Shock01UnitOnceLead(string argument)
        {
            SpawnShell(0, 1, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        /// <summary>
        /// Despite its name, this makes the call Pulse00UnitRepeatLead would make;
        /// Pulse00HeroRepeatSupport differs from it in both collision type and lane.
        /// </summary>
        public void SendEventAlt(string argument)
        {
            SpawnShellAtPoint(0, 0, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Same call as Pulse10UnitRepeatLead, so the two stay in step only if edited together.
        /// </summary>
        public void Pulse10UnitRepeatLeadEcho(string argument)
        {
            SpawnShellAtPoint(1, 0, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void Pulse01HeroOnceSupport(string argument)
        {
            SpawnShellAtPoint(0, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Strike01HeroRepeatLead(string argument)
        {
            SpawnShellAt(0, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// The only call in this class that pairs SpawnShellAtPoint with 0 and 0 and hero
        /// collision.
        /// </summary>
        public void Pulse00HeroRepeatSupport(string argument)
        {
            SpawnShellAtPoint(0, 0, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void Strike01UnitRepeatSupport(string argument)
        {
            SpawnShellAt(0, 1, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void Shock10UnitOnceSupport(string argument)
        {
            SpawnShell(1, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void Shock10HeroRepeatLead(string argument)
        {
            SpawnShell(1, 0, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void Strike10HeroOnceSupport(string argument)
        {
            SpawnShellAt(1, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void Pulse01HeroRepeatSupport(string argument)
        {
            SpawnShellAtPoint(0, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void Strike01UnitRepeatLead(string argument)
        {
            SpawnShellAt(0, 1, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// Of the four SpawnShellAtPoint calls here that use unit collision, this is the only one
        /// passing false.
        /// </summary>
        public void Pulse11UnitOnceLead(string argument)
        {
            SpawnShellAtPoint(1, 1, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Left);
        }
    }
}
