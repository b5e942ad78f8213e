/*
 * On its first Begine call only, schedules ShowContentPanelAlt(0, null) through DelayedCallback
 * with a 1.1 delay; args is ignored.
 */
using Defense.LevelGame;
using UnityEngine;
using System;
using Defense;
using UnityEngine.UI;


namespace Defense.Actions
{
    public class HeroAutoAttack : Defense.LevelGame.Action, IActionScript
  {
    /// <summary>
    /// Set once and never cleared, so each instance schedules the panel at most once.
    /// </summary>
    private bool started;

    public HeroAutoAttack()
    {
      return;
    }
    
    public void Begine(string args)
    {
      if (started)
      {
        return;
      }
      started = true;
      DelayedCallback(1.1f, new System.Action(delegate  {
          ShowContentPanelAlt(0, null);
          return;
        }));
      return;
    }
  }
}
