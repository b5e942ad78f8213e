/*
 * Plays AudioAsset clips on a growing pool of AudioSource components on this object, with the
 * source chosen by a channel index read from the asset's field settings. Each play call subscribes
 * to game mute changes, marks the source as exempt from or subject to pausing, then sets its clip,
 * loop, volume, mute and optional mixer group before playing. Pause changes from TimeManager pause
 * or unpause every non-exempt source. Mute changes apply the current global mute flag to all
 * sources.
 */
using System.Collections.Generic;
using System.Linq;
using Telravo;
using Telravo.Serialized;
using UnityEngine;
using UnityEngine.Audio;

namespace Defense.Audio
{
    public class AudioController : MonoBehaviour
    {
        /// <summary>
        /// Prepended to the asset's field name to form the key whose int value selects the source.
        /// For example, the field name "Shot" reads "chanelShot".
        /// </summary>
        public const string ChannelPrefix = "chanel";

        /// <summary>
        /// The list index is the channel number. Sources are only appended here, so existing
        /// indices keep their source.
        /// </summary>
        private List<AudioSource> audioSources = new List<AudioSource>();

        /// <summary>
        /// Работа звука при паузе 
        /// </summary>
        private bool ignorePause;

        /// <summary>
        /// Sources that PauseSound skips. Membership is rewritten on every play of a channel, so
        /// the latest call for that channel decides.
        /// </summary>
        private HashSet<AudioSource> ignorePauseSources = new HashSet<AudioSource>();

        internal void PlayChannelSound(AudioAsset assets, bool loop = false, bool ignorePause = false, bool internalCall=false)
        {
            if (!internalCall)
            {
                // Removing before adding keeps at most one subscription from this path however
                // often sounds are played.
                MuteSettings.GameMuteChanged.RemoveListener(OnAudioVolumeUpdated);
                MuteSettings.GameMuteChanged.AddListener(OnAudioVolumeUpdated);
            }
            
            this.ignorePause = ignorePause;
            if (assets.clip == null)
            {
                return;
            }

            var fieldSettingAsset = assets.GetFieldSettingAsset();
            if (fieldSettingAsset == null)
            {
                return;
            }

            // A setting value of 2 selects the third pooled source, creating missing ones first.
            var sound = GetAudioSource(fieldSettingAsset.ReadIntOrZero(ChannelPrefix + assets.filedName));
            if (ignorePause)
            {
                ignorePauseSources.Add(sound);
            }
            else
            {
                ignorePauseSources.Remove(sound);
            }

            sound.clip = assets.clip;
            sound.loop = loop;
            sound.volume = assets.volume;
            // New sounds start with the current global mute state rather than whatever the reused
            // source had.
            sound.mute = MuteSettings.GameMuted;
            // Read under the bare field name, without the prefix. When no group is found, the
            // source keeps its previous output group.
            var mixerGroup= fieldSettingAsset.ReadObjectSetting<AudioMixerGroup>(assets.filedName);
            if (mixerGroup != null)
            {
                sound.outputAudioMixerGroup = mixerGroup;
            }
            sound.Play();
        }
        
        internal void PlaySound(AudioAsset assets, bool loop = false, bool ignorePause = false, bool internalCall = false) { PlayChannelSound(assets, loop, ignorePause, internalCall); }
        internal void PlaySoundAlt(AudioAsset assets, bool loop = false, bool ignorePause = false, bool internalCall = false) { PlayChannelSound(assets, loop, ignorePause, internalCall); }
        internal void PlaySoundExclusive(AudioAsset assets, bool loop = false, bool ignorePause = false, bool internalCall = false) { PlayChannelSound(assets, loop, ignorePause, internalCall); }
        internal void SetUseRuna(AudioAsset assets, bool loop = false, bool ignorePause = false, bool internalCall = false) { PlayChannelSound(assets, loop, ignorePause, internalCall); }

        private AudioSource GetAudioSource(int index) 
        {
            if (index >= audioSources.Count)
            {
                // The bound is recomputed as Count grows. From Count 2 and index 4, this adds two
                // sources (Count 4), then the recursive call below adds one more.
                for (var i = 0; i < index+1 - audioSources.Count; i++)
                {
                    var source = gameObject.AddComponent<AudioSource>();
                    source.playOnAwake = false;
                    audioSources.Add(source);
                }
            }

            // Recursion repeats the growth until the index fits, then returns the existing source.
            return index >= audioSources.Count ? GetAudioSource(index) : audioSources[index];
        }

        public void Awake()
        {
            TimeManager.PauseChanged.AddListener(OnChangeState);
        }

        public void SubscribePauseB()
        {
            TimeManager.PauseChanged.AddListener(OnChangeState);            
        }
        
        private void OnDestroy()
        {
            // Unsubscribing from both static events stops them from calling into a destroyed
            // component.
            TimeManager.PauseChanged.RemoveListener(OnChangeState);

            MuteSettings.GameMuteChanged.RemoveListener(OnAudioVolumeUpdated);
        }

        /// <summary>
        /// стоп все звуки
        /// </summary>
        internal void StopAllSources()
        {
            audioSources.ForEach(v => v.Stop());
        }

        private void OnAudioVolumeUpdated()
        {
            SetAllMutedD(MuteSettings.GameMuted);
        }

        private void OnChangeState(bool IsPause)
        {
            PauseSound(IsPause);
        }
        
        private void PauseSound(bool pause)
        {
            audioSources.ForEach(source =>
            {
                if (ignorePauseSources.Contains(source))
                {
                    return;
                }

                // Mute is saved and restored around Pause/UnPause so pausing never changes the
                // mute state.
                var isMute = source.mute;
                if (pause)
                {
                    source.Pause();
                }
                else
                {
                    source.UnPause();
                }

                source.mute = isMute;
            });
        }

        internal void SetAllMutedD(bool isMuted)
        {
            // Applies to every pooled source, including those exempt from pausing.
            audioSources.ForEach(v => v.mute = isMuted);
        }
    }
}
