/*
 * Coroutine that waits a given delay, then triggers an asset's actions on this controller's
 * transform using the action handler's level events and destroy tracking.
 */
namespace Defense.LevelGame {
  using System.Collections;
  using System.Collections.Generic;
  using UnityEngine;

  using Telravo;
  using Defense.Core.Assets;

  public partial class LevelController : Telravo.Singleton<LevelController>, Telravo.RuntimeConsole.IRuntimeConsoleHandler {
    #region FX

    public IEnumerator TriggerActionsDelayed(EmptyAsset asset, float delay) {
      yield return new DelayInstruction(delay);
      // The asset supplies its own livetime, and the cast requires an ActionAsset.
      this.TriggerActions((ActionAsset)asset, base.transform, this.ActionHandler.LevelEvents, this.ActionHandler.TrackObjectForDestroy, asset.livetime);
    }

    #endregion
  } // LevelController
}
