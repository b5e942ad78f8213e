/*
 * Every public method passes a fixed delay and one private helper to the inherited DelayedCallback
 * or DelayedCallbackAlt. Each helper makes a single call to ShowContent, ShowContentPanel,
 * ShowContentPanelAlt or ShowContentFromAsset with index 0 or 1 and null. Several entry points
 * share one helper, so changing a helper changes every entry point that schedules it. Many helpers
 * have identical bodies under different names, and editing one leaves the others as they are.
 */
namespace Defense.Actions
{
	public class War_hitnrun : Defense.LevelGame.Action, IActionScript
	{
		public void StartHornDelay(string argument)
		{
			DelayedCallbackAlt(1536f, ShowHornPanel);
		}
		private void ShowFrontAsset()
		{
			ShowContentFromAsset(0, null);
		}
		private void ShowFarSpawnPanel()
		{
			ShowContentPanelAlt(0, null);
		}
		private void ShowTopResetContent()
		{
			// ShowTopResetContent and ShowLeftResetContent are the only helpers that call
			// ShowContent, and both pass index 1.
			ShowContent(1, null);
		}
		private void ShowSpawnPanel()
		{
			ShowContentPanelAlt(1, null);
		}
		public void QueueCenterStrike(string argument)
		{
			DelayedCallbackAlt(736f, ShowStrikeCuePanel);
		}
		private void ShowEdgeAsset()
		{
			ShowContentFromAsset(1, null);
		}
		private void ShowLeftResetContent()
		{
			ShowContent(1, null);
		}
		public void QueueLeftReset(string argument)
		{
			// A delay of 24 is among the smallest here; QueueTailReset reaches the same helper
			// only after 1348.
			DelayedCallback(24f, ShowLeftResetContent);
		}
		private void ShowTopAsset()
		{
			ShowContentFromAsset(1, null);
		}
		public void QueueRightDelay(string argument)
		{
			DelayedCallbackAlt(1483f, ShowDelayContentPanel);
		}
		private void ShowHornPanel()
		{
			ShowContentPanelAlt(1, null);
		}
		public void QueueHideBack(string argument)
		{
			DelayedCallbackAlt(1797f, ShowBackPanel);
		}
		public void QueueHideFar(string argument)
		{
			DelayedCallbackAlt(1760f, ShowFarAsset);
		}
		public void QueueCenterDelay(string argument)
		{
			// QueueCenterStrike and QueueMidStrike share this callback. The three differ in delay
			// (736, 1137, 1877), and QueueMidStrike uses DelayedCallback rather than the Alt
			// variant.
			DelayedCallbackAlt(1137f, ShowStrikeCuePanel);
		}
		public void QueueRingSpawn(string argument)
		{
			DelayedCallback(1619f, ShowDelayContentPanel);
		}
		public void QueueBackStrike(string argument)
		{
			DelayedCallbackAlt(1797f, ShowStrikeContentPanel);
		}
		public void QueueBeamReset(string argument)
		{
			DelayedCallback(584f, ShowDefaultPanel);
		}
		public void QueueFrontShoot(string argument)
		{
			DelayedCallback(780f, ShowFrontAsset);
		}
		public void QueueSideRelease(string argument)
		{
			DelayedCallback(394f, ShowReleasePanel);
		}
		public void QueueLateSpawn(string argument)
		{
			DelayedCallback(418f, ShowSpawnPanel);
		}
		public void QueueHideCue(string argument)
		{
			DelayedCallbackAlt(1695f, ShowDefaultPanel);
		}
		public void QueueMidStrike(string argument)
		{
			DelayedCallback(1877f, ShowStrikeCuePanel);
		}
		public void QueueTrailSpawn(string argument)
		{
			DelayedCallbackAlt(1392f, ShowTrailAsset);
		}
		public void QueueCornerReset(string argument)
		{
			DelayedCallback(504f, ShowResetPanel);
		}
		private void ShowDelayContentPanel()
		{
			// QueueRightDelay, QueueRingSpawn and QueueTopRelease all schedule this helper, with
			// delays of 1483, 1619 and 262.
			ShowContentPanel(1, null);
		}
		private void ShowSpawnCuePanel()
		{
			ShowContentPanelAlt(0, null);
		}
		public void QueueSpawnCue(string argument)
		{
			DelayedCallback(934f, ShowSpawnCuePanel);
		}
		public void Begine(string argument)
		{
			// 2.4 is the smallest delay passed in this class. QueueBeamReset and QueueHideCue also
			// queue ShowDefaultPanel.
			DelayedCallback(2.4f, ShowDefaultPanel);
		}
		private void ShowBackPanel()
		{
			ShowContentPanelAlt(1, null);
		}
		private void ShowStrikeContentPanel()
		{
			ShowContentPanel(1, null);
		}
		public void QueueResetSweep(string argument)
		{
			DelayedCallback(978f, ShowSweepPanel);
		}
		private void ShowSweepAsset()
		{
			ShowContentFromAsset(1, null);
		}
		public void QueueWaveStart(string argument)
		{
			DelayedCallback(740f, ShowWaveContentPanel);
		}
		private void ShowDefaultPanel()
		{
			// ShowFarSpawnPanel, ShowSpawnCuePanel, ShowReleasePanel and ShowMidSpawnPanel share
			// this exact body.
			ShowContentPanelAlt(0, null);
		}
		public void QueueEdgeShoot(string argument)
		{
			DelayedCallbackAlt(487f, ShowEdgeAsset);
		}
		public void QueueBackSpawn(string argument)
		{
			DelayedCallbackAlt(122f, ShowSpawnPanel);
		}
		private void ShowSweepPanel()
		{
			ShowContentPanelAlt(1, null);
		}
		public void QueueTopReset(string argument)
		{
			DelayedCallback(833f, ShowTopResetContent);
		}
		public void QueueTopHide(string argument)
		{
			DelayedCallbackAlt(56f, ShowTopHidePanel);
		}
		public void QueueTopRelease(string argument)
		{
			DelayedCallback(262f, ShowDelayContentPanel);
		}
		public void QueueTopShoot(string argument)
		{
			DelayedCallback(54f, ShowTopAsset);
		}
		public void SendEventAlt(string argument)
		{
			// QueueTrailSpawn uses the same helper, but through DelayedCallbackAlt with 1392
			// instead of 1087.
			DelayedCallback(1087f, ShowTrailAsset);
		}
		private void ShowTopHidePanel()
		{
			ShowContentPanelAlt(1, null);
		}
		private void ShowTailAsset()
		{
			// QueueTailShoot, QueueInnerShoot and QueueInnerSpawn all queue this helper through
			// DelayedCallbackAlt.
			ShowContentFromAsset(1, null);
		}
		public void QueueTailReset(string argument)
		{
			DelayedCallback(1348f, ShowLeftResetContent);
		}
		private void ShowReleasePanel()
		{
			ShowContentPanelAlt(0, null);
		}
		public void QueueFarRelease(string argument)
		{
			DelayedCallbackAlt(232f, ShowResetPanel);
		}
		public void QueueFarSweep(string argument)
		{
			DelayedCallbackAlt(1197f, ShowSweepAsset);
		}
		public void QueueFarSpawn(string argument)
		{
			DelayedCallback(1425f, ShowFarSpawnPanel);
		}
		public void QueueFarShoot(string argument)
		{
			DelayedCallbackAlt(1019f, ShowFarShootPanel);
		}
		private void ShowFarAsset()
		{
			ShowContentFromAsset(0, null);
		}
		public void QueueTailShoot(string argument)
		{
			DelayedCallbackAlt(1563f, ShowTailAsset);
		}
		private void ShowMidSpawnPanel()
		{
			ShowContentPanelAlt(0, null);
		}
		public void QueueMidSpawn(string argument)
		{
			DelayedCallbackAlt(245f, ShowMidSpawnPanel);
		}
		private void ShowResetPanel()
		{
			// QueueCornerReset reaches this after 504 via DelayedCallback, and QueueFarRelease
			// after 232 via DelayedCallbackAlt. Six other helpers make the same
			// ShowContentPanelAlt(1, null) call.
			ShowContentPanelAlt(1, null);
		}
		private void ShowWaveContentPanel()
		{
			ShowContentPanel(0, null);
		}
		private void ShowTrailAsset()
		{
			ShowContentFromAsset(0, null);
		}
		private void ShowFarShootPanel()
		{
			ShowContentPanelAlt(1, null);
		}
		private void ShowStrikeCuePanel()
		{
			ShowContentPanel(0, null);
		}
		public void QueueInnerShoot(string argument)
		{
			DelayedCallbackAlt(1627f, ShowTailAsset);
		}
		public void QueueInnerSpawn(string argument)
		{
			DelayedCallbackAlt(1188f, ShowTailAsset);
		}
		public void QueueInnerHide(string argument)
		{
			// QueueSideRelease schedules the same helper, with 394 instead of 382.
			DelayedCallback(382f, ShowReleasePanel);
		}
	}
}
