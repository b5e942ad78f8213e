/*
 * Shows the controller's pending level-up count as reward text, or hides itself when the count is
 * zero.
 */
namespace Defense.GUI {
  using UnityEngine;
  using UnityEngine.UI;
  using Telravo;
  using Defense.LevelGame;

  public class LevelRewardMonitor : MonoBehaviour {

    public Text reward_text;

    private int gold = 0;

    void Awake() {
      // Read once in Awake, so later changes to the count are not shown.
      gold = Singleton<LevelController>.Instance2.PendingLevelUps;

      if(gold == 0) {
        this.gameObject.SetActive(false);
      }
      else {
        reward_text.text = gold.ToString();
      }
    }
  }
}
