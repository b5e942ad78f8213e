// Stand-in for Unity's cameras, renderers, animators and audio sources (engine not available here):
// nothing is drawn or heard; each keeps the state the game sets and reads.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        private static Camera mainCamera;

        /// <summary>
        /// Caches the first Camera found, whatever its tag; Unity returns the first enabled camera
        /// tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                if (mainCamera == null)
                    mainCamera = FindObjectOfType<Camera>();
                return mainCamera;
            }
        }

        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float aspect { get { return (float)Screen.width / Screen.height; } }
        public Color backgroundColor { get; set; }
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public RenderTexture targetTexture { get; set; }
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }

        /// <summary>
        /// Always uses the orthographic mapping and ignores camera rotation, even when orthographic
        /// is false, whereas Unity projects through the perspective view in that case.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unitsPerPixel = 2f * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unitsPerPixel, c.y + (p.y - Screen.height / 2f) * unitsPerPixel, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            float pixelsPerUnit = Screen.height / (2f * orthographicSize);
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) * pixelsPerUnit + Screen.width / 2f, (p.y - c.y) * pixelsPerUnit + Screen.height / 2f, p.z - c.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }

        public Vector3 ViewportToWorldPoint(Vector3 p) { return ScreenToWorldPoint(new Vector3(p.x * Screen.width, p.y * Screen.height, p.z)); }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 s = WorldToScreenPoint(p);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }

        public void Render() { }
    }

    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, RGB565 = 4, ARGB4444 = 5, Default = 7 }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }
        public RenderTextureFormat format { get; set; }
        public static RenderTexture active { get; set; }
        public void Release() { }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; } = new Material();
        /// <summary>
        /// Both names share one Material object here; in Unity, reading material gives the renderer
        /// its own copy, so edits made through it do not reach other renderers.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get; set; } = new Material[0];
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public bool isVisible { get { return enabled; } }
        /// <summary>
        /// A unit cube at the transform position, whatever the sprite or mesh; Unity gives the
        /// world bounds of what is drawn.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.one); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public Vector2 size { get; set; } = Vector2.one;
    }

    public class MeshRenderer : Renderer { }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public class ParticleSystemRenderer : Renderer { }

    public class RuntimeAnimatorController : Object { }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public bool applyRootMotion { get; set; }
        public string CurrentState { get; private set; }

        public void SetTrigger(string name) { parameters[name] = true; }
        public void ResetTrigger(string name) { parameters[name] = false; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) && v is int i ? i : 0; }
        public void Play(string stateName) { CurrentState = stateName; }
        public void Play(string stateName, int layer) { CurrentState = stateName; }
        public void Play(string stateName, int layer, float normalizedTime) { CurrentState = stateName; }
        public void Rebind() { parameters.Clear(); }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    /// <summary>Blits copy nothing: a render texture is a blank placeholder.</summary>
    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    /// <summary>Play state only: nothing is heard; each start and stop of a clip is printed as "[audio] play/stop clip"
    /// (a muted source's play as "[audio] play clip (muted)", and a playing source's muting as "[audio] mute/unmute clip").</summary>
    public class AudioSource : Behaviour
    {
        private bool playing;
        private bool muted;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public float spatialBlend { get; set; }
        public bool mute
        {
            get { return muted; }
            set
            {
                if (muted != value && playing)
                    Console.WriteLine("[audio] " + (value ? "mute " : "unmute ") + clip.name);
                muted = value;
            }
        }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
        public bool isPlaying { get { return playing && isActiveAndEnabled; } }

        public void Play()
        {
            playing = clip != null;
            time = 0f;
            if (playing)
                Console.WriteLine("[audio] play " + clip.name + (muted ? " (muted)" : ""));
        }
        public void Play(ulong delay) { Play(); }
        /// <summary>
        /// The delay is dropped and the clip starts at once, unlike Unity, which starts it delay
        /// seconds later.
        /// </summary>
        public void PlayDelayed(float delay) { Play(); }
        public void PlayOneShot(AudioClip c) { if (c != null && !muted) Console.WriteLine("[audio] play " + c.name); }
        public void PlayOneShot(AudioClip c, float volumeScale) { PlayOneShot(c); }
        public void Stop()
        {
            if (playing)
                Console.WriteLine("[audio] stop " + clip.name);
            playing = false;
        }
        public void Pause() { playing = false; }
        public void UnPause() { playing = clip != null; }

        public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        private readonly Dictionary<string, float> values = new Dictionary<string, float>();

        /// <summary>
        /// Any name is accepted and stored, unlike Unity, which returns false for a name that is
        /// not an exposed parameter.
        /// </summary>
        public bool SetFloat(string name, float value) { values[name] = value; return true; }
        public bool GetFloat(string name, out float value) { return values.TryGetValue(name, out value); }
    }

    public class AudioMixerGroup : Object
    {
        public AudioMixer audioMixer { get; set; }
    }
}
