/*
 * Dialog that shows a talent's localized name, short description and icon along with the level
 * after its current one. Opening it plays the reward sound, and the confirm button closes it.
 */
namespace Defense.GUI
{
	using Core.Assets;
	using LevelUp;
	using Telravo;
	using UnityEngine.UI;
	using UnityEngine;
	using UnityEngine.Events;

	public class TalenUpdateNotification : DefenseDialogWindowsController
	{
		public Text nameText;
		public Text descriptionText;
		public Text levelUpText;
		public Image iconImage;
		public Button confirmButton;

		public void SetAsset(TalentAsset asset)
		{
			this.nameText.text = LocalizationManager.GetTextByTag(asset.name_tag, false);
			this.descriptionText.text = LocalizationManager.GetTextByTag(asset.mini_description_tag, false);
			this.iconImage.sprite = asset.icone360.Value;
			TalentEntry talentEntry = Singleton<LevelUpManager>.Instance2.FindTalentEntry(asset);
			// With no level-up entry for this talent, the level text keeps whatever it held
			// before.
			if (talentEntry == null)
			{
				return;
			}
			// Shows the next level: a current level of 2 displays 3.
			this.levelUpText.text = (talentEntry.GetCurrentLevelTimer().Level + 1).ToString();
		}

		public override void Start()
		{
			base.Start();
			this.confirmButton.onClick.AddListener(new UnityAction(this.OnConfirmButtonClick));
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, false);
		}

		private void OnConfirmButtonClick()
		{
			base.CloseButton();
		}
	}
}
