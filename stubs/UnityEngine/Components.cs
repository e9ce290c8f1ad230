// Stand-in for Unity's built-in components (Camera, Canvas, CanvasGroup, CanvasRenderer, Renderer family, TextMesh, ParticleSystem, Collider, Audio*, Animator, Animation); engine not rebuilt, nothing is drawn or played.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera,
        WorldSpace
    }

    // Screen = world shifted so the camera's position sits at the screen centre (one unit per pixel).
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public RenderTexture targetTexture;

        public static Camera main
        {
            get
            {
                Camera any = null;
                foreach (GameObject root in Engine.RootGameObjects)
                {
                    foreach (Camera c in root.GetComponentsInChildren<Camera>())
                    {
                        if (!c.enabled) continue;
                        if (c.gameObject.tag == "MainCamera") return c;
                        // When no enabled camera is tagged MainCamera, this falls back to the
                        // first enabled camera found in RootGameObjects order, where Unity returns
                        // null.
                        if (any == null) any = c;
                    }
                }
                return any;
            }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            return new Vector3(position.x - p.x + Screen.width / 2f, position.y - p.y + Screen.height / 2f, position.z - p.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            return new Vector3(position.x + p.x - Screen.width / 2f, position.y + p.y - Screen.height / 2f, position.z + p.z);
        }

        public void Render() { }
    }

    public sealed class Canvas : Behaviour
    {
        public Camera worldCamera;
        public float planeDistance = 100f;
        public RenderMode renderMode = RenderMode.ScreenSpaceCamera;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public bool overrideSorting;

        public Canvas rootCanvas
        {
            get
            {
                Canvas top = this;
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    Canvas c = t.gameObject.Find(typeof(Canvas)) as Canvas;
                    if (c != null) top = c;
                }
                return top;
            }
        }

        public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }
        public bool isRootCanvas { get { return rootCanvas == this; } }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
        public bool ignoreParentGroups;
    }

    public sealed class CanvasRenderer : Component
    {
        [SerializeField] private float m_Alpha = 1f;
        [SerializeField] private Color m_Color = Color.white;

        public float GetAlpha() { return m_Alpha; }
        public void SetAlpha(float alpha) { m_Alpha = alpha; }
        public Color GetColor() { return m_Color; }
        public void SetColor(Color color) { m_Color = color; }
        public bool cull { get; set; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
        public ShadowCastingMode shadowCastingMode = ShadowCastingMode.On;
        public bool receiveShadows = true;
        public int sortingOrder;

        public Material sharedMaterial
        {
            get { return material; }
            set { material = value; }
        }
    }

    public sealed class ParticleSystemRenderer : Renderer
    {
    }

    public sealed class MeshRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Vector2 size = Vector2.one;
        public Color color = Color.white;
    }

    public sealed class TextMesh : Component
    {
        public string text;
        public Color color = Color.white;
    }

    public enum ParticleSystemScalingMode
    {
        Hierarchy,
        Local,
        Shape
    }

    public sealed class ParticleSystem : Component
    {
        [SerializeField] private float m_StartLifetime = 5f;
        [SerializeField] private ParticleSystemScalingMode m_ScalingMode = ParticleSystemScalingMode.Local;
        [SerializeField] private float m_Duration = 5f;
        [SerializeField] private bool m_Loop = true;
        private bool _playing;
        private bool _paused;

        public struct MinMaxCurve
        {
            public float constant;

            public MinMaxCurve(float constant) { this.constant = constant; }

            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }

        // A view onto its system, as in Unity: setting a member on a copy changes the system.
        public struct MainModule
        {
            private readonly ParticleSystem _ps;

            internal MainModule(ParticleSystem ps) { _ps = ps; }

            public MinMaxCurve startLifetime
            {
                get { return new MinMaxCurve(_ps.m_StartLifetime); }
                set { _ps.m_StartLifetime = value.constant; }
            }

            public ParticleSystemScalingMode scalingMode
            {
                get { return _ps.m_ScalingMode; }
                set { _ps.m_ScalingMode = value; }
            }

            public float duration
            {
                get { return _ps.m_Duration; }
                set { _ps.m_Duration = value; }
            }

            public bool loop
            {
                get { return _ps.m_Loop; }
                set { _ps.m_Loop = value; }
            }
        }

        public MainModule main { get { return new MainModule(this); } }
        public bool isPlaying { get { return _playing && !_paused; } }
        public bool isPaused { get { return _paused; } }
        public bool isStopped { get { return !_playing; } }

        public void Play() { Play(true); }
        /// <summary>
        /// withChildren is ignored, so child systems are not played, paused or stopped with this
        /// one, unlike Unity.
        /// </summary>
        public void Play(bool withChildren) { _playing = true; _paused = false; }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { _playing = false; _paused = false; }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { if (_playing) _paused = true; }
        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public bool IsAlive() { return IsAlive(true); }
        /// <summary>
        /// No particles are simulated, so a non-looping system counts as dead as soon as it is
        /// asked, where Unity reports it alive while it still emits or has live particles.
        /// </summary>
        public bool IsAlive(bool withChildren) { return _playing && !_paused && m_Loop; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public float time;
        private bool _playing;

        /// <summary>
        /// time never advances, so after a successful Play isPlaying stays true until Stop or Pause
        /// even for a non-looping clip, where Unity turns it false when the clip ends.
        /// </summary>
        public bool isPlaying { get { return _playing; } }

        public void Play() { _playing = clip != null; time = 0f; }
        /// <summary>
        /// The delay is ignored and the clip counts as playing at once.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void Stop() { _playing = false; time = 0f; }
        public void Pause() { _playing = false; }
        public void UnPause() { _playing = clip != null; }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public struct AnimatorStateInfo
    {
        public float length { get { return 0f; } }
        /// <summary>
        /// These are fixed values. normalizedTime is always 1, so code waiting for a state to
        /// finish sees it finished at once. length is 0, and IsName is false for every name.
        /// </summary>
        public float normalizedTime { get { return 1f; } }
        public bool IsName(string name) { return false; }
    }

    // Keeps the parameters it is given; there are no states, so no state is ever current or in transition.
    public sealed class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed = 1f;
        private readonly Dictionary<string, object> _params = new Dictionary<string, object>();

        /// <summary>
        /// No state machine consumes a trigger, so it stays set until ResetTrigger, where Unity
        /// clears it once a transition uses it.
        /// </summary>
        public void SetTrigger(string name) { _params[name] = true; }
        public void ResetTrigger(string name) { _params.Remove(name); }
        public void SetBool(string name, bool value) { _params[name] = value; }
        public bool GetBool(string name) { object v; return _params.TryGetValue(name, out v) && v is bool && (bool)v; }
        public void SetInteger(string name, int value) { _params[name] = value; }
        public int GetInteger(string name) { object v; return _params.TryGetValue(name, out v) && v is int ? (int)v : 0; }
        public void SetFloat(string name, float value) { _params[name] = value; }
        public float GetFloat(string name) { object v; return _params.TryGetValue(name, out v) && v is float ? (float)v : 0f; }
        public bool IsInTransition(int layerIndex) { return false; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        public void Play(string stateName) { }
        public void Play(string stateName, int layer) { }
        public void Play(string stateName, int layer, float normalizedTime) { }
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public sealed class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public float speed = 1f;
        public float time;
        public bool enabled;
        public float weight;

        public float length { get { return clip == null ? 0f : clip.length; } }
        public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
    }

    // Legacy animation: keeps clips and states; playing completes at once (no sampling).
    public sealed class Animation : Behaviour, IEnumerable
    {
        public AnimationClip clip;
        public bool playAutomatically = true;
        private readonly List<AnimationState> _states = new List<AnimationState>();

        /// <summary>
        /// isPlaying and IsPlaying are always false, while Play returns true whenever the clip is
        /// found, so code waiting for a legacy animation to end never waits.
        /// </summary>
        public bool isPlaying { get { return false; } }

        public AnimationState this[string name]
        {
            get { return _states.Find(s => s.name == name); }
        }

        public IEnumerator GetEnumerator()
        {
            if (clip != null && this[clip.name] == null) AddClip(clip, clip.name);
            return _states.ToArray().GetEnumerator();
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            _states.RemoveAll(s => s.name == newName);
            _states.Add(new AnimationState { name = newName, clip = clip });
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = this[name];
            if (s != null) return s.clip;
            return clip != null && clip.name == name ? clip : null;
        }

        public bool Play() { return clip != null; }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation) { return GetClip(animation) != null; }
        public bool Play(string animation, PlayMode mode) { return Play(animation); }
        public void Stop() { }
        public void Stop(string name) { }
        public bool IsPlaying(string name) { return false; }
    }
}
