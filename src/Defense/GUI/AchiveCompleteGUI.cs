/*
 * Fills a dialog with an achievement's localized title and description, its amount and reward, and
 * an icon chosen by type, then raises a static event carrying the dialog. Start wires the confirm
 * button to close the dialog and plays the reward sound.
 */
using Defense.Core.Assets;
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class AchiveCompleteGUI : DefenseDialogWindowsController
	{
		private void OnConfirmButtonClick()
		{
			this.CloseButton();
		}

		public void SetAsset(AchivAsset asset, int amount, int reward, int iconType)
		{
			this.TitleText.text = LocalizationManager.GetTextByTag(asset.name_tag, false);
			this.DescriptionText.text = LocalizationManager.GetTextByTag(asset.description_tag, false);
			this.AmountText.text = amount.ToString();
			this.RewardText.text = reward.ToString();
			// Only 1 and 2 are matched; any other iconType leaves the sprite unchanged.
			if (iconType == 1)
			{
				this.IconImage.sprite = this.DefaultSprite;
			}
			else if (iconType == 2)
			{
				this.IconImage.sprite = this.HighlightSprite;
			}
			// Raised after every field is set, so listeners see the filled dialog.
			AchiveCompleteGUI.ShownEvent.Invoke(this);
		}

		public override void Start()
		{
			base.Start();
			this.ConfirmButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnConfirmButtonClick));
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, false);
		}

		/// <summary>
		/// Static, so one event is shared by all instances of this dialog.
		/// </summary>
		public static OneArgEvent<AchiveCompleteGUI> ShownEvent = new OneArgEvent<AchiveCompleteGUI>();

		public Image IconImage;

		public Button ConfirmButton;

		public Text TitleText;

		public Text AmountText;

		public Text RewardText;

		public Text DescriptionText;

		public Sprite DefaultSprite;

		public Sprite HighlightSprite;
	}
}
