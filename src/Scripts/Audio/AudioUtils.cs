using Telravo;
using Telravo.Serialized;

namespace Defense
{
    // one-shot sounds that no character owns: each plays as a 2D sound on an object of its own (AudioBehaviour), gone when it ends
    public static class AudioUtils
    {
        public static void PlayOneShotAudio2D(AudioAsset audio, bool interrupt)
        {
            if (audio == null || audio.clip == null || MuteSettings.GameMuted)
                return;
            new UnityEngine.GameObject(audio.clip.name).AddComponent<AudioBehaviour>().Install(audio.clip, null, audio.volume);
        }

        public static void PlayDropLifetimeAudio(AudioAsset audio, bool interrupt)
        {
            PlayOneShotAudio2D(audio, interrupt);
        }
    }
}
