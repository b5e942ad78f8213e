/*
 * Shows a key asset's diamond count in a dialog. The dialog closes through the ad button, the
 * confirm button, or the end of a rewarded video, and only the rewarded-video path raises OnDone.
 * It plays the reward sound on Start and listens for rewarded-video closes from Start until
 * OnDestroy.
 */
using Defense._Appodeal;
using Defense.Core.Assets;
using Telravo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class KeyGUIController : DefenseDialogWindowsController
	{
		public Telravo.NoArgEvent OnDone = new Telravo.NoArgEvent();

		public AdsButton AdButton;

		public Button ConfirmButton;

		public Text DiamondCountText;

		public KeyGUIController()
		{
		}

		public override void Start()
		{
			base.Start();
			Singleton<PlayerController>.Instance2.PlaySound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, false);
			UnityEngine.Debug.Log("Add reward video listener");
			// This subscription to a shared event is removed in OnDestroy so that a destroyed
			// dialog is not called back.
			AppodealController.RewardVideoClosed.AddListener(OnRewardVideoClosed);
		}

		public override void OnDestroy()
		{
			AppodealController.RewardVideoClosed.RemoveListener(OnRewardVideoClosed);
			UnityEngine.Debug.Log("Remove reward video listener");
			base.OnDestroy();
		}

		public void SetAsset(KeyAsset FAJLMCBFANJ)
		{
			DiamondCountText.text = FAJLMCBFANJ.diamondCount.ToString();
		}

		private void OnAdButtonClose()
		{
			CloseButton();
		}

		private void OnConfirmClicked()
		{
			CloseButton();
		}

		private void OnRewardVideoClosed()
		{
			UnityEngine.Debug.Log("On reward video closed handler");
			OnDone?.Invoke();
			CloseButton();
		}

		private void Awake()
		{
			// Button wiring happens in Awake, which runs before Start.
			AdButton.SetAsset(OnAdButtonClose);
			ConfirmButton.onClick.AddListener(OnConfirmClicked);
		}
	}
}
