/*
 * Pairs a damage call with a shell spawn. Each public method first calls one of five base-class
 * damage helpers with two float arguments, then spawns a shell at zero offset through SpawnShell,
 * SpawnShellAt or SpawnShellAtPoint. The methods keep no fields and ignore their key, so each call
 * stands alone and they can run in any order; within a method, the damage call always comes before
 * the spawn.
 */
namespace Defense.Actions {
  using Defense.LevelGame;
  using UnityEngine;

  public class S_mosq_suicide : Action, IActionScript {
    public void Begine(string key) {
      // Begine is the only method whose first damage argument is zero; the rest pass values
      // between 132 and 1911.
      ApplyDamage(0f, 200f);
      SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
    }
    public void MosquitoDiveSeqL(string key) {
      ApplyDamageAlt(1800f, 148f);
      SpawnShellAt(0, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Left);
    }
    public void MosquitoDiveSeqF(string key) {
      ApplyDamageAlt(1755f, 627f);
      SpawnShellAtPoint(0, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
    }
    public void MosquitoDiveSeqC(string key) {
      ApplyDamageAlt(1672f, 1852f);
      SpawnShellAt(1, 0, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
    }
    public void MosquitoDiveSeqB(string key) {
      ApplyDamageAlt(1512f, 1464f);
      SpawnShellAtPoint(1, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
    }
    public void MosquitoDiveSeqA(string key) {
      // The only method that uses ApplyDamageToPlayer.
      ApplyDamageToPlayer(1677f, 1006f);
      SpawnShellAt(1, 0, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
    }
    public void MosquitoDiveSeqD(string key) {
      // The only caller of ApplyDamageNode. Together with MosquitoDiveSeqJ, it is one of two
      // methods that pair SpawnShell with UnitCollision and the flag set.
      ApplyDamageNode(1911f, 469f);
      SpawnShell(1, 0, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Left);
    }
    public void MosquitoDiveSeqE(string key) {
      ApplyDamageAlt(989f, 114f);
      SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Left);
    }
    public void MosquitoDiveSeqJ(string key) {
      // ApplyDamageOnController is used by MosquitoDiveSeqJ, M, O and I.
      ApplyDamageOnController(191f, 1911f);
      SpawnShell(0, 0, Vector2.zero, CollisionType.UnitCollision, true, SpawnLane.Left);
    }
    public void MosquitoDiveSeqG(string key) {
      ApplyDamage(132f, 1171f);
      SpawnShellAtPoint(0, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Right);
    }
    public void MosquitoDiveSeqM(string key) {
      ApplyDamageOnController(1137f, 208f);
      SpawnShellAtPoint(0, 1, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Right);
    }
    public void MosquitoDiveSeqK(string key) {
      ApplyDamage(721f, 331f);
      SpawnShell(0, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Left);
    }
    public void MosquitoDiveSeqO(string key) {
      ApplyDamageOnController(413f, 1379f);
      SpawnShellAt(1, 0, Vector2.zero, CollisionType.UnitCollision, false, SpawnLane.Left);
    }
    public void MosquitoDiveSeqH(string key) {
      ApplyDamage(1593f, 479f);
      SpawnShellAtPoint(0, 1, Vector2.zero, CollisionType.HeroCollision, true, SpawnLane.Left);
    }
    public void MosquitoDiveSeqI(string key) {
      ApplyDamageOnController(1725f, 653f);
      SpawnShellAt(0, 0, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Left);
    }
    public void MosquitoDiveSeqN(string key) {
      ApplyDamageAlt(391f, 1039f);
      SpawnShellAtPoint(1, 1, Vector2.zero, CollisionType.HeroCollision, false, SpawnLane.Left);
    }
  }
}
