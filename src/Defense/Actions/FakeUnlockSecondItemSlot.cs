/*
 * Runs a scripted sequence: once begun, and only while level "level_01_04" is not completed or
 * snapshotted, it waits 5 seconds, fakes unlocking the GUI's second item slot, then waits 0.5
 * seconds and shows content panel 0.
 */
using Defense.GUI;
using Defense.LevelGame;
using Defense.LevelUp;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class FakeUnlockSecondItemSlot : Action, IScriptedAction
	{
		public void Begine(string argument)
		{
			StarLevelUp levelByAssetId = Singleton<LevelUpManager>.Instance2.GetLevelByAssetId("level_01_04");
			if (!levelByAssetId.IsCompletedOrSnapshot(false))
			{
				this.DelayedCallback(5f, new System.Action(this.UnlockSecondSlot));
			}
		}

		private void UnlockSecondSlot()
		{
			LevelGameGUIController levelGameGUIController = UnityEngine.Object.FindObjectOfType<LevelGameGUIController>();
			// The asset's actoinItems needs at least one entry, since only its first is passed.
			levelGameGUIController.SecondaryItemButton.FakeItem2SlotUnlock(this.Asset.actoinItems[0]);
			this.DelayedCallback(0.5f, new System.Action(this.ShowFirstContent));
		}

		private void ShowFirstContent()
		{
			this.ShowContentPanelAlt(0, null);
		}
	}
}
