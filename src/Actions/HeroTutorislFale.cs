/*
 * Each Begine call schedules ShowContentPanelAlt(1, null) through DelayedCallback with a 2.5
 * delay, ignoring args.
 */
using Defense.LevelGame;
using UnityEngine;
using Defense;

  using System;
namespace Defense.Actions
{
    public class HeroTutorislFale : Defense.LevelGame.Action, IActionScript
  {
    public HeroTutorislFale()
    {
      return;
    }
    
    public void Begine(string args)
    {
      // There is no guard here, so every repeated call queues its own panel call.
      DelayedCallback(2.5f, new System.Action(ShowTutorialPanel));
      return;
    }
    
    private void ShowTutorialPanel()
    {
      this.ShowContentPanelAlt(1, null);
      return;
    }
  }
}
