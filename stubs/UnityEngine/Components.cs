// Stand-in of the Unity engine: Camera, renderers, animation, audio, particles (state only; no rendering or sound).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        /// <summary>
        /// A new camera starts orthographic here, while Unity's default camera is perspective.
        /// </summary>
        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5;
        public float fieldOfView { get; set; } = 60;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public float aspect { get { return Screen.height == 0 ? 1 : (float)Screen.width / Screen.height; } }
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
        public static Camera main
        {
            get
            {
                foreach (Object o in StandIn.Player.FindObjects(typeof(Camera)))
                {
                    Camera c = (Camera)o;
                    if (c.enabled && c.CompareTag("MainCamera")) return c;
                }
                return null;
            }
        }
        /// <summary>
        /// Unity gives the camera that is currently rendering, or null outside rendering, but this
        /// stub always gives main.
        /// </summary>
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return FindObjectsOfType<Camera>(); } }

        // Plain orthographic mapping: the screen's height spans 2*orthographicSize world units around the camera.
        float UnitsPerPixel { get { return 2 * orthographicSize / Math.Max(1, Screen.height); } }
        /// <summary>
        /// Uses the orthographic mapping even when orthographic is false, and ignores fieldOfView
        /// and rect, unlike Unity. With a 1080 by 1920 screen and orthographicSize 5, each pixel is
        /// 10/1920 units, so the screen centre (540, 960) maps to the camera's own position.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float k = UnitsPerPixel;
            Vector3 local = new Vector3((p.x - Screen.width * 0.5f) * k, (p.y - Screen.height * 0.5f) * k, p.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            float k = UnitsPerPixel;
            Vector3 local = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            return new Vector3(local.x / k + Screen.width * 0.5f, local.y / k + Screen.height * 0.5f, local.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v) { return ScreenToWorldPoint(new Vector3(v.x * Screen.width, v.y * Screen.height, v.z)); }
        public Vector3 WorldToViewportPoint(Vector3 w) { Vector3 s = WorldToScreenPoint(w); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
        public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
        public Vector3 ViewportToScreenPoint(Vector3 v) { return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
        /// <summary>
        /// The ray always points along the camera's forward, so a camera with orthographic false
        /// gets no perspective spread, as it would in Unity.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), transform.forward); }
        public void Render() { }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float d) { return origin + direction * d; }
    }

    public class Renderer : Component
    {
        Material[] mats = new Material[0];
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Unity reports whether any camera sees the renderer, but here this only checks enabled
        /// and the active hierarchy.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public ShadowCastingMode shadowCastingMode { get; set; }
        public bool receiveShadows { get; set; }
        /// <summary>
        /// A zero-size box at the position, not the mesh's world bounds as in Unity.
        /// </summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Material material { get { return mats.Length > 0 ? mats[0] : (mats = new[] { new Material() })[0]; } set { mats = new[] { value }; } }
        /// <summary>
        /// Gives the same material as material, while in Unity material makes a per-renderer copy
        /// and sharedMaterial gives the shared one.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get { return mats; } set { mats = value ?? new Material[0]; } }
        public Material[] sharedMaterials { get { return mats; } set { materials = value; } }
    }
    public class MeshRenderer : Renderer { }
    public enum SpriteDrawMode { Simple, Sliced, Tiled }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public SpriteDrawMode drawMode { get; set; }
        public Vector2 size { get; set; } = Vector2.one;
        public override Bounds bounds
        {
            get
            {
                Vector3 s = sprite != null ? (Vector3)sprite.bounds.size : Vector3.zero;
                return new Bounds(transform.position, Vector3.Scale(s, transform.lossyScale));
            }
        }
    }
    public enum TextAlignment { Left, Center, Right }
    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
        public float characterSize { get; set; } = 1;
        public Font font { get; set; }
        public TextAnchor anchor { get; set; }
        public TextAlignment alignment { get; set; }
    }

    // ---- animation: keeps what plays; a clip finishes at once ----
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1 }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public float frameRate { get; set; } = 60;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
        public bool isLooping { get { return wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong; } }
        public void SampleAnimation(GameObject go, float time) { }
        readonly List<AnimationEvent> eventList = new List<AnimationEvent>();
        public AnimationEvent[] events { get { return eventList.ToArray(); } set { eventList.Clear(); eventList.AddRange(value); } }
        public void AddEvent(AnimationEvent evt) { eventList.Add(evt); }
    }
    /// <summary>A clip's event: the method sent to the animated object when the clip has played.</summary>
    public class AnimationEvent
    {
        public string functionName { get; set; }
        public float time { get; set; }
    }
    public class AnimationState
    {
        internal bool playing;
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public bool enabled { get { return playing; } set { playing = value; } }
        public float speed { get; set; } = 1;
        public float time { get; set; }
        public float normalizedTime { get { return length > 0 ? time / length : 0; } set { time = value * length; } }
        public float length { get { return clip != null ? clip.length : 0; } }
        public float weight { get; set; } = 1;
        public WrapMode wrapMode { get; set; }
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> states = new List<AnimationState>();
        AnimationClip defaultClip;
        public AnimationClip clip { get { return defaultClip; } set { defaultClip = value; if (value != null) State(value.name, value); } }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }
        public AnimationCullingType cullingType { get; set; }
        public string LastPlayed { get; private set; }
        AnimationState State(string name, AnimationClip c)
        {
            AnimationState s = states.Find(x => x.name == name);
            if (s == null) { s = new AnimationState { name = name, clip = c ?? new AnimationClip { name = name } }; states.Add(s); }
            else if (c != null) s.clip = c;
            return s;
        }
        public AnimationState this[string name] { get { return states.Find(x => x.name == name); } }
        public int GetClipCount() { return states.Count; }
        public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s?.clip; }
        public void AddClip(AnimationClip clip, string newName) { State(newName, clip); }
        public void RemoveClip(string clipName) { states.RemoveAll(s => s.name == clipName); }
        public void RemoveClip(AnimationClip clip) { states.RemoveAll(s => s.clip == clip); }
        // A clip plays and finishes within the same frame: what played is remembered, nothing stays playing.
        public bool Play() { return defaultClip != null && Play(defaultClip.name); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            // An unknown name gives false, as in Unity, unless the GameObject is a placeholder,
            // where a state with a new clip of length 0 is made on the spot.
            AnimationState s = this[animation] ?? (gameObject.placeholder ? State(animation, null) : null);
            if (s == null) return false;
            LastPlayed = animation;
            s.time = s.length;
            // Sends every event of the clip at once, whatever its time, where Unity fires each
            // when playback reaches it.
            StandIn.Player.SendEvents(this, s.clip.events);
            return true;
        }
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation); }
        /// <summary>
        /// Plays at once instead of queuing after the current clip, and returns the named state
        /// rather than a queued copy as Unity does.
        /// </summary>
        public AnimationState PlayQueued(string animation) { Play(animation); return this[animation]; }
        public AnimationState PlayQueued(string animation, QueueMode queue) { Play(animation); return this[animation]; }
        public void Blend(string animation) { Play(animation); }
        public void Stop() { foreach (AnimationState s in states) { s.playing = false; s.time = 0; } }
        public void Stop(string name) { AnimationState s = this[name]; if (s != null) { s.playing = false; s.time = 0; } }
        public void Rewind() { foreach (AnimationState s in states) s.time = 0; }
        public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0; }
        public void Sample() { }
        public bool isPlaying { get { return states.Exists(s => s.playing); } }
        public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.playing; }
        public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get { return new AnimationClip[0]; } }
        /// <summary>Stand-in: the events of the state that "parameter=value" leads to, sent to the animated object.</summary>
        public readonly Dictionary<string, AnimationEvent[]> stateEvents = new Dictionary<string, AnimationEvent[]>();
    }
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }
    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }
    public struct AnimatorStateInfo
    {
        internal int hash;
        internal string stateName;
        public int fullPathHash { get { return hash; } }
        public int shortNameHash { get { return hash; } }
        /// <summary>
        /// Always 1, and length is 0, as if the state had ended, while Unity reports real progress.
        /// </summary>
        public float normalizedTime { get { return 1f; } }
        public float length { get { return 0f; } }
        public float speed { get { return 1f; } }
        public bool loop { get { return false; } }
        public bool IsName(string name) { return stateName == name || Animator.StringToHash(name) == hash; }
        /// <summary>
        /// Tags are not kept, so this is always false, unlike Unity.
        /// </summary>
        public bool IsTag(string tag) { return false; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        string state = "";
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1;
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public bool isInitialized { get { return true; } }
        public int layerCount { get { return 1; } }
        public static int StringToHash(string name) { unchecked { int h = 17; foreach (char c in name) h = h * 31 + c; return h; } }
        public void SetTrigger(string name) { parameters[StringToHash(name)] = true; Enter(name); }
        /// <summary>
        /// The id overloads of SetTrigger, SetBool and SetInteger skip Enter, so they send no state
        /// events. Only the string overloads do.
        /// </summary>
        public void SetTrigger(int id) { parameters[id] = true; }
        public void ResetTrigger(string name) { parameters.Remove(StringToHash(name)); }
        public void ResetTrigger(int id) { parameters.Remove(id); }
        /// <summary>
        /// Events are looked up under name=value, using the bool's text, so SetBool("open", true)
        /// looks for the key "open=True" in stateEvents.
        /// </summary>
        public void SetBool(string name, bool value) { parameters[StringToHash(name)] = value; Enter(name + "=" + value); }
        public void SetBool(int id, bool value) { parameters[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { return parameters.TryGetValue(id, out object v) && v is bool b && b; }
        public void SetInteger(string name, int value) { parameters[StringToHash(name)] = value; Enter(name + "=" + value); }
        void Enter(string transition)
        {
            AnimationEvent[] events;
            if (runtimeAnimatorController == null || !runtimeAnimatorController.stateEvents.TryGetValue(transition, out events)) return;
            StandIn.Player.SendEvents(this, events);
        }
        public void SetInteger(int id, int value) { parameters[id] = value; }
        public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
        public int GetInteger(int id) { return parameters.TryGetValue(id, out object v) && v is int i ? i : 0; }
        public void SetFloat(string name, float value) { parameters[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { parameters[id] = value; }
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { return parameters.TryGetValue(id, out object v) && v is float f ? f : 0f; }
        public void Play(string stateName) { state = stateName; }
        public void Play(string stateName, int layer) { state = stateName; }
        public void Play(string stateName, int layer, float normalizedTime) { state = stateName; }
        public void CrossFade(string stateName, float transitionDuration) { state = stateName; }
        public void CrossFade(string stateName, float transitionDuration, int layer) { state = stateName; }
        public void CrossFadeInFixedTime(string stateName, float transitionDuration) { state = stateName; }
        /// <summary>
        /// The layer index is ignored, and one state serves every layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { stateName = state, hash = StringToHash(state) }; }
        public void Rebind() { parameters.Clear(); state = ""; }
        public void Update(float deltaTime) { }
    }

    // ---- audio: keeps what plays; nothing sounds ----
    public class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get { return 0; } }
        public int channels { get { return 1; } }
        public int frequency { get { return 44100; } }
        public bool LoadAudioData() { return true; }
    }
    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1;
        public static bool pause { get; set; }
    }
    public class AudioSource : Behaviour
    {
        bool playing;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public float pitch { get; set; } = 1;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public float spatialBlend { get; set; }
        public int priority { get; set; } = 128;
        // A looping clip keeps playing until stopped; any other finishes at once.
        public bool isPlaying { get { return playing && loop && clip != null; } }
        public AudioClip LastOneShot { get; private set; }
        public void Play() { playing = true; }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        public void Pause() { playing = false; }
        public void UnPause() { playing = true; }
        public void Stop() { playing = false; time = 0; }
        /// <summary>
        /// Only remembers the clip, and isPlaying does not change, while in Unity the one-shot
        /// plays out.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { LastOneShot = clip; }
        public void PlayOneShot(AudioClip clip, float volumeScale) { LastOneShot = clip; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    // ---- particles: keep whether they play ----
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }
    public class ParticleSystem : Component
    {
        bool playing, paused;
        public struct MinMaxCurve
        {
            public float constant, constantMin, constantMax;
            public MinMaxCurve(float constant) { this.constant = constantMin = constantMax = constant; }
            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }
        public struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color color) { this.color = color; }
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
        }
        public class MainModule
        {
            public float duration { get; set; } = 5;
            public bool loop { get; set; } = true;
            public MinMaxCurve startDelay { get; set; }
            public MinMaxCurve startLifetime { get; set; } = 5;
            public MinMaxCurve startSpeed { get; set; } = 5;
            public MinMaxCurve startSize { get; set; } = 1;
            public MinMaxGradient startColor { get; set; } = Color.white;
            public float simulationSpeed { get; set; } = 1;
            public bool playOnAwake { get; set; } = true;
            public int maxParticles { get; set; } = 1000;
        }
        public class EmissionModule { public bool enabled { get; set; } = true; public MinMaxCurve rateOverTime { get; set; } = 10; }
        readonly MainModule mainModule = new MainModule();
        readonly EmissionModule emissionModule = new EmissionModule();
        public MainModule main { get { return mainModule; } }
        public EmissionModule emission { get { return emissionModule; } }
        public bool isPlaying { get { return playing && !paused; } }
        public bool isPaused { get { return paused; } }
        public bool isStopped { get { return !playing; } }
        public bool isEmitting { get { return isPlaying; } }
        /// <summary>
        /// No particles are simulated, so this is always 0, while Unity counts live particles.
        /// </summary>
        public int particleCount { get { return 0; } }
        public float time { get; set; }
        public bool loop { get { return main.loop; } set { main.loop = value; } }
        public float duration { get { return main.duration; } }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { playing = true; paused = false; if (withChildren) foreach (ParticleSystem p in Children()) p.Play(false); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { playing = false; paused = false; if (withChildren) foreach (ParticleSystem p in Children()) p.Stop(false); }
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { Stop(withChildren); }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { paused = true; if (withChildren) foreach (ParticleSystem p in Children()) p.Pause(false); }
        /// <summary>
        /// These bodies are empty: nothing is cleared, simulated or emitted, unlike Unity.
        /// </summary>
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public void Emit(int count) { }
        public bool IsAlive() { return isPlaying; }
        public bool IsAlive(bool withChildren) { return isPlaying; }
        IEnumerable<ParticleSystem> Children()
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) yield return p;
        }
    }

}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
}

namespace UnityEngine
{
    public static class StaticBatchingUtility
    {
        // Batching is a rendering optimization: nothing to do without rendering.
        public static void Combine(GameObject staticBatchRoot) { }
    }
}
