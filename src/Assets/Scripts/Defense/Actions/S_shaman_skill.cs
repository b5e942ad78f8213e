/*
 * Aims a shaman's attacks at the hero. Begine and each public Start method record in offset the
 * vector from this object to the hero, spawn an opening effect at zero offset, and schedule two
 * delayed callbacks that spawn an effect or shell at that stored offset. The callbacks read offset
 * when they fire, not when they are scheduled, so starting another attack before earlier callbacks
 * run sends those callbacks to the newer offset.
 */
namespace Defense.Actions {
  using Defense.LevelGame;
  using Telravo;
  using UnityEngine;

  public class S_shaman_skill: Action, IActionScript {
    /// <summary>
    /// Vector from this transform to the hero, written by each entry method and read by every
    /// delayed effect and shell method.
    /// </summary>
    private Vector2 offset;

    public void Begine(string key) {
      var x = 0f;
      var y = 0f;
      // Outside play mode, such as in the editor, the hero lookup is skipped and the preset x and
      // y are used as the hero position. Begine's are zero, so its offset becomes the negated
      // position of this object.
      if (Application.isPlaying) {
        var target = Singleton<LevelController>.Instance2.HeroTransform;
        x = target.position.x;
        y = target.position.y;
      }
      // Example: a hero at (5, 2) and this object at (3, 1) give an offset of (2, 1).
      offset = new Vector2(x - transform.position.x, y - transform.position.y);
      SpawnEffectFromOthers(0, 0, Vector2.zero, false, SpawnLane.Right);
      DelayedCallback(2f, () => {
        var pos = offset;
        SpawnEffectFromOthers(3, 0, pos, false, SpawnLane.Right);
        return;
      });
      // SpawnTargetShell is also scheduled by StartShamanBarrage. Its AnyCollision type differs
      // from the ground, enemy and hero types the other shell methods pass.
      DelayedCallback(3f, SpawnTargetShell);
    }
    private void CastSpreadEffect() {
      var pos = offset;
      SpawnEffect(5, 0, pos, true, SpawnLane.Right);
    }
    public void StartShamanVolley(string key) {
      var x = 1608f;
      var y = 1415f;
      if (Application.isPlaying) {
        var target = Singleton<LevelController>.Instance2.HeroTransform;
        x = target.position.x;
        y = target.position.y;
      }
      offset = new Vector2(x - transform.position.x, y - transform.position.y);
      SpawnEffect(0, 0, Vector2.zero, true, SpawnLane.Left);
      DelayedCallback(640f, CastVolleyEffect);
      DelayedCallback(1800f, SpawnFinisherShell);
    }
    private void SpawnTargetShell() {
      var pos = offset;
      SpawnShellAt(0, 0, pos, CollisionType.AnyCollision, false, SpawnLane.Right);
    }
    private void SpawnSweepShell() {
      var pos = offset;
      SpawnShellAt(0, 0, pos, CollisionType.HeroCollision, true, SpawnLane.Left);
    }
    public void StartShamanSpread(string key) {
      var x = 292f;
      var y = 1087f;
      if (Application.isPlaying) {
        var target = Singleton<LevelController>.Instance2.HeroTransform;
        x = target.position.x;
        y = target.position.y;
      }
      offset = new Vector2(x - transform.position.x, y - transform.position.y);
      SpawnEffect(0, 1, Vector2.zero, true, SpawnLane.Left);
      DelayedCallback(680f, CastSpreadEffect);
      // This uses DelayedCallbackAlt while the effect above uses DelayedCallback, so the two waits
      // cannot be compared directly from this class.
      DelayedCallbackAlt(349f, SpawnSpreadShell);
    }
    public void StartShamanBarrage(string key) {
      var x = 37f;
      var y = 8f;
      if (Application.isPlaying) {
        var target = Singleton<LevelController>.Instance2.HeroTransform;
        x = target.position.x;
        y = target.position.y;
      }
      offset = new Vector2(x - transform.position.x, y - transform.position.y);
      SpawnEffectFromOthers(0, 0, Vector2.zero, false, SpawnLane.Right);
      DelayedCallback(1397f, CastTargetEffect);
      // The shell delay here is shorter than the effect delay above, so if both calls read their
      // numbers the same way, the shell appears before CastTargetEffect runs.
      DelayedCallback(348f, SpawnTargetShell);
    }
    /// <summary>
    /// Scheduled by both StartShamanBarrage and StartShamanSweep.
    /// </summary>
    private void CastTargetEffect() {
      var pos = offset;
      SpawnEffect(0, 1, pos, true, SpawnLane.Right);
    }
    private void CastVolleyEffect() {
      var pos = offset;
      SpawnEffectFromOthers(0, 1, pos, true, SpawnLane.Left);
    }
    private void SpawnSpreadShell() {
      var pos = offset;
      SpawnShellAt(0, 1, pos, CollisionType.GroundCollision, false, SpawnLane.Right);
    }
    /// <summary>
    /// Shared by StartShamanVolley and StartShamanCharge.
    /// </summary>
    private void SpawnFinisherShell() {
      var pos = offset;
      SpawnShellAt(0, 0, pos, CollisionType.EnemyCollision, false, SpawnLane.Right);
    }
    public void StartShamanCharge(string key) {
      var x = 1772f;
      var y = 1730f;
      if (Application.isPlaying) {
        var target = Singleton<LevelController>.Instance2.HeroTransform;
        x = target.position.x;
        y = target.position.y;
      }
      offset = new Vector2(x - transform.position.x, y - transform.position.y);
      SpawnEffectOnController(1, 1, Vector2.zero, true, SpawnLane.Left);
      DelayedCallbackAlt(535f, CastChargeEffect);
      DelayedCallbackAlt(908f, SpawnFinisherShell);
    }
    private void CastChargeEffect() {
      var pos = offset;
      SpawnEffectNode(1, 1, pos, true, SpawnLane.Left);
    }
    public void StartShamanSweep(string key) {
      var x = 734f;
      var y = 996f;
      if (Application.isPlaying) {
        var target = Singleton<LevelController>.Instance2.HeroTransform;
        x = target.position.x;
        y = target.position.y;
      }
      offset = new Vector2(x - transform.position.x, y - transform.position.y);
      SpawnEffectNode(0, 1, Vector2.zero, true, SpawnLane.Left);
      DelayedCallbackAlt(207f, CastTargetEffect);
      DelayedCallback(856f, SpawnSweepShell);
    }
  }
}
