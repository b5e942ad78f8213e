/*
 * Begine calls ShowContentPanelAlt(0, null) at once, with no delay or guard, and ignores args.
 */
using Defense.LevelGame;
using UnityEngine;
using Defense;

namespace Defense.Actions
{
  public class Level0SkillTutorial : Defense.LevelGame.Action, IActionScript
  {
    public Level0SkillTutorial()
    {
      return;
    }
    
    public void Begine(string args)
    {
      this.ShowContentPanelAlt(0, null);
      return;
    }
  }
}
