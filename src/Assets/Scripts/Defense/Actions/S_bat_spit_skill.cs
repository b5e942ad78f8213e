/*
 * Runs a spit attack in two steps. Each public phase method first spawns an effect at zero offset
 * and starts a sound, then hands one of the private shell methods to a delayed callback, so the
 * shell appears only after the given wait. Each private method spawns a single shell at a fixed
 * position, and several phases schedule the same one, so editing a shell method changes every
 * phase that uses it. No fields are kept, every key argument is ignored, and pending callbacks
 * carry no data from the phase that scheduled them.
 */
namespace Defense.Actions {
  using Defense.LevelGame;
  using Telravo;
  using UnityEngine;

  public class S_bat_spit_skill : Action, IActionScript {
    public void Begine(string key) {
      SpawnEffectFromOthers(0, 0, Vector2.zero, false, SpawnLane.Right);
      PlayAudioOneShot(0);
      // Begine's wait is 1.2, while the other phases pass waits in the hundreds or thousands. Both
      // DelayedCallback and DelayedCallbackAlt are used here, and nothing in this class shows
      // whether they read the number the same way.
      DelayedCallback(1.2f, SpawnSpitShell);
    }
    public void RunSpitPhaseO(string key) {
      SpawnEffectNode(0, 1, Vector2.zero, false, SpawnLane.Left);
      PlayAudio(0);
      DelayedCallbackAlt(966f, SpawnInnerShell);
    }
    public void RunSpitPhaseI(string key) {
      SpawnEffectFromOthers(1, 0, Vector2.zero, false, SpawnLane.Right);
      PlayAudioOneShot(1);
      DelayedCallbackAlt(839f, SpawnLowerLeftShell);
    }
    public void RunSpitPhaseF(string key) {
      SpawnEffectOnController(1, 1, Vector2.zero, true, SpawnLane.Left);
      PlayBgm(0);
      DelayedCallbackAlt(429f, SpawnSpitShell);
    }
    /// <summary>
    /// Scheduled by phases D and N.
    /// </summary>
    private void SpawnUpperLeftShell() {
      var pos = new Vector2(1427f, 201f);
      SpawnShell(1, 0, pos, CollisionType.HeroCollision, true, SpawnLane.Left);
    }
    /// <summary>
    /// Scheduled by Begine and by phases F, K and M, so its position and collision type apply to
    /// all four.
    /// </summary>
    private void SpawnSpitShell() {
      var pos = new Vector2(-1f, 1.5f);
      SpawnShellAt(0, 0, pos, CollisionType.HeroCollision, false, SpawnLane.Right);
    }
    public void RunSpitPhaseB(string key) {
      SpawnEffect(0, 0, Vector2.zero, true, SpawnLane.Right);
      PlayAudioOneShot(1);
      DelayedCallbackAlt(1744f, SpawnInnerShell);
    }
    /// <summary>
    /// Shared by phases I, J and L.
    /// </summary>
    private void SpawnLowerLeftShell() {
      var pos = new Vector2(422f, 1811f);
      SpawnShellAt(1, 0, pos, CollisionType.HeroCollision, true, SpawnLane.Left);
    }
    public void RunSpitPhaseA(string key) {
      SpawnEffect(0, 0, Vector2.zero, true, SpawnLane.Left);
      PlayAudio(1);
      DelayedCallbackAlt(176f, SpawnFarShell);
    }
    /// <summary>
    /// Scheduled by phases A and H.
    /// </summary>
    private void SpawnFarShell() {
      var pos = new Vector2(1937f, 1280f);
      SpawnShell(1, 1, pos, CollisionType.HeroCollision, true, SpawnLane.Right);
    }
    /// <summary>
    /// One of two shell methods here that use UnitCollision, the other being SpawnCenterShell; only
    /// SendEventAlt schedules it.
    /// </summary>
    private void SpawnEdgeShell() {
      var pos = new Vector2(60f, 1709f);
      SpawnShellAt(0, 0, pos, CollisionType.UnitCollision, false, SpawnLane.Right);
    }
    /// <summary>
    /// Scheduled by phases O and B.
    /// </summary>
    private void SpawnInnerShell() {
      var pos = new Vector2(925f, 481f);
      SpawnShellAt(0, 0, pos, CollisionType.HeroCollision, false, SpawnLane.Right);
    }
    public void RunSpitPhaseE(string key) {
      SpawnEffectAt(1, 1, Vector2.zero, true, SpawnLane.Right);
      PlayAudio(0);
      DelayedCallbackAlt(1713f, SpawnCenterShell);
    }
    /// <summary>
    /// Only phase G schedules this method.
    /// </summary>
    private void SpawnRearShell() {
      var pos = new Vector2(853f, 404f);
      SpawnShell(1, 0, pos, CollisionType.HeroCollision, false, SpawnLane.Left);
    }
    public void SendEventAlt(string key) {
      SpawnEffectFromOthers(1, 1, Vector2.zero, false, SpawnLane.Right);
      PlayAudioOneShot(1);
      DelayedCallback(274f, SpawnEdgeShell);
    }
    public void RunSpitPhaseD(string key) {
      SpawnEffectOnController(1, 0, Vector2.zero, true, SpawnLane.Right);
      PlayAudioOneShot(1);
      DelayedCallback(262f, SpawnUpperLeftShell);
    }
    public void RunSpitPhaseJ(string key) {
      SpawnEffectOnController(1, 0, Vector2.zero, false, SpawnLane.Right);
      PlayAudioOnAsset(1);
      DelayedCallback(1643f, SpawnLowerLeftShell);
    }
    public void RunSpitPhaseK(string key) {
      SpawnEffect(1, 0, Vector2.zero, true, SpawnLane.Right);
      PlayAudioFromItem(0);
      DelayedCallbackAlt(1609f, SpawnSpitShell);
    }
    public void RunSpitPhaseL(string key) {
      SpawnEffectOnController(1, 1, Vector2.zero, false, SpawnLane.Right);
      PlayAudioFromItem(0);
      DelayedCallback(1829f, SpawnLowerLeftShell);
    }
    public void RunSpitPhaseH(string key) {
      SpawnEffectOnController(0, 1, Vector2.zero, false, SpawnLane.Right);
      PlayBgm(1);
      DelayedCallback(1842f, SpawnFarShell);
    }
    /// <summary>
    /// Only phase E schedules this method.
    /// </summary>
    private void SpawnCenterShell() {
      var pos = new Vector2(973f, 543f);
      SpawnShellAt(0, 0, pos, CollisionType.UnitCollision, true, SpawnLane.Right);
    }
    public void RunSpitPhaseG(string key) {
      SpawnEffectFromController(0, 1, Vector2.zero, false, SpawnLane.Left);
      PlayAudio(0);
      DelayedCallbackAlt(142f, SpawnRearShell);
    }
    public void RunSpitPhaseM(string key) {
      SpawnEffect(1, 1, Vector2.zero, true, SpawnLane.Right);
      PlayAudioOnAsset(0);
      DelayedCallbackAlt(1034f, SpawnSpitShell);
    }
    public void RunSpitPhaseN(string key) {
      SpawnEffect(0, 0, Vector2.zero, false, SpawnLane.Right);
      PlayAudioOnAsset(1);
      DelayedCallbackAlt(1602f, SpawnUpperLeftShell);
    }
  }
}
