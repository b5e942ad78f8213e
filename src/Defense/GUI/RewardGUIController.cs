/*
 * Shows one reward in a dialog and runs an optional caller callback when the reward is taken. Each
 * Show variant and SetAsset stores the callback, fills the icon, title and count from the
 * RewardAsset using its own icon and text getter, and then raises the static OnShown event. Start
 * and the other setup methods add TakeButtonHandler to TakeButton and play the reward audio; a
 * take runs the callback and then closes the dialog.
 */
using Defense.Core.Assets;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System;
using Telravo;

namespace Defense.GUI
{
	public class RewardGUIController : DefenseDialogWindowsController
	{
		public Image RewardIcon;
		public Button TakeButton;
		public Text CountText;
		public Text TitleText;
		/// <summary>
		/// Every Show call overwrites it, so only the latest callback runs on take; with null,
		/// taking just closes the dialog.
		/// </summary>
		private Action onTake;
		/// <summary>
		/// Static, so one event is shared by all instances; it is raised after the fields are
		/// filled, so subscribers see the new icon and texts.
		/// </summary>
		public static OneArgEvent<RewardGUIController> OnShown = new OneArgEvent<RewardGUIController>();
		public void ShowRewardPreview(RewardAsset reward, Action onTake = null)
		{
			this.onTake = onTake;
			this.RewardIcon.sprite = RewardAsset.GetAltIconSeven(reward);
			this.TitleText.text = RewardAsset.GetTypeTitle(reward);
			// Blank only for a count of 0; a count of 1 shows "1" here, while the other variants
			// also leave 1 blank.
			this.CountText.text = ((reward.count == 0 || reward.count == 0) ? string.Empty : reward.count.ToString());
			// Runs after the sprite is assigned, because SetNativeSize sizes the Image to the
			// current sprite.
			if (reward.nativeSizeIcon)
			{
				this.RewardIcon.SetNativeSize();
			}
			RewardGUIController.OnShown.Invoke(this);
		}
		public void ShowRewardBadge(RewardAsset reward, Action onTake = null)
		{
			this.onTake = onTake;
			this.RewardIcon.sprite = RewardAsset.GetSecondaryIcon(reward);
			this.TitleText.text = RewardAsset.GetRewardButtonText(reward);
			// For example, a count of 5 shows "5", and counts of 0 and 1 show nothing.
			this.CountText.text = ((reward.count == 0 || reward.count == 1) ? string.Empty : reward.count.ToString());
			if (reward.nativeSizeIcon)
			{
				this.RewardIcon.SetNativeSize();
			}
			RewardGUIController.OnShown.Invoke(this);
		}
		public void ShowRewardResult(RewardAsset reward, Action onTake = null)
		{
			this.onTake = onTake;
			this.RewardIcon.sprite = RewardAsset.GetAltIconEleven(reward);
			this.TitleText.text = RewardAsset.GetRewardHintText(reward);
			this.CountText.text = ((reward.count == 0 || reward.count == 1) ? string.Empty : reward.count.ToString());
			if (reward.nativeSizeIcon)
			{
				this.RewardIcon.SetNativeSize();
			}
			RewardGUIController.OnShown.Invoke(this);
		}
		public void ShowRewardBanner(RewardAsset reward, Action onTake = null)
		{
			this.onTake = onTake;
			this.RewardIcon.sprite = RewardAsset.GetAltIconEight(reward);
			this.TitleText.text = RewardAsset.GetRewardButtonText(reward);
			this.CountText.text = ((reward.count == 0 || reward.count == 1) ? string.Empty : reward.count.ToString());
			if (reward.nativeSizeIcon)
			{
				this.RewardIcon.SetNativeSize();
			}
			RewardGUIController.OnShown.Invoke(this);
		}
		public void SetAsset(RewardAsset reward, Action onTake = null)
		{
			this.onTake = onTake;
			this.RewardIcon.sprite = RewardAsset.GetAltIconNine(reward);
			this.TitleText.text = RewardAsset.GetNewRewardAlertText(reward);
			this.CountText.text = ((reward.count == 0 || reward.count == 1) ? string.Empty : reward.count.ToString());
			if (reward.nativeSizeIcon)
			{
				this.RewardIcon.SetNativeSize();
			}
			RewardGUIController.OnShown.Invoke(this);
		}
		/// <summary>
		/// The callback runs before CloseButton, so it runs while the dialog is still open.
		/// </summary>
		public void TakeButtonHandler()
		{
			if (this.onTake != null)
			{
				this.onTake();
			}
			this.CloseButton();
		}
		public override void HideBackButtonOnShow()
		{
			base.PauseOverrideOnOpen();
			// AddListener adds a handler on each call, so running two of these setup methods makes
			// one click call TakeButtonHandler, and so onTake, twice.
			this.TakeButton.onClick.AddListener(new UnityAction(this.TakeButtonHandler));
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, false);
		}
		public virtual void ClearOnDisableHook()
		{
			base.ForwardDismiss();
			this.TakeButton.onClick.AddListener(new UnityAction(this.TakeButtonHandler));
			Singleton<PlayerController>.Instance2.PlaySoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, true);
		}
		public virtual void OnRefreshReward()
		{
			base.InitializePanel();
			this.TakeButton.onClick.AddListener(new UnityAction(this.TakeButtonHandler));
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().rewardAudio, false);
		}
		public override void Start()
		{
			base.Start();
			this.TakeButton.onClick.AddListener(new UnityAction(this.TakeButtonHandler));
			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, false);
		}
	}
}
