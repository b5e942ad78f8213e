/*
 * Shows a mission's completion reward as a dialog, built from the mission's first reward entry.
 * SetAsset fills the icons and texts, places an avatar prefab chosen by the mission's avatar type
 * under ContentParent, then raises the static RewardViewSignal. Start plays the reward sound and
 * makes the confirm button close the dialog.
 */
using Defense.Core.Assets;
using UnityEngine;
using UnityEngine.UI;
using Telravo;

namespace Defense.GUI
{
	public class MissionRewardGUIController : DefenseDialogWindowsController
	{
		public Image MissionIcon;
		public Image RewardIcon;
		public Text TitleText;
		public Text RewardNameText;
		public Text CountText;
		public Button ConfirmButton;
		public Transform ContentParent;
		public GameObject AlternateAvatarPrefab;
		public GameObject DefaultAvatarPrefab;
		public GameObject SpecialAvatarPrefab;

		public static OneArgEvent<MissionRewardGUIController> RewardViewSignal = new OneArgEvent<MissionRewardGUIController>();

		public override void Start()
		{
			base.Start();
			ConfirmButton.onClick.AddListener(new UnityEngine.Events.UnityAction(TakeButtonHandler));

			Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, false);
		}

		public void TakeButtonHandler()
		{
			CloseButton();
		}

		#region 화면 교체
		public void SetAsset(MissionAsset asset)
		{
			MissionIcon.sprite = asset.icon205.Value;
			TitleText.text = LocalizationManager.GetTextByTag(asset.name_tag, false);
			RewardIcon.sprite = RewardAsset.GetAltIconNine(asset.rewards[0]);
			RewardNameText.text = RewardAsset.GetNewRewardAlertText(asset.rewards[0]);
			// A count of 0 or 1 leaves the label blank, so only larger amounts are shown: a count
			// of 3 displays "3".
			CountText.text = 
				(asset.rewards[0].count == 0 ||
					asset.rewards[0].count == 1)
					? string.Empty : 
					$"{asset.rewards[0].count}";
			// Runs after the sprite is assigned, so the image is resized to that sprite's own
			// pixel size.
			if (asset.rewards[0].nativeSizeIcon)
			{
				RewardIcon.SetNativeSize();    
			}

			GameObject o = null;

			// None uses DefaultAvatarPrefab, Man uses AlternateAvatarPrefab and Woman uses
			// SpecialAvatarPrefab.
			switch (asset.avatar)
			{
				case AvatarType.None:
					o = DefaultAvatarPrefab;
					break;
				case AvatarType.Man:
					o = AlternateAvatarPrefab;
					break;
				case AvatarType.Woman:
					o = SpecialAvatarPrefab;
					break;
			}
			var t = GameObject.Instantiate(o);
			// Passing false keeps the prefab's local layout values relative to ContentParent.
			t.transform.SetParent(ContentParent, false);

			// Listeners get this controller only after its content and avatar are in place.
			RewardViewSignal.Invoke(this);
		}
		#endregion
	}
}
