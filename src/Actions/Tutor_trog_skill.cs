/*
 * Each frame until triggered, checks whether the hero is within 7 horizontal units of this object,
 * then starts a one-time sequence: a condition change, content panel 0 after 2.4 seconds, then a
 * mask hint.
 */
using System;
using UnityEngine;

namespace Defense.Actions
{
	public class Tutor_trog_skill : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string eventName)
		{
		}

		private void Update()
		{
			if (!this.triggered)
			{
				float num = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.HeroTransform.position.x - base.transform.position.x;
				// The absolute value lets the hero trigger this from either side, for example at
				// an offset of -6 or +6.
				if (Mathf.Abs(num) < 7f)
				{
					this.triggered = true;
					this.ChangeCondition<Defense.LevelGame.TutorialStepRules2>();
					this.DelayedCallback(2.4f, new System.Action(this.ShowHintPanel));
					return;
				}
			}
		}

		private void ShowHintPanel()
		{
			this.ShowContentPanelAlt(0, new System.Action(this.ScheduleHint));
		}

		private void ScheduleHint()
		{
			this.DelayedCallback(0f, new System.Action(this.ShowHint));
		}

		private void ShowHint()
		{
			Defense.GUI.GuiMessenger.ShowMaskHint(Asset.masks[0]);
		}

		private bool triggered;
	}
}
