/*
 * Keeps three mute flags (background, game, voice) in PlayerPrefs as 0/1 integers and announces
 * each change through its own event. A flag changes only through its toggle method, which calls
 * the private setter. The setter writes the value, saves, and then fires the event, so any handler
 * that reads the property sees the new value.
 */
using UnityEngine;

namespace Telravo
{
    public static class MuteSettings
    {
        public static NoArgEvent BackgroundMuteChanged = new NoArgEvent();

        public static NoArgEvent GameMuteChanged = new NoArgEvent();

        public static NoArgEvent VoiceMuteChanged = new NoArgEvent();

        public static bool BackgroundMuted
        {
            get
            {
                // Any nonzero stored value counts as muted, and a missing key defaults to 0, so
                // unmuted.
                return PlayerPrefs.GetInt("bg_mute", 0) != 0;
            }
            private set
            {
                // Stores 1 for true and 0 for false, and Save flushes it to disk before listeners
                // run.
                PlayerPrefs.SetInt("bg_mute", (!value) ? 0 : 1);
                PlayerPrefs.Save();
                global::Telravo.MuteSettings.BackgroundMuteChanged.Invoke();
            }
        }

        public static bool GameMuted
        {
            get
            {
                return PlayerPrefs.GetInt("game_mute", 0) != 0;
            }
            private set
            {
                PlayerPrefs.SetInt("game_mute", (!value) ? 0 : 1);
                PlayerPrefs.Save();
                global::Telravo.MuteSettings.GameMuteChanged.Invoke();
            }
        }

        public static bool VoiceMuted
        {
            get
            {
                return PlayerPrefs.GetInt("voice_mute", 0) != 0;
            }
            private set
            {
                PlayerPrefs.SetInt("voice_mute", (!value) ? 0 : 1);
                PlayerPrefs.Save();
                global::Telravo.MuteSettings.VoiceMuteChanged.Invoke();
            }
        }

        public static void ToggleBackgroundMute()
        {
            // Flips the stored value, so 0 becomes 1, and BackgroundMuteChanged fires once.
            global::Telravo.MuteSettings.BackgroundMuted = !global::Telravo.MuteSettings.BackgroundMuted;
            global::Telravo.GameLog.Log("Background Mute Set {0}", (object)global::Telravo.MuteSettings.BackgroundMuted);
        }

        public static void ToggleGameMute()
        {
            global::Telravo.MuteSettings.GameMuted = !global::Telravo.MuteSettings.GameMuted;
            global::Telravo.GameLog.Log("Game Mute Set {0}", (object)global::Telravo.MuteSettings.GameMuted);
        }

        public static void ToggleVoiceMute()
        {
            global::Telravo.MuteSettings.VoiceMuted = !global::Telravo.MuteSettings.VoiceMuted;
            // Re-reads the property, so the log shows the value just stored.
            global::Telravo.GameLog.Log("Voice Mute Set {0}", (object)global::Telravo.MuteSettings.VoiceMuted);
        }
    }
}
