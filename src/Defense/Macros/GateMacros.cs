/*
 * Runs short, scripted chains of item actions (equip, unequip, sell, upgrade, refresh) on the
 * first two entries of Asset.contents whenever a scene callback reports the scene named
 * GameConfig.MainMenuSceneName. Each scene handler compares the scene name and, on a match, hands
 * the first step of a chain to a base-class scheduler (NextFrameInvokeAlt, DeferInvoke or
 * DeferInvokeAlt). Each step issues one GuiMessenger call and passes the next step as its
 * callback. That callback then waits a fixed delay through DelayedInvoke, DelayedInvokeQueued or
 * DelayedInvokeFourth before the final step. The final step passes a null callback and ends the
 * macro with DisposeMacro.
 */
using System;
using Defense.GUI;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Defense.Macros
{
	/// <summary>
	/// Keeps no fields of its own; every chain works only through Asset.contents entries 0 and 1
	/// and the scheduling helpers inherited from BaseMacros.
	/// </summary>
	public class GateMacros : BaseMacros
	{
		/// <summary>
		/// Every scene handler below follows this pattern: any scene whose name is not the
		/// main-menu name does nothing, and a match starts exactly one chain.
		/// </summary>
		protected virtual void OnSceneEnterRunOne(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.UnequipSecondThenEquip));
			}
		}

		/// <summary>
		/// Overrides a BaseMacros hook; on the main menu it starts SellBoth through the next-frame
		/// scheduler.
		/// </summary>
		protected override void OnActiveSceneChanged(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.SellBoth));
			}
		}

		protected virtual void OnSceneEnterQueueOne(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				// The Queue handlers start chains with DeferInvoke or DeferInvokeAlt, while most
				// Run handlers use NextFrameInvokeAlt; handlers that pick the same chain differ
				// only in this scheduler.
				this.DeferInvoke(new Action(this.EquipFirstThenUnequipSecond));
			}
		}

		protected virtual void OnSceneEnterRunThree(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.UnequipSecondThenSellFirst));
			}
		}

		private void EquipSecondThenEquipFirst()
		{
			// The second step does not start directly from the Equip callback; QueueEquipFirstAlt
			// waits 1594 before equipping entry 0 and disposing.
			GuiMessenger.Equip(this.Asset.contents[1], new Action(this.QueueEquipFirstAlt));
		}

		private void QueueEquipFirst()
		{
			// Uses the queued delay variant, unlike the DelayedInvoke helpers, so changing the
			// helper changes how this wait is scheduled.
			this.DelayedInvokeQueued(1589f, new Action(this.EquipFirstAndFinish));
		}

		private void QueueEquipSecond()
		{
			this.DelayedInvokeQueued(1711f, new Action(this.EquipSecondAndFinish));
		}

		protected virtual void OnSceneEnterQueueTwo(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.EquipFirstTwice));
			}
		}

		private void UpgradeSecondThenSellFirst()
		{
			// Upgrades entry 1, then DelaySellFirst waits 655 before selling entry 0 and
			// disposing.
			GuiMessenger.Upgrade(this.Asset.contents[1], new Action(this.DelaySellFirst));
		}

		private void EquipSecondAndFinish()
		{
			// Terminal step: the null callback means nothing follows, and DisposeMacro runs
			// straight after the call is issued rather than after it completes.
			GuiMessenger.Equip(this.Asset.contents[1], null);
			this.DisposeMacro();
		}

		protected virtual void OnSceneEnterQueueThree(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.UpgradeSecondThenSellFirst));
			}
		}

		protected virtual void OnSceneEnterQueueFour(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.UnequipFirstThenSellFirst));
			}
		}

		protected virtual void OnSceneEnterRunFour(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.EquipFirstThenUnequipSecond));
			}
		}

		private void UnequipFirstThenRefreshSecond()
		{
			// Unequips entry 0, then QueueRefreshSecond waits 735 and refreshes entry 1 as the
			// last step.
			GuiMessenger.Unequip(this.Asset.contents[0], new Action(this.QueueRefreshSecond));
		}

		private void EquipFirstAndFinishAlt()
		{
			// Same body as EquipFirstAndFinish; the two are separate targets, so editing one
			// leaves chains that use the other unchanged.
			GuiMessenger.Equip(this.Asset.contents[0], null);
			this.DisposeMacro();
		}

		private void DelayUpgradeSecond()
		{
			// Shares UpgradeSecondAndFinish with DelayUpgradeSecondAlt; only the delay differs
			// (1463 here, 1790 there).
			this.DelayedInvoke(1463f, new Action(this.UpgradeSecondAndFinish));
		}

		private void RefreshFirstThenUnequipSecond()
		{
			// Refreshes entry 0, then DelayUnequipSecond schedules the unequip of entry 1 through
			// DelayedInvokeFourth.
			GuiMessenger.Refresh(this.Asset.contents[0], new Action(this.DelayUnequipSecond));
		}

		private void RefreshSecondThenSellFirst()
		{
			// Reused target: QueueSellFirst is also the follow-up of RefreshFirstThenSellFirst, so
			// changing its delay affects both chains.
			GuiMessenger.Refresh(this.Asset.contents[1], new Action(this.QueueSellFirst));
		}

		protected virtual void OnSceneEnterQueueFive(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvoke(new Action(this.EquipFirstThenUpgradeSecond));
			}
		}

		protected virtual void OnSceneEnterRunFive(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.UpgradeSecondThenSellFirst));
			}
		}

		private void QueueRefreshSecond()
		{
			this.DelayedInvokeQueued(735f, new Action(this.RefreshSecondAndFinish));
		}

		private void EquipFirstThenUnequipSecond()
		{
			// Equip entry 0, then after 1979 through the queued helper unequip entry 1 and
			// dispose.
			GuiMessenger.Equip(this.Asset.contents[0], new Action(this.QueueUnequipSecond));
		}

		private void QueueSellFirst()
		{
			this.DelayedInvokeQueued(1430f, new Action(this.SellFirstAndFinishAlt));
		}

		protected virtual void OnSceneEnterQueueSix(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvoke(new Action(this.SellBoth));
			}
		}

		private void EquipFirstAndFinish()
		{
			GuiMessenger.Equip(this.Asset.contents[0], null);
			this.DisposeMacro();
		}

		private void DelayEquipSecond()
		{
			// The shortest fixed wait in the class, 491, feeds EquipSecondAndFinishAlt; both
			// refresh-then-equip chains use it.
			this.DelayedInvoke(491f, new Action(this.EquipSecondAndFinishAlt));
		}

		private void EquipFirstTwice()
		{
			// Trace: Equip(entry 0) calls back QueueEquipFirst, which waits 1589 and runs
			// EquipFirstAndFinish, so entry 0 gets a second Equip call before the macro is
			// disposed.
			GuiMessenger.Equip(this.Asset.contents[0], new Action(this.QueueEquipFirst));
		}

		private void SellFirstThenUpgradeSecond()
		{
			// Sells entry 0 first, so the later upgrade targets entry 1, the only entry not yet
			// acted on.
			GuiMessenger.Sell(this.Asset.contents[0], new Action(this.DelayUpgradeSecond));
		}

		private void QueueUnequipSecond()
		{
			this.DelayedInvokeQueued(1979f, new Action(this.UnequipSecondAndFinish));
		}

		protected virtual void OnSceneEnterQueueSeven(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.UnequipSecondThenEquip));
			}
		}

		protected virtual void OnSceneEnterRunSix(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.UnequipFirstThenRefreshSecond));
			}
		}

		private void UnequipFirstThenUpgradeSecond()
		{
			// Its follow-up uses the longer 1790 delay rather than the 1463 of DelayUpgradeSecond.
			GuiMessenger.Unequip(this.Asset.contents[0], new Action(this.DelayUpgradeSecondAlt));
		}

		protected virtual void OnSceneEnterQueueEight(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvoke(new Action(this.EquipFirstThenUpgradeSecond));
			}
		}

		protected virtual void OnSceneEnterQueueNine(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvoke(new Action(this.EquipFirstTwice));
			}
		}

		protected virtual void OnSceneEnterQueueTen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.UnequipSecondThenSellFirst));
			}
		}

		private void SellFirstAndFinishAlt()
		{
			GuiMessenger.Sell(this.Asset.contents[0], null);
			this.DisposeMacro();
		}

		protected virtual void OnSceneEnterQueueEleven(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.UnequipFirstThenSellFirst));
			}
		}

		private void UnequipSecondAndFinishAlt()
		{
			// Identical to UnequipSecondAndFinish; reached only through DelayUnequipSecond.
			GuiMessenger.Unequip(this.Asset.contents[1], null);
			this.DisposeMacro();
		}

		private void RefreshFirstThenSellFirst()
		{
			GuiMessenger.Refresh(this.Asset.contents[0], new Action(this.QueueSellFirst));
		}

		private void RefreshSecondThenEquipSecondAlt()
		{
			// Same body as RefreshSecondThenEquipSecond; QueueThirteen and QueueFourteen each pick
			// one of the two.
			GuiMessenger.Refresh(this.Asset.contents[1], new Action(this.DelayEquipSecond));
		}

		protected virtual void OnSceneEnterQueueTwelve(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.RefreshSecondThenSellFirst));
			}
		}

		private void UnequipSecondAndFinish()
		{
			GuiMessenger.Unequip(this.Asset.contents[1], null);
			this.DisposeMacro();
		}

		private void DelaySellFirst()
		{
			// A 655 wait through plain DelayedInvoke; three chains end here: upgrade-second,
			// unequip-second and unequip-first.
			this.DelayedInvoke(655f, new Action(this.SellFirstAndFinish));
		}

		private void QueueEquipFirstAlt()
		{
			this.DelayedInvokeQueued(1594f, new Action(this.EquipFirstAndFinishAlt));
		}

		protected virtual void OnSceneEnterRunSeven(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.UpgradeSecondThenEquipFirst));
			}
		}

		protected virtual void OnSceneEnterRunEight(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.RefreshFirstThenRefreshSecond));
			}
		}

		protected virtual void OnSceneEnterRunFifteen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.UnequipSecondThenEquip));
			}
		}

		private void SellFirstAndFinish()
		{
			GuiMessenger.Sell(this.Asset.contents[0], null);
			// DisposeMacro is always the last statement of a terminal step, so no step in this
			// class runs after it.
			this.DisposeMacro();
		}

		private void SellBoth()
		{
			// Sells entry 0, then in its callback schedules the second sale with a delay of 0
			// instead of calling it inline, so it still goes through the scheduler. Entry 1 is
			// sold and the macro disposed only there.
			GuiMessenger.Sell(this.Asset.contents[0], delegate
			{
				this.DelayedInvoke(0f, delegate
				{
					GuiMessenger.Sell(this.Asset.contents[1], null);
					this.DisposeMacro();
				});
			});
		}

		private void EquipSecondAndFinishAlt()
		{
			GuiMessenger.Equip(this.Asset.contents[1], null);
			this.DisposeMacro();
		}

		protected virtual void OnSceneEnterQueueThirteen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvoke(new Action(this.RefreshSecondThenEquipSecond));
			}
		}

		/// <summary>
		/// Reacts when the main-menu scene is left rather than entered, running the same
		/// unequip-then-re-equip chain on entry 1 as RunOne, QueueSeven and RunFifteen.
		/// </summary>
		protected override void OnSceneExited(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.UnequipSecondThenEquip));
			}
		}

		private void UnequipSecondThenEquip()
		{
			// Unequips entry 1, then QueueEquipSecond waits 1711 and equips the same entry again
			// before disposing.
			GuiMessenger.Unequip(this.Asset.contents[1], new Action(this.QueueEquipSecond));
		}

		private void RefreshSecondAndFinish()
		{
			GuiMessenger.Refresh(this.Asset.contents[1], null);
			this.DisposeMacro();
		}

		protected virtual void OnSceneEnterRunTen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.SellBoth));
			}
		}

		private void UnequipSecondThenSellFirst()
		{
			// Unlike UnequipFirstThenSellFirst, the entry unequipped here (1) is not the one sold
			// (0).
			GuiMessenger.Unequip(this.Asset.contents[1], new Action(this.DelaySellFirst));
		}

		protected virtual void OnSceneEnterQueueFourteen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvoke(new Action(this.RefreshSecondThenEquipSecondAlt));
			}
		}

		private void DelayUpgradeSecondAlt()
		{
			this.DelayedInvoke(1790f, new Action(this.UpgradeSecondAndFinish));
		}

		protected virtual void OnSceneEnterQueueFifteen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.UnequipFirstThenUpgradeSecond));
			}
		}

		protected virtual void OnSceneEnterQueueSixteen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvoke(new Action(this.EquipFirstTwice));
			}
		}

		protected virtual void OnSceneEnterQueueSeventeen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.EquipSecondThenEquipFirst));
			}
		}

		private void RefreshSecondThenEquipSecond()
		{
			GuiMessenger.Refresh(this.Asset.contents[1], new Action(this.DelayEquipSecond));
		}

		protected virtual void OnSceneEnterRunEleven(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.SellBoth));
			}
		}

		private void EquipFirstThenUpgradeSecond()
		{
			GuiMessenger.Equip(this.Asset.contents[0], new Action(this.DelayUpgradeSecond));
		}

		private void DelayUnequipSecond()
		{
			// The only step scheduled through DelayedInvokeFourth; the 1708 wait ends in
			// UnequipSecondAndFinishAlt.
			this.DelayedInvokeFourth(1708f, new Action(this.UnequipSecondAndFinishAlt));
		}

		private void UpgradeSecondThenEquipFirst()
		{
			// Shares its follow-up QueueEquipFirstAlt with EquipSecondThenEquipFirst, so both end
			// by equipping entry 0 after 1594.
			GuiMessenger.Upgrade(this.Asset.contents[1], new Action(this.QueueEquipFirstAlt));
		}

		private void UpgradeSecondAndFinish()
		{
			GuiMessenger.Upgrade(this.Asset.contents[1], null);
			this.DisposeMacro();
		}

		protected virtual void OnSceneEnterQueueEighteen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvoke(new Action(this.EquipFirstThenUpgradeSecond));
			}
		}

		private void RefreshFirstThenRefreshSecond()
		{
			// Trace: refresh entry 0, then QueueRefreshSecond waits 735 and refreshes entry 1,
			// then the macro is disposed.
			GuiMessenger.Refresh(this.Asset.contents[0], new Action(this.QueueRefreshSecond));
		}

		protected virtual void OnSceneEnterRunTwelve(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.UnequipSecondThenSellFirst));
			}
		}

		private void UnequipFirstThenSellFirst()
		{
			// Unequips and then sells the same entry 0, with the 655 wait of DelaySellFirst
			// between them.
			GuiMessenger.Unequip(this.Asset.contents[0], new Action(this.DelaySellFirst));
		}

		protected virtual void OnSceneEnterRunThirteen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.NextFrameInvokeAlt(new Action(this.EquipFirstThenUpgradeSecond));
			}
		}

		protected virtual void OnSceneEnterQueueNineteen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.EquipSecondThenEquipFirst));
			}
		}

		protected virtual void OnSceneEnterQueueTwenty(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.RefreshFirstThenSellFirst));
			}
		}

		protected virtual void OnSceneEnterQueueTwentyOne(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				this.DeferInvokeAlt(new Action(this.SellFirstThenUpgradeSecond));
			}
		}

		protected virtual void OnSceneEnterRunFourteen(Scene scene)
		{
			if (scene.name == GameConfig.MainMenuSceneName)
			{
				// Starts the refresh-then-unequip chain whose final wait goes through
				// DelayedInvokeFourth rather than the other delay helpers.
				this.NextFrameInvokeAlt(new Action(this.RefreshFirstThenUnequipSecond));
			}
		}
	}
}
