/*
 * A scripted macro on BaseMacros that reacts to EventNode.OnStateChanged by choosing a level,
 * making it the current level in AssetDataBaseManager, and then driving a timed run of GUI actions
 * on Asset.contents[0] and [1]. Each level loader looks up an id, resolves it through
 * LevelUpManager and casts the result to LevelAsset before the first action is scheduled. Every
 * action receives the next step as its completion callback, so control moves along a chain and
 * ends in DisposeMacro. OnStarted wires the default entry, and the virtual Subscribe hooks add
 * other entry handlers.
 */
using UnityEngine;
using UnityEngine.Events;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.LevelUp;

namespace Defense.Macros
{
	public class RadeMacros : BaseMacros
	{
		/// <summary>
		/// Schedules RunSellSequence one frame later instead of running it inside the event
		/// dispatch.
		/// </summary>
		protected override void OnStarted()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(RunSellSequenceNextFrame));
		}

		/// <summary>
		/// Nothing in the Subscribe hooks checks for an earlier registration, so calling one twice
		/// registers its handler twice and one state change starts two chains.
		/// </summary>
		protected virtual void SubscribeIntroAgain()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(LoadStartLevelNextFrame));
		}

		protected virtual void SubscribeTutorialEnd()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(DeferStartLevelOnTutorialEnd));
		}

		protected virtual void SubscribeDismissEvent()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(DeferSellSequenceAgain));
		}

		protected virtual void SubscribeLevelUpEvent()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(DeferSellSequence));
		}

		protected virtual void SubscribeEndEvent()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(DeferLoadEndLevel));
		}

		protected virtual void SubscribeFinishEvent()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(DeferLoadFinishLevel));
		}

		protected virtual void SubscribeSelectEvent()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(DeferLoadSelectLevel));
		}

		protected virtual void SubscribeStartEvent()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(DeferStartLevelOnStart));
		}

		protected virtual void SubscribeRunLevelUp()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(DeferSellSequence));
		}

		protected virtual void SubscribeIntroEvent()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(LoadStartLevelNextFrame));
		}

		protected virtual void SubscribeUnlockEvent()
		{
			EventNode.OnStateChanged.AddListener(new UnityAction(DeferLoadEndLevel));
		}

		/// <summary>
		/// UnityEvent matches listeners by target and method, so this new delegate detaches the one
		/// that OnStarted added.
		/// </summary>
		public void OnDestroy()
		{
			EventNode.OnStateChanged.RemoveListener(new UnityAction(RunSellSequenceNextFrame));
		}

		public void UnsubscribeIntroEvent()
		{
			EventNode.OnStateChanged.RemoveListener(new UnityAction(LoadStartLevelNextFrame));
		}

		/// <summary>
		/// DeferSellSequence is registered by both SubscribeLevelUpEvent and SubscribeRunLevelUp,
		/// so this removes a listener added by either.
		/// </summary>
		public void UnsubscribeLevelUpEvent()
		{
			EventNode.OnStateChanged.RemoveListener(new UnityAction(DeferSellSequence));
		}

		public void UnsubscribeUnlockEvent()
		{
			// DeferLoadEndLevel is registered by both SubscribeEndEvent and SubscribeUnlockEvent.
			EventNode.OnStateChanged.RemoveListener(new UnityAction(DeferLoadEndLevel));
		}

		public void UnsubscribeIntroAgain()
		{
			EventNode.OnStateChanged.RemoveListener(new UnityAction(LoadStartLevelNextFrame));
		}

		/// <summary>
		/// Upgrades contents[1], waits 1922, equips contents[1], then disposes.
		/// </summary>
		private void LoadFinishLevel()
		{
			string a = Telravo.Singleton<LevelUpManager>.Instance2.GetCurrentWorld().GetFinishLevelId();
			StarLevelUp b = Telravo.Singleton<LevelUpManager>.Instance2.GetLevelByAssetId(a);
			// The as cast yields null when the stored object is not a LevelAsset, and that null is
			// passed on without a check.
			Telravo.Singleton<AssetDataBaseManager>.Instance2.SetCurrentLevel(b.GetStoredText() as LevelAsset);
			DelayedInvoke(359f, new System.Action(UpgradeSecondContent));
		}

		private void FinishAfterEquip()
		{
			DisposeMacro();
		}

		/// <summary>
		/// Last action of the equip path; Finish ends the macro once the sale completes.
		/// </summary>
		private void SellFirstContent()
		{
			GuiMessenger.Sell(Asset.contents[0], new System.Action(Finish));
		}

		private void RunSellSequenceNextFrame()
		{
			NextFrameInvokeAlt(new System.Action(RunSellSequence));
		}

		private void DeferLoadSelectLevel()
		{
			DeferInvoke(new System.Action(LoadSelectLevel));
		}

		private void Finish()
		{
			DisposeMacro();
		}

		/// <summary>
		/// Continues the unequip path begun by LoadIntroLevel or LoadSelectLevel: waits 968, sells
		/// contents[0], then disposes.
		/// </summary>
		private void WaitBeforeSellAfterUnequip()
		{
			DelayedInvoke(968f, new System.Action(SellFirstContentAndFinish));
		}

		private void DeferSellSequence()
		{
			DeferInvoke(new System.Action(RunSellSequence));
		}

		private void SellFirstContentAndFinish()
		{
			GuiMessenger.Sell(Asset.contents[0], new System.Action(FinishAfterSell));
		}

		private void DeferSellSequenceAgain()
		{
			DeferInvoke(new System.Action(RunSellSequence));
		}

		private void LoadStartLevelNextFrame()
		{
			NextFrameInvokeAlt(new System.Action(LoadStartLevel));
		}

		/// <summary>
		/// Entry step for LoadEndLevel and LoadUnlockLevel: equips contents[0], waits 1446 in
		/// WaitBeforeSellFirst, sells contents[0], then disposes.
		/// </summary>
		private void EquipFirstContent()
		{
			GuiMessenger.Equip(Asset.contents[0], new System.Action(WaitBeforeSellFirst));
		}

		/// <summary>
		/// Unlike LoadFinishLevel, this loader reads the asset through GetValueText and sets it
		/// with SetCurrentLevel2.
		/// </summary>
		private void LoadIntroLevel()
		{
			string a = Telravo.Singleton<LevelUpManager>.Instance2.GetCurrentWorld().GetIntroLevelId();
			StarLevelUp b = Telravo.Singleton<LevelUpManager>.Instance2.GetLevelByAssetId(a);
			Telravo.Singleton<AssetDataBaseManager>.Instance2.SetCurrentLevel2(b.GetValueText() as LevelAsset);
			DelayedInvokeFourth(401f, new System.Action(UnequipFirstContent));
		}

		private void DeferStartLevelOnStart()
		{
			DeferInvoke(new System.Action(LoadStartLevel));
		}

		private void WaitBeforeEquipSecond()
		{
			DelayedInvoke(1922f, new System.Action(EquipSecondContentAndFinish));
		}

		/// <summary>
		/// Takes the id from the profile's CurrentLevelId, not from the current world.
		/// </summary>
		private void RunSellSequence()
		{
			string a = Telravo.Singleton<LevelUpManager>.Instance2.Profile.CurrentLevelId;
			StarLevelUp b = Telravo.Singleton<LevelUpManager>.Instance2.GetLevelByAssetId(a);
			Telravo.Singleton<AssetDataBaseManager>.Instance2.SetCurrentLevel2(b.GetLinkedAsset() as LevelAsset);
			// Nested callbacks make each wait start only after the previous sale reports
			// completion: 1.7 then sell contents[0], 1 then sell contents[1], then dispose, so
			// contents needs at least two entries.
			DelayedInvoke(1.7f, new System.Action(() =>
				GuiMessenger.Sell(Asset.contents[0], new System.Action(() =>
					DelayedInvoke(1f, new System.Action(() =>
						GuiMessenger.Sell(Asset.contents[1], new System.Action(() =>
							DisposeMacro()))))))));
		}

		private void DeferStartLevelOnTutorialEnd()
		{
			DeferInvoke(new System.Action(LoadStartLevel));
		}

		private void DeferLoadUnlockLevel()
		{
			DeferInvokeAlt(new System.Action(LoadUnlockLevel));
		}

		/// <summary>
		/// Uses the same unequip-then-sell path as LoadIntroLevel, with the world's select id and a
		/// delay of 1241.
		/// </summary>
		private void LoadSelectLevel()
		{
			string a = Telravo.Singleton<LevelUpManager>.Instance2.GetCurrentWorld().GetSelectLevelId();
			StarLevelUp b = Telravo.Singleton<LevelUpManager>.Instance2.GetLevelByAssetId(a);
			Telravo.Singleton<AssetDataBaseManager>.Instance2.SetCurrentLevel(b.GetStoredText() as LevelAsset);
			DelayedInvokeFourth(1241f, new System.Action(UnequipFirstContent));
		}

		private void WaitBeforeSellFirst()
		{
			DelayedInvoke(1446f, new System.Action(SellFirstContent));
		}

		private void FinishAfterSell()
		{
			DisposeMacro();
		}

		/// <summary>
		/// Upgrades contents[1], then hands control to WaitBeforeEquipSecond.
		/// </summary>
		private void UpgradeSecondContent()
		{
			GuiMessenger.Upgrade(Asset.contents[1], new System.Action(WaitBeforeEquipSecond));
		}

		private void EquipSecondContentAndFinish()
		{
			GuiMessenger.Equip(Asset.contents[1], new System.Action(FinishAfterEquip));
		}

		public RadeMacros()
		{
		}

		private void DeferLoadIntroLevel()
		{
			DeferInvoke(new System.Action(LoadIntroLevel));
		}

		private void DeferLoadEndLevel()
		{
			DeferInvoke(new System.Action(LoadEndLevel));
		}

		/// <summary>
		/// Reached from LoadStartLevel; after equipping contents[1] it continues through
		/// WaitBeforeSellFirst, which sells contents[0], not contents[1].
		/// </summary>
		private void EquipSecondContent()
		{
			GuiMessenger.Equip(Asset.contents[1], new System.Action(WaitBeforeSellFirst));
		}

		/// <summary>
		/// Resolves the world's end-level id, then starts the equip-first path after a delay of
		/// 1514.
		/// </summary>
		private void LoadEndLevel()
		{
			string a = Telravo.Singleton<LevelUpManager>.Instance2.GetCurrentWorld().GetEndLevelId();
			StarLevelUp b = Telravo.Singleton<LevelUpManager>.Instance2.GetLevelByAssetId(a);
			Telravo.Singleton<AssetDataBaseManager>.Instance2.SetCurrentLevel2(b.GetLinkedAsset() as LevelAsset);
			DelayedInvoke(1514f, new System.Action(EquipFirstContent));
		}

		private void DeferLoadFinishLevel()
		{
			DeferInvoke(new System.Action(LoadFinishLevel));
		}

		/// <summary>
		/// Same path as LoadEndLevel, but the id comes from the profile and the delay is scheduled
		/// through DelayedInvokeQueued.
		/// </summary>
		private void LoadUnlockLevel()
		{
			string a = Telravo.Singleton<LevelUpManager>.Instance2.Profile.GetUnlockLevelId();
			StarLevelUp b = Telravo.Singleton<LevelUpManager>.Instance2.GetLevelByAssetId(a);
			Telravo.Singleton<AssetDataBaseManager>.Instance2.SetCurrentLevel2(b.GetLinkedAsset() as LevelAsset);
			DelayedInvokeQueued(1496f, new System.Action(EquipFirstContent));
		}

		/// <summary>
		/// The profile's start-level id feeds SetCurrentLevel; 342 later the EquipSecondContent
		/// path begins.
		/// </summary>
		private void LoadStartLevel()
		{
			string a = Telravo.Singleton<LevelUpManager>.Instance2.Profile.GetStartLevelId();
			StarLevelUp b = Telravo.Singleton<LevelUpManager>.Instance2.GetLevelByAssetId(a);
			Telravo.Singleton<AssetDataBaseManager>.Instance2.SetCurrentLevel(b.GetLinkedAsset() as LevelAsset);
			DelayedInvokeQueued(342f, new System.Action(EquipSecondContent));
		}

		/// <summary>
		/// Unequips contents[0], then hands control to WaitBeforeSellAfterUnequip.
		/// </summary>
		private void UnequipFirstContent()
		{
			GuiMessenger.Unequip(Asset.contents[0], new System.Action(WaitBeforeSellAfterUnequip));
		}
	}
}
