/*
 * Holds a set of entry methods that each place one shell at a fixed position. Every method ignores
 * its key argument, builds a Vector2 and passes it to one of three base-class spawn helpers, along
 * with two small integer indices, a collision type, a flag and a lane. No state is kept, so the
 * methods can be called in any order.
 */
namespace Defense.Actions {
  using Defense.LevelGame;
  using UnityEngine;

  public class S_bat_death : Action, IActionScript {
    public void Begine(string key) {
      // Unlike the other methods, this one uses fractional coordinates; the rest pass whole-number
      // values in the hundreds or thousands.
      var pos = new Vector2(-0.45f, 3.2f);
      SpawnShellAt(1, 0, pos, CollisionType.HeroCollision, false, SpawnLane.Right);
    }
    public void SpawnBatFarRightHero(string key) {
      var pos = new Vector2(1472f, 1772f);
      SpawnShell(0, 0, pos, CollisionType.HeroCollision, false, SpawnLane.Right);
    }
    public void SpawnBatMidUnit(string key) {
      var pos = new Vector2(745f, 1370f);
      SpawnShell(0, 1, pos, CollisionType.UnitCollision, false, SpawnLane.Left);
    }
    public void SpawnBatLeftUnit(string key) {
      var pos = new Vector2(507f, 1770f);
      SpawnShellAt(0, 1, pos, CollisionType.UnitCollision, false, SpawnLane.Right);
    }
    public void SpawnBatLowRightUnit(string key) {
      var pos = new Vector2(1341f, 150f);
      SpawnShellAtPoint(0, 1, pos, CollisionType.UnitCollision, false, SpawnLane.Left);
    }
    public void SpawnBatLowRightHero(string key) {
      var pos = new Vector2(1555f, 87f);
      SpawnShellAtPoint(0, 1, pos, CollisionType.HeroCollision, true, SpawnLane.Left);
    }
    public void SpawnBatLowUnit(string key) {
      var pos = new Vector2(995f, 130f);
      SpawnShellAt(1, 1, pos, CollisionType.UnitCollision, true, SpawnLane.Left);
    }
    public void SpawnBatFarHero(string key) {
      var pos = new Vector2(877f, 1660f);
      SpawnShell(1, 0, pos, CollisionType.HeroCollision, true, SpawnLane.Right);
    }
    public void SpawnBatFarUnit(string key) {
      var pos = new Vector2(1207f, 1235f);
      SpawnShell(1, 0, pos, CollisionType.UnitCollision, true, SpawnLane.Right);
    }
  }
}
