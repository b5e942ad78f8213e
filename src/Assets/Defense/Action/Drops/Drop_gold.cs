/*
 * In play mode only, calls AddSpawnedUnits with a fixed 200, null and a zero vector.
 */
using UnityEngine;
using Defense;
using Defense.LevelGame;

namespace Defense.Actions
{
  public class Drop_gold : Action, IActionScript
  {
    public void Begine(string value)
    {
      if (Application.isPlaying) Telravo.Singleton<LevelController>.Instance2.AddSpawnedUnits(200, null, Vector2.zero);
    }
  }
}
