/*
 * Pause dialog that sets its toggles from the global mute flags and wires its buttons in Awake,
 * skipping optional buttons left unassigned. Its buttons close the dialog, save or load cloud data
 * and then reload the player's game, or restart the level by reloading its scene.
 */
using Telravo;
using UnityEngine;
using UnityEngine.UI;
using Defense._Social;
using Defense.LevelGame;

namespace Defense.GUI
{
	public class PauseGUIController : DefenseDialogWindowsController {

		public GameObject EffectPrefab;

		public Toggle SoundToggle;
		public Toggle MusicToggle;
		public Button RemovableButton;
		public Button PrimaryButton;
		public Button SecondaryButton;
		public Button TertiaryButton;
		public GameObject OverlayObject;

		private void Awake()
		{
			if (RemovableButton != null) {
				Destroy (RemovableButton.gameObject);
			}

			// Each toggle is set before its listener is added, so this first sync triggers no mute
			// call.
			SoundToggle.isOn = !MuteSettings.GameMuted;
			SoundToggle.onValueChanged.AddListener(SoundToggle_onValueChanged);
			MusicToggle.isOn = !MuteSettings.BackgroundMuted;
			MusicToggle.onValueChanged.AddListener(MusicToggle_onValueChanged);
			PrimaryButton.onClick.AddListener(PrimaryButton_OnClick);
			if (SecondaryButton != null) {
				SecondaryButton.onClick.AddListener (SecondaryButton_OnClick);
			}
			if (TertiaryButton != null) {
				TertiaryButton.onClick.AddListener (TertiaryButton_OnClick);
			}
		}

		/// <summary>
		/// The isOn value is ignored and the mute is simply toggled, so toggle and setting match
		/// only because Awake started them matched.
		/// </summary>
		private void MusicToggle_onValueChanged(bool isOn)
		{
			MuteSettings.ToggleBackgroundMute ();
		}

		private void SoundToggle_onValueChanged(bool isOn)
		{
			MuteSettings.ToggleGameMute ();
		}

		private void PrimaryButton_OnClick()
		{
			Instantiate(EffectPrefab);
			CloseButton ();
		}

		private void SecondaryButton_OnClick()
		{
			SocialManager socialManager = Singleton<SocialManager>.Instance2;
			// The callback reloads the game whatever value it is passed.
			socialManager.SaveCloudData(isLogedIn => Singleton<PlayerController>.Instance2.LoadGame());
		}

		private void TertiaryButton_OnClick()
		{
			SocialManager socialManager = Singleton<SocialManager>.Instance2;
			socialManager.LoadCloudData(isLogedIn => Singleton<PlayerController>.Instance2.LoadGame());
		}

		public void PlayButton()
		{
			CloseButton ();
		}

		public void FaleButton()
		{
			// ReloadLevel is passed as the callback, so the scene reload runs through StartLevel.
			Singleton<LevelController>.Instance2.StartLevel(ReloadLevel);
		}

		private void ReloadLevel()
		{
			GuiMessenger.Clear ();
			Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, true);
		}
	}
}
