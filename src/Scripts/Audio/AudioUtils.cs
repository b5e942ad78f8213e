using Telravo;
using Telravo.Serialized;

namespace Defense
{
    // one-shot sounds that no character owns: the player's sound source plays them
    public static class AudioUtils
    {
        public static void PlayOneShotAudio2D(AudioAsset audio, bool interrupt)
        {
            Singleton<PlayerController>.Instance2.PlaySound(audio, interrupt);
        }

        public static void PlayDropLifetimeAudio(AudioAsset audio, bool interrupt)
        {
            PlayOneShotAudio2D(audio, interrupt);
        }
    }
}
