using Defense.Audio;
using Defense.GUI;
using UnityEngine;
using Xunit;

namespace Defense.Tests
{
    public class AudioLanguageTests : GameTest
    {
        private static AudioSource MenuMusic { get { return Object.FindObjectOfType<MenuAudio>().GetComponent<AudioSource>(); } }

        [Fact]
        public void MutingMusicSilencesTheMenuMusicAndStaysMutedAfterARestart()
        {
            Assert.True(MenuMusic.isPlaying);
            Assert.False(MenuMusic.mute);

            Object.FindObjectOfType<MainMenuGUI>().MenuButton();
            Frames(1);
            Object.FindObjectOfType<PauseGUIController>().MusicToggle.OnPointerClick(null);

            Assert.True(MenuMusic.mute);
            Restart();
            Assert.True(MenuMusic.isPlaying);
            Assert.True(MenuMusic.mute);
            Object.FindObjectOfType<MainMenuGUI>().MenuButton();
            Frames(1);
            Assert.False(Object.FindObjectOfType<PauseGUIController>().MusicToggle.isOn);
        }
    }
}
