// Stand-in for the Unity engine (UnityEngine.dll): materials, sprites, textures, particles, animators, audio: state only.
using System.Collections.Generic;
using UnityEngine.Experimental.Director;

namespace UnityEngine.Experimental.Director
{
    public enum DirectorUpdateMode { DSPClock, GameTime, UnscaledGameTime, Manual }

    public class DirectorPlayer : Behaviour
    {
        DirectorUpdateMode timeUpdateMode = DirectorUpdateMode.GameTime;
        public void SetTimeUpdateMode(DirectorUpdateMode mode) { timeUpdateMode = mode; }
        public DirectorUpdateMode GetTimeUpdateMode() => timeUpdateMode;
    }
}

namespace UnityEngine
{
    public class Shader : Object
    {
        /// <summary>
        /// Always returns a new shader here; Unity returns null when no shader has that name.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Shader shader;
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
            floats = new Dictionary<string, float>(source.floats);
        }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public void SetColor(string propertyName, Color value) { colors[propertyName] = value; }
        public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out Color c) ? c : Color.white;
        public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
        public float GetFloat(string propertyName) => floats.TryGetValue(propertyName, out float f) ? f : 0f;
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        // No pixels are kept: only the size is read from a PNG or JPEG header.
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24) return false;
            if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = BigEndian(data, 16, 4);
                height = BigEndian(data, 20, 4);
                return true;
            }
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < data.Length && data[i] == 0xFF)
                {
                    byte m = data[i + 1];
                    if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                    {
                        height = BigEndian(data, i + 5, 2);
                        width = BigEndian(data, i + 7, 2);
                        return true;
                    }
                    i += 2 + BigEndian(data, i + 2, 2);
                }
            }
            return false;
        }

        static int BigEndian(byte[] d, int at, int n)
        {
            int v = 0;
            for (int k = 0; k < n; k++) v = (v << 8) | d[at + k];
            return v;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }

        // pivot is given relative (0..1) and kept in pixels, as Unity does
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit };
        }
    }

    public class ParticleSystem : Component
    {
        public float emissionRate = 10f;
        public bool playOnAwake = true;
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public float time { get; set; }

        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (ParticleSystem p in Systems(withChildren)) { p.isPlaying = true; p.isPaused = false; } }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { foreach (ParticleSystem p in Systems(withChildren)) { p.isPlaying = false; p.isPaused = false; p.time = 0f; } }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
        public void Simulate(float t, bool withChildren, bool restart)
        {
            foreach (ParticleSystem p in Systems(withChildren))
            {
                p.time = (restart ? 0f : p.time) + t;
                p.isPlaying = false;
                p.isPaused = true;
            }
        }

        IEnumerable<ParticleSystem> Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;
        public bool IsName(string name) => stateName != null && (name == stateName || name.EndsWith("." + stateName));
    }

    public class Animator : DirectorPlayer
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly Dictionary<int, string> states = new Dictionary<int, string>();
        public float speed = 1f;

        /// <summary>
        /// The trigger stays set until ResetTrigger; Unity clears it once a transition uses it.
        /// </summary>
        public void SetTrigger(string name) { parameters[name] = true; }
        public void ResetTrigger(string name) { parameters[name] = false; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) && v is float f ? f : 0f;
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) && v is int i ? i : 0;
        public void Play(string stateName) { Play(stateName, -1); }
        /// <summary>
        /// The state shows at once here; Unity applies Play on its next update, and layer -1 there
        /// picks the first layer holding the state.
        /// </summary>
        public void Play(string stateName, int layer) { states[layer < 0 ? 0 : layer] = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            states.TryGetValue(layerIndex, out string s);
            return new AnimatorStateInfo { stateName = s };
        }
    }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationState
    {
        public string name;
        public float length;
        public float time;
        public float speed = 1f;
        public bool enabled;
        public WrapMode wrapMode;
        public float normalizedTime { get => length > 0f ? time / length : 0f; set => time = value * length; }
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public WrapMode wrapMode;
        /// <summary>
        /// States never advance here, so a played clip stays playing until stopped; Unity ends a
        /// clip that does not loop after its length.
        /// </summary>
        public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.enabled) return true; return false; } }

        // A clip not set up in the editor is a blank one of length 0.
        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name, wrapMode = wrapMode };
                return s;
            }
        }

        public bool Play() { foreach (string n in states.Keys) return Play(n); return false; }
        /// <summary>
        /// An unknown name gets a blank state and true here; Unity returns false when no such clip
        /// exists.
        /// </summary>
        public bool Play(string animation)
        {
            foreach (AnimationState s in states.Values) s.enabled = false;
            AnimationState st = this[animation];
            st.enabled = true;
            st.time = 0f;
            return true;
        }
        public void Stop() { foreach (AnimationState s in states.Values) { s.enabled = false; s.time = 0f; } }
        public void Stop(string name) { AnimationState s = this[name]; s.enabled = false; s.time = 0f; }
        /// <summary>
        /// Empty here; Unity applies the current animation state to the object.
        /// </summary>
        public void Sample() { }
    }

    public class AudioClip : Object
    {
        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }
        public float length => frequency > 0 ? (float)samples / frequency : 0f;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        float m_Volume = 1f;
        bool playing;
        float startTime, pausedAt = -1f;
        public AudioClip clip;
        public float pitch = 1f;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public bool ignoreListenerPause;
        public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }

        // Ends after the clip's length in real time, unless looping.
        public bool isPlaying => playing && clip != null && (loop || pitch == 0f || Elapsed() < clip.length / Mathf.Abs(pitch));
        /// <summary>
        /// Grows past the clip's length when looping; Unity's time stays within the clip.
        /// </summary>
        public float time => playing && clip != null ? Elapsed() * Mathf.Abs(pitch) : 0f;

        float Elapsed() => (pausedAt >= 0f ? pausedAt : Time.realtimeSinceStartup) - startTime;

        public void Play()
        {
            playing = clip != null;
            startTime = Time.realtimeSinceStartup;
            pausedAt = -1f;
        }
        public void Stop() { playing = false; pausedAt = -1f; }
        /// <summary>
        /// A paused source can still report isPlaying true here, as elapsed time freezes; Unity
        /// reports false while paused.
        /// </summary>
        public void Pause() { if (playing && pausedAt < 0f) pausedAt = Time.realtimeSinceStartup; }
        public void UnPause() { if (pausedAt >= 0f) { startTime += Time.realtimeSinceStartup - pausedAt; pausedAt = -1f; } }
        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
        /// <summary>
        /// Plays nothing here; Unity plays the clip alongside the source's own without touching
        /// clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public static class AudioListener
    {
        static float m_Volume = 1f;
        public static float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }
        /// <summary>
        /// No AudioSource here reads this; in Unity it pauses each source whose ignoreListenerPause
        /// is false.
        /// </summary>
        public static bool pause;
    }
}
