// Stand-in of the Unity engine: engine components and assets. Art is blank: textures, sprites, clips and fonts carry
// a name and sizes only. Renderer bounds have a settable size; Animator/Animation state time advances with the game clock.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float aspect = 16f / 9f;
        public RenderTexture targetTexture;

        // The enabled, active camera tagged "MainCamera" (set tag=MainCamera in a view file).
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.AllLive(false))
                    if (go.tag == "MainCamera" && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }
        public void Render() { }
        /// <summary>
        /// The screen point is ignored: every ray starts at the camera and runs along its forward
        /// axis, where Unity casts through the given pixel.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, transform.forward); }
    }

    public class Renderer : Component
    {
        // Size of the mesh in local units; the world bounds scale with the transform. Settable in a view file (size=x,y,z).
        public Vector3 size = Vector3.one;
        public bool enabled = true;
        Material m_shared = new Material();
        [NonSerialized] Material m_instance;

        public Bounds bounds { get { return new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale)); } }
        public Material sharedMaterial { get { return m_shared; } set { m_shared = value; m_instance = null; } }
        public Material material
        {
            get
            {
                if (m_instance == null && m_shared != null) { m_instance = new Material(m_shared); m_shared = m_instance; }
                return m_instance;
            }
            set { m_shared = m_instance = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Material() { name = "Default-Material"; }
        public Material(Material source) { name = source.name + " (Instance)"; color = source.color; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 64;
        public virtual int height { get; set; } = 64;
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
        /// <summary>
        /// ReadPixels and Apply do nothing, so a captured texture stays blank; Unity copies pixels
        /// from the active render target.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public RenderTexture() { }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture = new Texture2D();
        public Rect rect { get { return new Rect(0, 0, texture.width, texture.height); } }
    }

    public struct CharacterInfo
    {
        public int index, size, advance;
    }

    // Text metrics of the stand-in: a fixed advance per character, half the font size for ASCII and the full size otherwise.
    public class Font : Object
    {
        public void RequestCharactersInTexture(string characters, int size) { }
        /// <summary>
        /// Every character reports success with made-up metrics; Unity returns false for characters
        /// not yet in the font texture.
        /// </summary>
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            info = new CharacterInfo { index = ch, size = size, advance = Advance(ch, size) };
            return true;
        }
        internal static int Advance(char ch, int size) { return ch < 128 ? (size + 1) / 2 : size; }
    }

    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true once set because nothing ends playback; in Unity it turns false
        /// when the clip finishes.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
    }

    public class AnimationClip : Object
    {
        public float length = 1f;
    }

    public struct AnimatorStateInfo
    {
        internal string name;
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public bool IsName(string n) { return name == n || name != null && name.EndsWith("." + n); }
    }

    // State time runs as speed * dt / stateLength (1 s unless a view file sets Animator.stateLength).
    public class Animator : Behaviour, IFrameTicked
    {
        public float speed = 1f;
        public float stateLength = 1f;
        string state = "";
        float normalized;

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
            normalized = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
        }
        /// <summary>
        /// The state switches at once with no blend, and the layer is ignored; Unity fades over
        /// transitionDuration.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName, -1, 0f); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer, 0f); }
        public void Update(float deltaTime) { Tick(deltaTime); }
        void IFrameTicked.Tick(float dt) { Tick(dt); }
        void Tick(float dt) { normalized += speed * dt / Length(); }

        float Length() { return stateLength > 0 ? stateLength : 1f; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { name = state, normalizedTime = normalized, length = Length() };
        }
    }

    public class AnimationState
    {
        public string name;
        public float length = 1f;
        public float time;
        public float speed = 1f;
        public float normalizedTime { get { return length > 0 ? time / length : 1f; } }
    }

    // Legacy animation: Play(name) starts that state's time; states are made on first use with a length of 1 s.
    public class Animation : Behaviour, IFrameTicked
    {
        [NonSerialized] readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        [NonSerialized] AnimationState current;

        public AnimationState this[string name]
        {
            get
            {
                if (states.TryGetValue(name, out AnimationState s)) return s;
                s = new AnimationState { name = name };
                states[name] = s;
                return s;
            }
        }
        public bool Play(string animation)
        {
            // Play always returns true, even for a name with no clip, where Unity returns false.
            current = this[animation];
            current.time = 0;
            return true;
        }
        void IFrameTicked.Tick(float dt) { if (current != null) current.time += current.speed * dt; }
    }

    public class ParticleSystem : Component
    {
        bool playing;
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public sealed class Canvas : Behaviour { }

    public sealed class CanvasGroup : Component
    {
        public bool blocksRaycasts = true;
    }
}
