/*
 * Each public method hands a delay value and a parameterless callback to the inherited
 * DelayedCallback or DelayedCallbackAlt. When invoked, that callback shows a panel or asset by
 * index 0 or 1, passing null as the second argument.
 */
namespace Defense.Actions
{
	public class Use_horn_tutorial : Defense.LevelGame.Action, IActionScript
	{
		private void ShowPromptAsset()
		{
			ShowContentFromAsset(0, null);
		}
		private void ShowStepAsset()
		{
			ShowContentFromAsset(1, null);
		}
		private void ShowCuePanel()
		{
			ShowContentPanel(1, null);
		}
		private void ShowHintPanel()
		{
			ShowContentPanel(0, null);
		}
		public void QueueHornIntro(string argument)
		{
			DelayedCallbackAlt(745f, ShowIntroPanel);
		}
		public void QueueHornHint(string argument)
		{
			DelayedCallbackAlt(761f, ShowHintPanel);
		}
		public void QueueHornCue(string argument)
		{
			DelayedCallbackAlt(637f, ShowCuePanel);
		}
		private void ShowIntroPanel()
		{
			ShowContentPanelAlt(1, null);
		}
		public void QueueHornTip(string argument)
		{
			DelayedCallback(1096f, ShowTipPanel);
		}
		public void Begine(string argument)
		{
			DelayedCallback(0.3f, delegate  {
				// This lambda calls ShowContentPanelAlt with index 0, which no named helper here
				// does. Its 0.3 delay is far below every Queue method's value.
				ShowContentPanelAlt(0, null);
			});
		}
		public void QueueHornPrompt(string argument)
		{
			DelayedCallbackAlt(516f, ShowPromptAsset);
		}
		private void ShowTipPanel()
		{
			ShowContentPanel(0, null);
		}
		public void QueueHornStep(string argument)
		{
			DelayedCallbackAlt(1584f, ShowStepAsset);
		}
		public void QueueHornOutro(string argument)
		{
			// This reuses ShowPromptAsset from QueueHornPrompt, but schedules it through
			// DelayedCallback with 194 instead of DelayedCallbackAlt with 516.
			DelayedCallback(194f, ShowPromptAsset);
		}
	}
}
