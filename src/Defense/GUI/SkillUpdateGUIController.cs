/*
 * Shows the pending level in a dialog, refreshes it on each kill-count change, plays shop music,
 * and closes the dialog when a battle starts.
 */
using UnityEngine.UI;

namespace Defense.GUI
{
	public class SkillUpdateGUIController : DefenseDialogWindowsController
	{
		public Text InfoText;

		public override void OnDestroy()
		{
			base.OnDestroy();
			// Unsubscribing keeps the static events from calling into this destroyed dialog.
			Defense.LevelGame.LevelController.KillCountChanged.RemoveListener(UpdateInfoText);
			Defense.LevelGame.LevelController.OnBattleStarted.RemoveListener(HandleBattleStarted);
		}

		public override void Start()
		{
			base.Start();
			Defense.LevelGame.LevelController.OnBattleStarted.AddListener(HandleBattleStarted);
			Defense.LevelGame.LevelController.KillCountChanged.AddListener(UpdateInfoText);
			// Fills the text once here, so it is set even before any kill-count change.
			UpdateInfoText();
			Telravo.Singleton<PlayerController>.Instance2.PlayMusic(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameShopAudio, false);
		}

		private void HandleBattleStarted()
		{
			CloseButton();
		}

		private void UpdateInfoText()
		{
			InfoText.text = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.PendingLevel.ToString();
		}
	}
}
