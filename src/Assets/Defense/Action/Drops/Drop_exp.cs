/*
 * In play mode, passes a third of the experience value for the level controller's current state to
 * AddExperience, along with this object's transform.
 */
using UnityEngine;
using Defense;
using Defense.LevelGame;
using Defense.Actions;

namespace Defense.Actions
{
  public class Drop_exp : Action, IActionScript
  {
    public void Begine(string value)
    {
      if (Application.isPlaying)
      {
        // The int cast truncates, so 100 gives 33 and 3 gives 0, which the check below skips.
        int num = (int)(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelController>.Instance2.CurrentState.ReadValue()) * 0.33f);
        if (num > 0) Telravo.Singleton<LevelController>.Instance2.AddExperience(num, this.transform);
      }
    }
  }
}
