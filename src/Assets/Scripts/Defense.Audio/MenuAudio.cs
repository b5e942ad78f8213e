/*
 * Keeps one menu music source alive across scene loads: it stops on the level scene, plays on the
 * others and follows the background mute setting.
 */
namespace Defense.Audio
{
	using UnityEngine;
	using Telravo;
	using UnityEngine.SceneManagement;

	public class MenuAudio : MonoBehaviour
    {
		private AudioSource audioSource;

		private void Awake()
		{
			Object.DontDestroyOnLoad(gameObject);
			audioSource = GetComponent<AudioSource>();
			SceneManager.activeSceneChanged += OnActiveSceneChanged;
			MuteSettings.BackgroundMuteChanged.AddListener(OnBackgroundMuteChanged);
			// The listener only reacts to later changes, so the current mute state is applied
			// here.
			audioSource.mute = MuteSettings.BackgroundMuted;
		}

		private void OnActiveSceneChanged(Scene previousScene, Scene nextScene)
		{
			if (nextScene.name == GameConfig.LevelSceneName)
			{
				audioSource.Stop();
			}
			else if (!audioSource.isPlaying)
			{
				audioSource.Play();
			}
		}

		private void OnDestroy()
		{
			SceneManager.activeSceneChanged -= OnActiveSceneChanged;
			MuteSettings.BackgroundMuteChanged.RemoveListener(OnBackgroundMuteChanged);
		}

		private void OnBackgroundMuteChanged()
		{
			audioSource.mute = MuteSettings.BackgroundMuted;
		}
	}
}
