/*
 * Turns each public string-taking entry point into a deferred display step: the entry point hands
 * a fixed delay and a private Show method to one of two base helpers, DelayedCallback or
 * DelayedCallbackAlt. Each Show method then calls one of four base display helpers with index 0 or
 * 1 and a null second argument. Several entry points share one Show method, and several Show
 * methods have identical bodies. The display helper and index decide what appears, while the delay
 * and the scheduling helper decide when. The class holds no fields.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Level_02_start : Defense.LevelGame.Action, IActionScript
	{
		/// <summary>
		/// ShowBreachPanel, ShowFlankPanel, ShowDitchPanel and ShowSiegeTowerPanel make this same
		/// call, so what appears depends on this index and not on the method's name.
		/// </summary>
		private void ShowOilDefensePanel()
		{
			ShowContentPanel(1, null);
		}

		public void QueueEarlyAssault(string parameter)
		{
			// QueueRearGuard also reaches ShowAssaultPanel, with a delay of 1846. The delegate is
			// bound to this instance, so the helper later runs the method on this action.
			DelayedCallback(481f, new System.Action(ShowAssaultPanel));
		}

		public void QueueMidAssault(string parameter)
		{
			// SendEventAlt (587) and QueueBattlementFire (1694) pass ShowAssaultContent to
			// DelayedCallbackAlt instead, so the same content can arrive through either scheduling
			// helper.
			DelayedCallback(662f, new System.Action(ShowAssaultContent));
		}

		public void QueueLateAssault(string parameter)
		{
			// ShowCavalryContent has three callers: QueueCavalryCharge at 356, this one at 894 and
			// QueueGateRam at 1738. Editing that method changes all three.
			DelayedCallback(894f, new System.Action(ShowCavalryContent));
		}

		public void QueueFinalAssault(string parameter)
		{
			DelayedCallbackAlt(928f, new System.Action(ShowSallyPanel));
		}

		private void ShowBreachPanel()
		{
			ShowContentPanel(1, null);
		}

		private void ShowAssaultContent()
		{
			ShowContentFromAsset(0, null);
		}

		public void QueueReinforcements(string parameter)
		{
			DelayedCallback(1760f, new System.Action(ShowReinforcementPanel));
		}

		public void QueueWatchtowerFire(string parameter)
		{
			DelayedCallbackAlt(1110f, new System.Action(ShowWatchtowerContent));
		}

		private void ShowHeraldContent()
		{
			ShowContentFromAsset(0, null);
		}

		public void QueueWallBreach(string parameter)
		{
			DelayedCallback(848f, new System.Action(ShowBreachPanel));
		}

		private void ShowResetPanel()
		{
			ShowContentPanel(0, null);
		}

		private void ShowWatchtowerContent()
		{
			ShowContentFromAsset(1, null);
		}

		public void QueueCourtyardRush(string parameter)
		{
			DelayedCallbackAlt(1324f, new System.Action(ShowChargePanel));
		}

		public void SendEventAlt(string parameter)
		{
			DelayedCallbackAlt(587f, new System.Action(ShowAssaultContent));
		}

		public void QueueRoofAssault(string parameter)
		{
			DelayedCallback(1194f, new System.Action(ShowRoofPanel));
		}

		private void ShowBallistaContent()
		{
			ShowContent(1, null);
		}

		private void ShowCavalryContent()
		{
			ShowContent(1, null);
		}

		private void ShowAssaultPanel()
		{
			ShowContentPanel(0, null);
		}

		public void QueueOilDefense(string parameter)
		{
			DelayedCallbackAlt(951f, new System.Action(ShowOilDefensePanel));
		}

		public void QueueArcherVolley(string parameter)
		{
			DelayedCallback(641f, new System.Action(ShowVolleyContent));
		}

		private void ShowFlankPanel()
		{
			ShowContentPanel(1, null);
		}

		public void Begine(string parameter)
		{
			// Unlike the other entry points, the work here is an inline lambda. Its delay of 7.4
			// is far below the next smallest, 108 in QueueBallistaFire. The body matches
			// ShowReinforcementPanel.
			DelayedCallback(7.4f, new System.Action(() =>
			{
				ShowContentPanelAlt(0, null);
				return;
			}));
		}

		private void ShowReinforcementPanel()
		{
			ShowContentPanelAlt(0, null);
		}

		public void QueueSallyPort(string parameter)
		{
			DelayedCallbackAlt(1332f, new System.Action(ShowSallyPanel));
		}

		public void QueuePikemenCharge(string parameter)
		{
			DelayedCallback(534f, new System.Action(ShowPikeContent));
		}

		public void QueueCavalryCharge(string parameter)
		{
			DelayedCallback(356f, new System.Action(ShowCavalryContent));
		}

		private void ShowRoofPanel()
		{
			ShowContentPanel(0, null);
		}

		public void QueueSiegeTowers(string parameter)
		{
			DelayedCallbackAlt(1989f, new System.Action(ShowSiegeTowerPanel));
		}

		private void ShowPikeContent()
		{
			ShowContentFromAsset(0, null);
		}

		public void QueueRamAttack(string parameter)
		{
			DelayedCallback(1232f, new System.Action(ShowBreachPanel));
		}

		public void QueueKnightCharge(string parameter)
		{
			// Here ShowChargePanel goes through DelayedCallback, but QueueCourtyardRush sends it
			// through DelayedCallbackAlt at 1324, so changing one caller's helper leaves the other
			// as it is.
			DelayedCallback(945f, new System.Action(ShowChargePanel));
		}

		public void QueueDitchCrossing(string parameter)
		{
			DelayedCallback(1412f, new System.Action(ShowDitchPanel));
		}

		public void QueueSpearWall(string parameter)
		{
			DelayedCallback(467f, new System.Action(ShowPikeContent));
		}

		private void ShowDitchPanel()
		{
			ShowContentPanel(1, null);
		}

		private void ShowVolleyContent()
		{
			ShowContent(1, null);
		}

		public void QueueCourtyardReset(string parameter)
		{
			DelayedCallback(558f, new System.Action(ShowResetPanel));
		}

		public void QueueTowerStorm(string parameter)
		{
			DelayedCallbackAlt(1059f, new System.Action(ShowVolleyContent));
		}

		public void QueueMoatReset(string parameter)
		{
			DelayedCallback(400f, new System.Action(ShowResetPanel));
		}

		public void QueueBattlementFire(string parameter)
		{
			DelayedCallbackAlt(1694f, new System.Action(ShowAssaultContent));
		}

		public void QueueBallistaFire(string parameter)
		{
			DelayedCallbackAlt(108f, new System.Action(ShowBallistaContent));
		}

		public void QueueGateRam(string parameter)
		{
			DelayedCallback(1738f, new System.Action(ShowCavalryContent));
		}

		public void QueueFlankAttack(string parameter)
		{
			DelayedCallbackAlt(1480f, new System.Action(ShowFlankPanel));
		}

		public void QueueRearGuard(string parameter)
		{
			DelayedCallback(1846f, new System.Action(ShowAssaultPanel));
		}

		public void QueueHeraldCall(string parameter)
		{
			DelayedCallbackAlt(1649f, new System.Action(ShowHeraldContent));
		}

		private void ShowSallyPanel()
		{
			ShowContentPanelAlt(0, null);
		}

		/// <summary>
		/// This is the only Show method that passes index 1 to ShowContentPanelAlt. ShowSallyPanel
		/// and ShowReinforcementPanel pass 0.
		/// </summary>
		private void ShowChargePanel()
		{
			ShowContentPanelAlt(1, null);
		}

		public void QueueSiegeRetreat(string parameter)
		{
			DelayedCallbackAlt(1208f, new System.Action(ShowBallistaContent));
		}

		public void QueueEscortAttack(string parameter)
		{
			DelayedCallbackAlt(222f, new System.Action(ShowFlankPanel));
		}

		public void QueueFinalStand(string parameter)
		{
			// This is the third caller of ShowBallistaContent, after QueueBallistaFire (108) and
			// QueueSiegeRetreat (1208), and all three use DelayedCallbackAlt.
			DelayedCallbackAlt(942f, new System.Action(ShowBallistaContent));
		}

		private void ShowSiegeTowerPanel()
		{
			ShowContentPanel(1, null);
		}
	}
}
