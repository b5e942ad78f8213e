/*
 * Runs a macro that shows the skip button, passes the first asset content to GuiMessenger.Sell,
 * then opens the skill update GUI and finally passes the second content before disposing itself.
 * Each step is chained through DelayedInvoke with zero delay.
 */
namespace Defense.Macros
{
    using Defense;
    using Defense.GUI;
    using Telravo;
    using System;
    using UnityEngine;

    public class SkillUpdateMacros : BaseMacros
    {
        protected override void OnStarted()
        {
            LevelGameGUIController controller = UnityEngine.Object.FindObjectOfType<LevelGameGUIController>();
            controller.SkipButton.gameObject.SetActive(true);
            // Asset.contents needs at least two entries: index 0 is used here and index 1 in
            // FinishSkillUpdate.
            GuiMessenger.Sell(this.Asset.contents[0], () => this.DelayedInvoke(0f, new Action(this.ShowSkillUpdateGui)));
        }

        private void FinishSkillUpdate()
        {
            GuiMessenger.Sell(this.Asset.contents[1], null);
            this.DisposeMacro();
        }

        private void ShowSkillUpdateGui()
        {
            Singleton<LevelGUIController>.Instance2.SkillUpdateGUI();
            this.DelayedInvoke(0f, new Action(this.FinishSkillUpdate));
        }
    }
}
