/*
 * Schedules single GUI item actions for the hero scene. Each scene handler checks the scene name
 * and, on a match, hands one delay and one action method to DelayedInvoke, DelayedInvokeQueued or
 * DelayedInvokeFourth from the base class. When an action runs, it sends one GuiMessenger command
 * (Sell, Equip, Unequip, Refresh or Upgrade) for entry 0 or 1 of Asset.contents, with null as the
 * second argument, and then calls DisposeMacro. The handlers keep no fields of their own and share
 * only Asset.contents and what the base class provides.
 */
namespace Defense.Macros
{
	/// <summary>
	/// Only OnActiveSceneChanged and OnSceneExited override base members. The HandleLevelStage
	/// methods are virtual, so a subclass can replace one stage's delay or action without touching
	/// the others.
	/// </summary>
	public class WizardMacros : BaseMacros
	{
		/// <summary>
		/// Every stage handler has this shape: a scene other than the hero scene is ignored, and a
		/// matching scene schedules exactly one action. Only the helper chosen and the delay differ
		/// from stage to stage.
		/// </summary>
		protected virtual void HandleLevelStage01(UnityEngine.SceneManagement.Scene scene)
		{
			// This is an exact, case-sensitive string comparison on scene.name, so any mismatch
			// with GameConfig.HeroSceneName makes the handler do nothing.
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeFourth(8f, EquipSecondItem1);
			}
		}
		protected virtual void HandleLevelStage02(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(1495f, SellFirstItem2);
			}
		}
		protected virtual void HandleLevelStage03(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeFourth(863f, EquipSecondItem2);
			}
		}
		protected virtual void HandleLevelStage04(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvoke(128f, UnequipFirstItem1);
			}
		}
		protected virtual void HandleLevelStage05(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(805f, UnequipSecondItem3);
			}
		}
		protected virtual void HandleLevelStage06(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(1096f, EquipFirstItem);
			}
		}
		/// <summary>
		/// This has the same body as RefreshSecondItem2 and RefreshSecondItem3, but each handler
		/// names one variant, so editing this one affects only stage 23, which schedules it.
		/// </summary>
		void RefreshSecondItem1()
		{
			Defense.GUI.GuiMessenger.Refresh(Asset.contents[1], null);
			// DisposeMacro runs only after the GUI call returns; if that call throws, it is
			// skipped.
			DisposeMacro();
		}
		protected virtual void HandleLevelStage07(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvoke(1828f, RefreshFirstItem1);
			}
		}
		protected virtual void HandleLevelStage08(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(593f, EquipSecondItem3);
			}
		}
		/// <summary>
		/// EquipSecondItem1 through 4 share this body. This variant is scheduled by stage 08
		/// through DelayedInvokeQueued and by stage 29 through DelayedInvokeFourth.
		/// </summary>
		void EquipSecondItem3()
		{
			Defense.GUI.GuiMessenger.Equip(Asset.contents[1], null);
			DisposeMacro();
		}
		protected virtual void HandleLevelStage09(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(1853f, RefreshSecondItem2);
			}
		}
		void SellFirstItem1()
		{
			// The First actions use index 0 and the Second actions use index 1, so Asset.contents
			// must hold at least two entries before any Second action runs.
			Defense.GUI.GuiMessenger.Sell(Asset.contents[0], null);
			DisposeMacro();
		}
		void EquipSecondItem2()
		{
			Defense.GUI.GuiMessenger.Equip(Asset.contents[1], null);
			DisposeMacro();
		}
		void UnequipFirstItem1()
		{
			Defense.GUI.GuiMessenger.Unequip(Asset.contents[0], null);
			DisposeMacro();
		}
		void UnequipSecondItem1()
		{
			Defense.GUI.GuiMessenger.Unequip(Asset.contents[1], null);
			DisposeMacro();
		}
		protected virtual void HandleLevelStage10(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvoke(493f, SellFirstItem1);
			}
		}
		void RefreshFirstItem2()
		{
			Defense.GUI.GuiMessenger.Refresh(Asset.contents[0], null);
			DisposeMacro();
		}
		protected virtual void HandleLevelStage11(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvoke(542f, UnequipSecondItem3);
			}
		}
		void RefreshFirstItem1()
		{
			Defense.GUI.GuiMessenger.Refresh(Asset.contents[0], null);
			DisposeMacro();
		}
		protected virtual void HandleLevelStage12(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeFourth(1927f, UnequipSecondItem2);
			}
		}
		protected virtual void HandleLevelStage13(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(1327f, EquipSecondItem4);
			}
		}
		void UnequipSecondItem2()
		{
			Defense.GUI.GuiMessenger.Unequip(Asset.contents[1], null);
			DisposeMacro();
		}
		protected virtual void HandleLevelStage14(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(1485f, EquipSecondItem2);
			}
		}
		protected virtual void HandleLevelStage15(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvoke(1264f, UnequipSecondItem1);
			}
		}
		/// <summary>
		/// This is the only Upgrade action. Stages 18, 28 and 30 all schedule it, each with a
		/// different delay.
		/// </summary>
		void UpgradeSecondItem()
		{
			Defense.GUI.GuiMessenger.Upgrade(Asset.contents[1], null);
			DisposeMacro();
		}
		/// <summary>
		/// Overrides the base hook for an active scene change. On the hero scene it schedules
		/// SellFirstItem1, the same action stages 10 and 25 use, but with a delay of 0.
		/// </summary>
		protected override void OnActiveSceneChanged(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvoke(0f, SellFirstItem1);
			}
		}
		void EquipFirstItem()
		{
			Defense.GUI.GuiMessenger.Equip(Asset.contents[0], null);
			DisposeMacro();
		}
		/// <summary>
		/// Repeats UnequipFirstItem1. Stage 17 uses this variant, while stages 04 and 24 use
		/// UnequipFirstItem1.
		/// </summary>
		void UnequipFirstItem2()
		{
			Defense.GUI.GuiMessenger.Unequip(Asset.contents[0], null);
			DisposeMacro();
		}
		protected virtual void HandleLevelStage17(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeFourth(246f, UnequipFirstItem2);
			}
		}
		protected virtual void HandleLevelStage18(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(281f, UpgradeSecondItem);
			}
		}
		void EquipSecondItem1()
		{
			Defense.GUI.GuiMessenger.Equip(Asset.contents[1], null);
			DisposeMacro();
		}
		protected virtual void HandleLevelStage19(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvoke(139f, RefreshSecondItem3);
			}
		}
		protected virtual void HandleLevelStage20(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(686f, RefreshSecondItem3);
			}
		}
		protected virtual void HandleLevelStage21(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(1509f, EquipSecondItem4);
			}
		}
		/// <summary>
		/// Shared by stages 13 and 21, which both go through DelayedInvokeQueued with different
		/// delays.
		/// </summary>
		void EquipSecondItem4()
		{
			Defense.GUI.GuiMessenger.Equip(Asset.contents[1], null);
			DisposeMacro();
		}
		protected virtual void HandleLevelStage22(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvoke(443f, RefreshFirstItem3);
			}
		}
		protected virtual void HandleLevelStage23(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeFourth(675f, RefreshSecondItem1);
			}
		}
		void RefreshFirstItem3()
		{
			Defense.GUI.GuiMessenger.Refresh(Asset.contents[0], null);
			DisposeMacro();
		}
		void RefreshSecondItem2()
		{
			Defense.GUI.GuiMessenger.Refresh(Asset.contents[1], null);
			DisposeMacro();
		}
		void UnequipSecondItem3()
		{
			Defense.GUI.GuiMessenger.Unequip(Asset.contents[1], null);
			DisposeMacro();
		}
		protected virtual void HandleLevelStage24(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvoke(780f, UnequipFirstItem1);
			}
		}
		protected virtual void HandleLevelStage25(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(1186f, SellFirstItem1);
			}
		}
		/// <summary>
		/// When a scene whose name matches the hero scene is exited, this queues
		/// UnequipSecondItem3. Stage 05 queues the same action, and stage 11 schedules it through
		/// DelayedInvoke.
		/// </summary>
		protected override void OnSceneExited(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(138f, UnequipSecondItem3);
			}
		}
		protected virtual void HandleLevelStage27(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeQueued(1487f, UnequipSecondItem2);
			}
		}
		/// <summary>
		/// Same body as SellFirstItem1. Only stage 02 schedules this one; stage 10, stage 25 and
		/// OnActiveSceneChanged use SellFirstItem1.
		/// </summary>
		void SellFirstItem2()
		{
			Defense.GUI.GuiMessenger.Sell(Asset.contents[0], null);
			DisposeMacro();
		}
		protected virtual void HandleLevelStage28(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeFourth(761f, UpgradeSecondItem);
			}
		}
		/// <summary>
		/// Scheduled by stage 19 through DelayedInvoke with 139 and by stage 20 through
		/// DelayedInvokeQueued with 686, so changing it affects both.
		/// </summary>
		void RefreshSecondItem3()
		{
			Defense.GUI.GuiMessenger.Refresh(Asset.contents[1], null);
			DisposeMacro();
		}
		protected virtual void HandleLevelStage29(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeFourth(190f, EquipSecondItem3);
			}
		}
		protected virtual void HandleLevelStage30(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeFourth(529f, UpgradeSecondItem);
			}
		}
		/// <summary>
		/// RefreshFirstItem2 is scheduled only here; stages 07 and 22 use the other two
		/// RefreshFirstItem variants.
		/// </summary>
		protected virtual void HandleLevelStage31(UnityEngine.SceneManagement.Scene scene)
		{
			if (scene.name == GameConfig.HeroSceneName)
			{
				DelayedInvokeFourth(1646f, RefreshFirstItem2);
			}
		}
	}
}
