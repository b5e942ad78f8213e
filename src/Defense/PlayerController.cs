/*
 * Owns one persistent sound source and the game's scene jumps. Awake adds an AudioSource to an
 * object that survives scene loads. PlaySound then either restarts that source with a new clip or
 * layers a one-shot over what is playing. The many methods with the same signature forward to
 * PlaySound or ReloadLevelScene, whatever their names say. The scene methods go through
 * Loader.LoadSceneNotAsync, and both tutorial-end methods fire the level-0 trigger.
 */
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense
{
    public class PlayerController : Singleton<PlayerController>
    {
        /// <summary>
        /// PlaySound uses this source on every call, so it needs Awake to have run first.
        /// </summary>
        private AudioSource soundSource;

        private void Awake()
        {
            // The source and this singleton outlive the scene loads that the methods below start.
            DontDestroyOnLoad(gameObject);
            soundSource = gameObject.AddComponent<AudioSource>();
        }

        public void PlaySound(AudioAsset sound, bool interrupt)
        {
            // Nothing plays for a missing asset or clip, or while the game is muted. Mute is
            // checked per call, so muting later does not stop a clip that is already playing.
            if (sound == null || sound.clip == null || MuteSettings.GameMuted)
                return;
            // Interrupt, or an idle source, replaces the source's clip and volume and restarts it.
            // Otherwise the new clip is layered on top. Example: a click with interrupt false
            // while a sound plays is heard over it; with true it cuts that sound off.
            if (interrupt || !soundSource.isPlaying)
            {
                soundSource.clip = sound.clip;
                soundSource.volume = sound.volume;
                soundSource.Play();
            }
            else
            {
                // PlayOneShot leaves the source's clip and volume as they were, so the next
                // isPlaying check still refers to the first clip.
                soundSource.PlayOneShot(sound.clip, sound.volume);
            }
        }

        public void PlayAudioAsset(AudioAsset sound, bool interrupt)
        {
            PlaySound(sound, interrupt);
        }

        public void PlaySoundEffect(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void PlayGuiSound(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void PlayMusic(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void PlayClip(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void PlayAudio(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void PlayAudioCross(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void ResetAudioCross(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void ChangeAudio(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void PlayEffect(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void StopEffect(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void PlayOnAmbientSource(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void PlaySoundAlt(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void PlaySoundSecondary(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void playSFX(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void SetSoundEffect(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        // a window or panel opens or closes: its sound plays
        public void OpenWindowSetting(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void OpenPanel(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void SetWindowsOpen(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void SetWindowsOpenAlt(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void SetWindowsOpenSecondary(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void SetPlayerPanelActive(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void SetActiveGameObjects(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void SetGameObjectsVisible(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        public void SetStateMainHero(AudioAsset sound, bool interrupt) { PlaySound(sound, interrupt); }
        /// <summary>
        /// The click comes from the games asset's clickButton and never interrupts; PlayUpSound and
        /// PlayClickSound play the same sound.
        /// </summary>
        public void PlayDownSound() { PlaySound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().clickButton, false); }
        public void PlayUpSound() { PlayDownSound(); }
        public void PlayClickSound() { PlayDownSound(); }

        // start the level again (replay, restart): the Level scene loads anew
        public void ReloadLevelScene(bool showLoading)
        {
            // Every reload alias below ends here, so the level scene is loaded again from scratch
            // whatever the caller's name suggests.
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.LevelSceneName, showLoading);
        }

        public void RestartLevel(bool showLoading) { ReloadLevelScene(showLoading); }
        /// <summary>
        /// Only true reloads, and always with the loading screen; false does nothing.
        /// </summary>
        public void SetPlayerActive(bool active) { if (active) ReloadLevelScene(true); }
        public void BAIMFDEPMFF(bool showLoading) { ReloadLevelScene(showLoading); }
        public void ReplayLevel(bool showLoading) { ReloadLevelScene(showLoading); }
        // the weapon tree changed (tutorial macros): the level loads anew with it
        public void ReloadWeapons(bool showLoading) { ReloadLevelScene(showLoading); }
        public void ResetWeapons(bool showLoading) { ReloadLevelScene(showLoading); }
        public void RebuildWeapons(bool showLoading) { ReloadLevelScene(showLoading); }
        // a main-menu tutorial hint is done, or the hero window's Play: the level starts
        public void SetMovementEnabled(bool showLoading) { ReloadLevelScene(showLoading); }
        public void SetControlsEnabled(bool showLoading) { ReloadLevelScene(showLoading); }
        public void LockCameraInput(bool showLoading) { ReloadLevelScene(showLoading); }

        // the tutorial level is over: on to the world map
        public void ResolveTutorial()
        {
            // The trigger is fired before the menu scene starts loading.
            PlayerStateChecks.FireTrigger(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger());
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
        }

        public void GoToMenu() { ResolveTutorial(); }

        // the saved game changed (cloud save or load, merged into the live progress): the storage writes its values out,
        // and the screen opens again over them
        public void LoadGame()
        {
            // The flush comes before the reload, so the storage's pending values are written out
            // before the current scene is loaded again with the loading screen.
            Singleton<Defense.LevelUp.LevelUpManager>.Instance2.StorageManager.FlushDirtyValues();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(Singleton<Loader>.Instance2.CurrentScene, true);
        }

        // the first (tutorial) level ended: its one-time trigger is fired, the next start goes to the map
        public void SendPlayerWinLevelInArenaEvent()
        {
            // Unlike ResolveTutorial this loads no scene: it fires the same trigger and sends the
            // analytics event. The two aliases below do the same.
            PlayerStateChecks.FireTrigger(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger());
            Singleton<AnaliticManager>.Instance2.SendEvent("tutorial level ended");
        }

        public void SendPlayerWinLevelInArenaEventX2Gold() { SendPlayerWinLevelInArenaEvent(); }
        public void ReportTutorialLevelEnded() { SendPlayerWinLevelInArenaEvent(); }
    }
}
