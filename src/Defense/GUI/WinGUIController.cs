/*
 * Runs the victory dialog, revealing earned stars one at a time and routing the map and replay
 * buttons. Start hides every entry in StageObjects and then starts one of two coroutines,
 * depending on whether the level is still running. Each coroutine waits, then turns stage objects
 * back on in a set order with a matching sound per step, based on the star count read from the
 * level's energy. Both buttons pass a callback to LevelController.StartLevel. The callback either
 * reloads the level scene or restarts the level.
 */
using Defense.LevelGame;
using Defense.LevelUp;
using Telravo;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Defense.GUI
{
  public class WinGUIController : DefenseDialogWindowsController
  {
    /// <summary>
    /// Static, so every listener shares the one event no matter which dialog instance raises it; it
    /// fires at the end of Start.
    /// </summary>
    public static NoArgEvent LevelLoadedEvent = new NoArgEvent();
    /// <summary>
    /// Indexed directly by the reveal coroutines. A count of n needs at least n entries, and a
    /// count of 1 needs at least three because it lights index 2.
    /// </summary>
    public List<GameObject> StageObjects;
    /// <summary>
    /// Only its length and per-index hiding are used here; the wave loop hides the entry at the
    /// same index in both lists.
    /// </summary>
    public List<GameObject> AlternateObjects;
    /// <summary>
    /// Stays active only when the level with asset id "level_01_05" reports completed or snapshot.
    /// </summary>
    public GameObject UnlockIndicator;

    public override void Start()
    {
      // Runs the base dialog setup before any of this window's objects are touched.
      base.Start();
      StarLevelUp level = LevelUpManager.Instance2.GetLevelByAssetId("level_01_05");
      if (!level.IsCompletedOrSnapshot(false))
      {
        UnlockIndicator.SetActive(false);
      }
      // Clears every star up front, so each coroutine starts from an all-hidden row and only
      // switches entries on.
      StageObjects.ForEach(delegate (GameObject stageObject)
      {
        stageObject.SetActive(false);
      });
      // A running level shows the wave variant with wave sounds and slot limits; otherwise the
      // star variant runs.
      if (LevelController.Instance2.IsLevelRunning)
      {
        StartCoroutine(ShowWaveResults());
      }
      else
      {
        StartCoroutine(ShowStarResults());
      }
      PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().endWin, false);
      // Raised synchronously after both coroutines have only been scheduled, so listeners run
      // before any star is revealed.
      LevelLoadedEvent.Invoke();
    }

    public void OnMapBtn()
    {
      LevelController.Instance2.StartLevel(OpenMap);
    }

    public void OnReplaybutton()
    {
      LevelController.Instance2.StartLevel(Replay);
    }

    /// <summary>
    /// Passed to StartLevel as a callback, so the message clear and scene load happen only when
    /// LevelController invokes it.
    /// </summary>
    private void OpenMap()
    {
      // Clears pending GUI messages before the level scene loads, so none carry over into it.
      GuiMessenger.ClearMessages();
      Loader.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, true);
    }

    /// <summary>
    /// Used the same way as OpenMap, as the StartLevel callback for the replay button.
    /// </summary>
    private void Replay()
    {
      PlayerController.Instance2.RestartLevel(true);
    }

    /// <summary>
    /// Reveals up to six stars using wave sounds. Counts outside 0 to 6 match no branch and leave
    /// the row hidden.
    /// </summary>
    private IEnumerator ShowWaveResults()
    {
      // Hides slots the profile has not unlocked. For example, with UnlockedStarSlots 3 and six
      // alternates, indices 3, 4 and 5 are hidden in both lists.
      for (var index = 0; index < AlternateObjects.Count; index++)
      {
        if (index >= LevelUpManager.Instance2.Profile.UnlockedStarSlots)
        {
          AlternateObjects[index].SetActive(false);
          StageObjects[index].SetActive(false);
        }
      }
      // Initial one-second pause before the first star appears.
      yield return new RealtimeWait(1f);
      // The star count is read again for each comparison, not cached.
      if (LevelController.Instance2.Energy.GetStarCount() == 0)
      {
        StageObjects.ForEach(delegate (GameObject stageObject)
        {
          stageObject.SetActive(false);
        });
        yield return new RealtimeWait(0.5f);
      }
      else if (LevelController.Instance2.Energy.GetStarCount() == 1)
      {
        StageObjects.ForEach(delegate (GameObject stageObject)
        {
          stageObject.SetActive(false);
        });
        // A single star lights index 2 alone rather than index 0.
        StageObjects[2].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave1, false);
      }
      else if (LevelController.Instance2.Energy.GetStarCount() == 2)
      {
        // Two stars switch index 2 off and light indices 0 and 1, with a half-second pause after
        // each.
        StageObjects[2].SetActive(false);
        StageObjects[0].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave1, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[1].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave2, false);
        yield return new RealtimeWait(0.5f);
      }
      else if (LevelController.Instance2.Energy.GetStarCount() == 3)
      {
        // From three stars up, indices 0 to n-1 light in order, each with the next wave sound and
        // a half-second gap between steps.
        StageObjects[0].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave1, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[1].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave2, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[2].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave3, false);
      }
      else if (LevelController.Instance2.Energy.GetStarCount() == 4)
      {
        StageObjects[0].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave1, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[1].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave2, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[2].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave3, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[3].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave4, false);
      }
      else if (LevelController.Instance2.Energy.GetStarCount() == 5)
      {
        StageObjects[0].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave1, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[1].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave2, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[2].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave3, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[3].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave4, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[4].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave5, false);
      }
      else if (LevelController.Instance2.Energy.GetStarCount() == 6)
      {
        StageObjects[0].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave1, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[1].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave2, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[2].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave3, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[3].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave4, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[4].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave5, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[5].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().wave6, false);
      }
      yield break;
    }

    /// <summary>
    /// Same reveal pattern as ShowWaveResults, with star sounds and no slot limit. Only counts 0 to
    /// 3 are handled, so a higher count shows nothing.
    /// </summary>
    private IEnumerator ShowStarResults()
    {
      yield return new RealtimeWait(1f);
      if (LevelController.Instance2.Energy.GetStarCount() == 0)
      {
        StageObjects.ForEach(delegate (GameObject stageObject)
        {
          stageObject.SetActive(false);
        });
        // With zero stars the row stays empty, and this wait only adds a half-second delay before
        // the coroutine ends.
        yield return new RealtimeWait(0.5f);
      }
      else if (LevelController.Instance2.Energy.GetStarCount() == 1)
      {
        StageObjects.ForEach(delegate (GameObject stageObject)
        {
          stageObject.SetActive(false);
        });
        StageObjects[2].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().star1, false);
      }
      else if (LevelController.Instance2.Energy.GetStarCount() == 2)
      {
        StageObjects[2].SetActive(false);
        StageObjects[0].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().star1, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[1].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().star2, false);
        yield return new RealtimeWait(0.5f);
      }
      else if (LevelController.Instance2.Energy.GetStarCount() == 3)
      {
        StageObjects[0].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().star1, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[1].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().star2, false);
        yield return new RealtimeWait(0.5f);
        StageObjects[2].SetActive(true);
        PlayerController.Instance2.PlaySound(AssetDataBaseManager.Instance2.GetGamesAsset2().star3, false);
      }
      // Ends the coroutine explicitly after whichever branch ran.
      yield break;
    }
  }
}
