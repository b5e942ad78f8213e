/*
 * Plays an AudioClip through an AudioSource added to this GameObject at runtime, then destroys the
 * whole GameObject once the clip's length has passed in unpaused, unscaled time. Every Play
 * variant, Install included, builds its source the same way and differs only in the loop flag, the
 * playOnAwake flag and the spatialBlend value; each then calls Play and starts the
 * DestroyWhenFinished coroutine. Pause state arrives through TimeManager.PauseChanged. Awake
 * registers OnPauseChanged, the SubscribeTimePause methods register it again, and OnDestroy
 * removes it. OnPauseChanged pauses or resumes the current source and sets isPaused, which the
 * coroutine reads every frame to hold its countdown.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Events;
namespace Telravo
{
    /// <summary>
    /// A self-contained sound object. Once a Play method starts, the GameObject carrying this
    /// component lives until its clip has run out, so callers should not put it on an object they
    /// need to keep.
    /// </summary>
    public class AudioBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Holds only the most recently created source, because each Play method overwrites it.
        /// OnPauseChanged and DestroyWhenFinished act on whatever it holds at the moment they run,
        /// so sources from earlier calls are no longer reachable through this field.
        /// </summary>
        AudioSource audioSource;
        /// <summary>
        /// Written only by OnPauseChanged. While it is true, DestroyWhenFinished stops subtracting
        /// frame time, so the clip's remaining time stays frozen for as long as the pause lasts.
        /// </summary>
        bool isPaused;
        /// <summary>
        /// Non-looping variant. The coroutine's condition then depends only on the countdown, so
        /// the GameObject is destroyed after clip.length seconds of unpaused time.
        /// </summary>
        public void PlayOnceOnAwake01(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            // AddComponent creates a new source on every call rather than reusing one, so calling
            // several Play methods leaves several sources on this GameObject.
            audioSource = gameObject.AddComponent<AudioSource>();
            // When no group is passed, the source keeps its default output routing and no mixer
            // group is assigned.
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            // Play is called explicitly just below, so playback starts here whatever this flag
            // holds. This is true of every variant.
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 220f;
            audioSource.Play();
            // StartCoroutine runs DestroyWhenFinished up to its first yield right away, so
            // clip.length is read during this call. A null clip therefore throws here, before any
            // frame passes.
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Handler for TimeManager.PauseChanged, where true means paused and false means resumed.
        /// It can be registered many times, but it only stores a flag and calls Pause or UnPause,
        /// so several runs for one event end in the same state as a single run.
        /// </summary>
        private void OnPauseChanged(bool paused)
        {
            // The flag is stored before the null check. A pause announced before any Play method
            // is called therefore still freezes the countdown of a source started later, although
            // that source itself is started by its own Play call.
            isPaused = paused;
            // Nothing to pause or resume until a Play method has created a source.
            if (audioSource == null)
            {
                return;
            }
            // Only the latest source in audioSource is paused or resumed. Sources from earlier
            // Play calls keep running.
            if (paused)
            {
                audioSource.Pause();
            }
            else
            {
                audioSource.UnPause();
            }
        }
        /// <summary>
        /// Registers OnPauseChanged again, in addition to the registration made in Awake. Each
        /// registration makes the handler run once more per event.
        /// </summary>
        public void SubscribeTimePause01()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Adds one more registration of OnPauseChanged, the same as SubscribeTimePause01.
        /// </summary>
        public void SubscribeTimePause02()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Looping variant. DestroyWhenFinished keeps waiting while audioSource.loop is true, so
        /// the countdown alone never ends this object's life.
        /// </summary>
        public void PlayLoopDeferred02(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 362f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Looping variant with playOnAwake set. As with the other looping ones, the coroutine does
        /// not reach Destroy while the flag stays true.
        /// </summary>
        public void PlayLoopOnAwake03(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1568f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Adds a further registration of OnPauseChanged.
        /// </summary>
        public void SubscribeTimePause03()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        public void SubscribeTimePause04()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Non-looping variant. The GameObject is destroyed after clip.length seconds of unpaused,
        /// unscaled time.
        /// </summary>
        public void PlayOneShotDeferred04(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1143f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Non-looping, so it has the same lifetime rule as PlayOneShotDeferred04 and differs only
        /// in spatialBlend.
        /// </summary>
        public void PlayOneShotDeferred05(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1106f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Looping variant. Its lifetime is bound by audioSource.loop, not by the clip's length.
        /// </summary>
        public void PlayLoopOnAwake06(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 460f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Non-looping variant with playOnAwake set. Playback still starts from the explicit Play
        /// call.
        /// </summary>
        public void PlayOneShotOnAwake07(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1908f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Counts down the clip's length one frame at a time and destroys the GameObject when the
        /// count runs out. For example, with a 2 s clip and frames 0.5 s apart, remaining goes 1.5,
        /// 1.0, 0.5, 0, and the loop exits after the fourth unpaused frame. Any paused frames in
        /// between add nothing, so they stretch the wait.
        /// </summary>
        private System.Collections.IEnumerator DestroyWhenFinished()
        {
            // Captured once when the coroutine starts. If a later Play call swaps in a source with
            // a different clip, this count still runs from the earlier clip's length.
            float remaining = audioSource.clip.length;
            // The loop flag is read from the audioSource field on every pass. While it is true the
            // countdown is ignored, and if the field is replaced, the check follows the newest
            // source.
            while (audioSource.loop || remaining > 0f)
            {
                // Waits one frame before subtracting, so at least one frame passes even for a
                // zero-length clip.
                yield return null;
                // Skipping the subtraction while paused keeps remaining in step with the audio,
                // which Pause halts at the same point.
                if (!isPaused)
                {
                    // Unscaled time ignores Time.timeScale, so slow motion or a time scale of 0
                    // does not stretch or freeze the countdown. Only isPaused stops it.
                    remaining -= Time.unscaledDeltaTime;
                }
            }
            // Destroys the whole GameObject, which includes every AudioSource added to it and this
            // component. That in turn triggers OnDestroy, which removes the pause listener.
            Destroy(gameObject);
        }
        /// <summary>
        /// Looping variant, built the same way as PlayLoopDeferred02 with its own spatialBlend.
        /// </summary>
        public void PlayLoopDeferred08(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 233f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Adds a further registration of OnPauseChanged on top of those already present.
        /// </summary>
        public void SubscribeTimePause05()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        public void SubscribeTimePause06()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Looping variant. The object stays alive as long as audioSource.loop remains true.
        /// </summary>
        public void PlayLoopDeferred09(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 560f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Looping variant with playOnAwake set.
        /// </summary>
        public void PlayLoopOnAwake10(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 509f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Non-looping variant. It is destroyed after the clip's length of unpaused time.
        /// </summary>
        public void PlayOneShotOnAwake11(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1833f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause07()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        public void SubscribeTimePause08()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Looping variant. Pausing freezes both the audio and the unused countdown.
        /// </summary>
        public void PlayLoopDeferred12(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1149f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause09()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Looping variant with playOnAwake set. Its lifetime is bound by the loop flag.
        /// </summary>
        public void PlayLoopOnAwake13(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1397f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause10()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        public void SubscribeTimePause27()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Non-looping playback with spatialBlend 0, which in Unity makes the source fully 2D, so
        /// the listener's position has no effect on it. The GameObject is destroyed after
        /// clip.length seconds of unpaused time.
        /// </summary>
        public void Install(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 0f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause24()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Non-looping variant with playOnAwake set. The countdown starts from clip.length as soon
        /// as the call runs.
        /// </summary>
        public void PlayOneShotOnAwake14(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 80f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause11()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        public void SubscribeTimePause12()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        public void SubscribeTimePause13()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Looping variant with playOnAwake set.
        /// </summary>
        public void PlayLoopOnAwake15(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 964f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Looping variant without playOnAwake. Playback still begins at once through Play.
        /// </summary>
        public void PlayLoopDeferred16(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 709f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause14()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Looping variant. It is kept alive by audioSource.loop.
        /// </summary>
        public void PlayLoopDeferred17(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1532f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause22()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Non-looping variant. It ends with Destroy once the clip's length has counted down.
        /// </summary>
        public void PlayOneShotOnAwake18(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1892f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause26()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Non-looping variant with playOnAwake set.
        /// </summary>
        public void PlayOneShotOnAwake19(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 749f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Non-looping variant without playOnAwake. Play starts it immediately all the same.
        /// </summary>
        public void PlayOneShotDeferred20(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1820f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause18()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Non-looping variant, built the same way as PlayOneShotDeferred04 with a different
        /// spatialBlend.
        /// </summary>
        public void PlayOneShotDeferred21(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1203f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause28()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Non-looping variant. Paused frames do not count toward its lifetime.
        /// </summary>
        public void PlayOneShotDeferred22(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 768f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause21()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Non-looping variant, destroyed after clip.length seconds of unpaused time.
        /// </summary>
        public void PlayOneShotDeferred23(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 461f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause20()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Looping variant. The countdown alone never ends it.
        /// </summary>
        public void PlayLoopDeferred24(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 538f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Looping variant without playOnAwake.
        /// </summary>
        public void PlayLoopDeferred25(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 431f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Looping variant. Its loop flag keeps the coroutine waiting.
        /// </summary>
        public void PlayLoopDeferred26(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1606f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Non-looping variant. The GameObject goes away after the clip's length has run out.
        /// </summary>
        public void PlayOneShotDeferred27(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 520f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause25()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Registers the pause handler as soon as the component wakes, before any Play method can
        /// run. Pause events sent earlier than this are not seen, so isPaused starts false.
        /// </summary>
        public void Awake()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Removes the handler so that a destroyed component is no longer called by
        /// TimeManager.PauseChanged. It runs after the coroutine's Destroy and on any other
        /// destruction of this object.
        /// </summary>
        private void OnDestroy()
        {
            TimeManager.PauseChanged.RemoveListener(OnPauseChanged);
        }
        /// <summary>
        /// Non-looping variant without playOnAwake.
        /// </summary>
        public void PlayOneShotDeferred28(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = false;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1796f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause19()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        public void SubscribeTimePause15()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        public void SubscribeTimePause16()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        public void SubscribeTimePause17()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Looping variant with playOnAwake set. Its life is bound by the loop flag.
        /// </summary>
        public void PlayLoopOnAwake29(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1522f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        public void SubscribeTimePause23()
        {
            TimeManager.PauseChanged.AddListener(OnPauseChanged);
        }
        /// <summary>
        /// Looping variant. It differs from the other looping ones only in spatialBlend.
        /// </summary>
        public void PlayLoopDeferred30(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = false;
            audioSource.volume = volume;
            audioSource.spatialBlend = 1279f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
        /// <summary>
        /// Looping variant with playOnAwake set, and the last of the Play methods. Like every other
        /// one, it replaces audioSource and starts its own DestroyWhenFinished coroutine.
        /// </summary>
        public void PlayLoopOnAwake31(AudioClip clip, AudioMixerGroup mixerGroup = null, float volume = 1)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            if (mixerGroup != null)
            {
                audioSource.outputAudioMixerGroup = mixerGroup;
            }
            audioSource.clip = clip;
            audioSource.loop = true;
            audioSource.playOnAwake = true;
            audioSource.volume = volume;
            audioSource.spatialBlend = 673f;
            audioSource.Play();
            StartCoroutine(DestroyWhenFinished());
        }
    }
}
