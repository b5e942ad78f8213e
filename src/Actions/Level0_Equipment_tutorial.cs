/*
 * Each Begine call schedules ShowContentPanelAlt(0, null) through DelayedCallback with a delay of
 * 2, ignoring args.
 */
using Defense.LevelGame;
using UnityEngine;
using System;
using Defense;

namespace Defense.Actions
{
  public class Level0_Equipment_tutorial : Defense.LevelGame.Action, IActionScript 
  {
    public Level0_Equipment_tutorial()
    {
      return;
    }
    
    public void Begine(string args)
    {
      // System.Action is written in full because the base class is also named Action.
      DelayedCallback(2f, new System.Action(ShowEquipmentPanel));
      return;
    }
    
    private void ShowEquipmentPanel()
    {
      this.ShowContentPanelAlt(0, null);
      return;
    }
  }
}
