using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense
{
    public class PlayerController : Singleton<PlayerController>
    {
        private AudioSource soundSource;

        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
            soundSource = gameObject.AddComponent<AudioSource>();
        }

        public void PlaySound(AudioAsset sound, bool interrupt)
        {
            if (sound == null || sound.clip == null || MuteSettings.GameMuted)
                return;
            if (interrupt || !soundSource.isPlaying)
            {
                soundSource.clip = sound.clip;
                soundSource.volume = sound.volume;
                soundSource.Play();
            }
            else
            {
                soundSource.PlayOneShot(sound.clip, sound.volume);
            }
        }

        public void FOGOLEFBKAC(AudioAsset sound, bool interrupt)
        {
            PlaySound(sound, interrupt);
        }

        // the first (tutorial) level ended
        public void SendPlayerWinLevelInArenaEvent()
        {
            Singleton<AnaliticManager>.Instance2.SendEvent("tutorial level ended");
        }

        public void SendPlayerWinLevelInArenaEventX2Gold() { SendPlayerWinLevelInArenaEvent(); }
        public void OBLAJKJJDHN() { SendPlayerWinLevelInArenaEvent(); }
    }
}
