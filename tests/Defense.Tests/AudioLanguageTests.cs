/*
 * Checks that the music mute and the chosen language survive a Restart over the same saved data,
 * and that the developer menu's snapshot button writes the progress it holds. Each test reads the
 * state, acts through a GUI controller or a static setter, then restarts and reads it again. The
 * helpers look objects up on every call, so after a restart they find the new scene's objects.
 */
using Defense.Audio;
using Defense.GUI;
using Defense.GUI.Developer;
using Telravo;
using UnityEngine;
using Xunit;

namespace Defense.Tests
{
    public class AudioLanguageTests : GameTest
    {
        /// <summary>Opens the pause window from the hub's menu button.</summary>
        private static PauseGUIController OpenPause()
        {
            Object.FindObjectOfType<MainMenuGUI>().MenuButton();
            // One frame lets the pause window appear before it is looked up.
            Frames(1);
            return Object.FindObjectOfType<PauseGUIController>();
        }

        /// <summary>
        /// Found by name on each read, so after a restart it reads the title in the new scene.
        /// </summary>
        private static string PauseTitle { get { return GameObject.Find("PauseTitle").GetComponent<UnityEngine.UI.Text>().text; } }

        private static AudioSource MenuMusic { get { return Object.FindObjectOfType<MenuAudio>().GetComponent<AudioSource>(); } }

        [Fact]
        public void MutingMusicSilencesTheMenuMusicAndStaysMutedAfterARestart()
        {
            Assert.True(MenuMusic.isPlaying);
            Assert.False(MenuMusic.mute);

            OpenPause().MusicToggle.OnPointerClick(null);

            Assert.True(MenuMusic.mute);
            Restart();
            Assert.True(MenuMusic.isPlaying);
            Assert.True(MenuMusic.mute);
            // The reopened toggle is built from the saved setting and shows off while the music is
            // muted.
            Assert.False(OpenPause().MusicToggle.isOn);
        }

        [Fact]
        public void TheLanguageSetChangesTheShownTextsAndIsKeptAfterARestart()
        {
            var logo = GameObject.Find("Logo").GetComponent<UnityEngine.UI.Image>();
            OpenPause();
            Assert.Equal("Pause", PauseTitle);
            Assert.Equal("English_logo", logo.sprite.name);

            // No frame runs here: setting the language alone updates the open title and the logo.
            LocalizationManager.CurrentLanguage = SystemLanguage.Russian;

            Assert.Equal("Пауза", PauseTitle);
            Assert.Equal("Russian_logo", logo.sprite.name);
            Restart();
            OpenPause();
            Assert.Equal("Пауза", PauseTitle);
            // The logo is found again, because the one read earlier belongs to the scene the
            // restart replaced.
            Assert.Equal("Russian_logo", GameObject.Find("Logo").GetComponent<UnityEngine.UI.Image>().sprite.name);
        }

        [Fact]
        public void ASnapshotAppliedFromTheDeveloperMenuSetsTheProgressItHolds()
        {
            var button = Object.FindObjectOfType<PathButton>();
            Assert.Equal("FirstWorldDone", button.Label.text);
            Assert.False(Progress.GetLevelByAssetId("level_01_04").IsCompleted(false));

            button.OnPointerClick(null);
            // Three frames let the snapshot's progress be applied before it is read.
            Frames(3);

            Assert.Equal(500, Progress.GetPointsAvailable());
            Assert.Equal(3, Progress.GetLevelByAssetId("level_01_04").GetStars(false));
            Assert.True(Progress.GetLevelByAssetId("level_world2_1").IsGateOpenDefault(false));
            Restart();
            Assert.Equal(500, Progress.GetPointsAvailable());
            Assert.Equal(3, Progress.GetLevelByAssetId("level_01_04").GetStars(false));
        }
    }
}
