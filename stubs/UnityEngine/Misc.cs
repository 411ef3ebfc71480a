// Stands in for the Unity engine: rendering, audio, animation, physics, input and device parts, kept as
// plain no-ops that hold the values the game sets.
using System.Collections.Generic;

namespace UnityEngine
{
    public class TrackedReference
    {
        public static implicit operator bool(TrackedReference r) => r != null;
    }

    public class AnimationState : TrackedReference
    {
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public enum WrapMode { Loop = 2 }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public void AddClip(AnimationClip clip, string newName) => clips[newName] = clip;
        public AnimationClip GetClip(string name) => clips.TryGetValue(name, out var c) ? c : null;
        /// <summary>
        /// Nothing is played: Play is true only when a clip was added under that name, and
        /// CrossFade does nothing.
        /// </summary>
        public bool Play(string animation) => clips.ContainsKey(animation);
        public void CrossFade(string animation) { }
        public AnimationState this[string name] => clips.ContainsKey(name) ? states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState() : null;
    }

    public class Animator : Behaviour
    {
        public void SetInteger(string name, int value) { }
    }

    public struct AnimatorStateInfo { }

    public class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float pitch { get; set; } = 1;
        public float spatialBlend { get; set; }
        public float volume { get; set; } = 1;
        public void Play() { }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public enum CameraClearFlags { Depth = 3 }
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1 }

    public class Camera : Behaviour
    {
        public CameraClearFlags clearFlags { get; set; }
        public int cullingMask { get; set; }
        public float depth { get; set; }
        public float nearClipPlane => 0.3f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5;
        public Rect pixelRect { get; set; }
        public RenderTexture targetTexture { get; set; }
        public void Render() { }
        /// <summary>
        /// Both conversions return the point unchanged, unlike Unity, which maps it through the
        /// camera's projection and viewport.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) => p;
        public Vector3 WorldToScreenPoint(Vector3 p) => p;
        /// <summary>
        /// This takes the first enabled camera on an active object whatever its tag, unlike Unity,
        /// which looks for a camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (var g in EngineHost.ActiveObjects()) if (g.Get(typeof(Camera)) is Camera c && c.enabled) return c;
                return null;
            }
        }
    }

    public class Canvas : Behaviour
    {
        public bool overrideSorting { get; set; }
        public RenderMode renderMode { get; set; }
        public float scaleFactor { get; set; } = 1;
        public int sortingOrder { get; set; }
        public Camera worldCamera { get; set; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
        public bool blocksRaycasts { get; set; } = true;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger => false;
    }
    public class MeshCollider : Collider { }

    public class MeshFilter : Component
    {
        Mesh m;
        public Mesh mesh => m ??= new Mesh();
    }

    public class Renderer : Component
    {
        public Material[] materials { get; set; } = new Material[0];
        public int sortingOrder { get; set; }
    }
    public class MeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class Physics
    {
        /// <summary>
        /// Every query returns an empty array, unlike Unity, which tests the scene's colliders.
        /// </summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) => new Collider[0];
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) => new RaycastHit[0];
        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance, int layerMask) => new RaycastHit[0];
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void BlitMultiTap(Texture source, RenderTexture dest, Material mat, params Vector2[] offsets) { }
    }

    public enum KeyCode { Escape = 27, C = 99, D = 100, E = 101, G = 103, R = 114, S = 115, T = 116, W = 119, X = 120, Z = 122 }
    public enum TouchPhase { Began = 0, Moved = 1, Ended = 3, Canceled = 4 }
    public enum TouchScreenKeyboardType { ASCIICapable = 1, NumberPad = 4, PhonePad = 5, NamePhonePad = 6 }

    public struct Touch
    {
        public int fingerId => 0;
        public TouchPhase phase => TouchPhase.Began;
        public Vector2 position => Vector2.zero;
    }

    public static class Input
    {
        static readonly LocationService gps = new LocationService();
        public static bool GetKeyDown(KeyCode key) => EngineHost.keysDown.Contains(key);
        /// <summary>
        /// No mouse or touch input exists here: a button release is always false and the touch
        /// count always 0.
        /// </summary>
        public static bool GetMouseButtonUp(int button) => false;
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => default;
        public static LocationService location => gps;
    }

    public enum LocationServiceStatus { Stopped = 0, Running = 2, Failed = 3 }

    public struct LocationInfo
    {
        public float altitude => 0;
        public float latitude, longitude;
    }

    // The phone's GPS: starting the service runs with the fix "location=<lat>,<lon>" from the phone stand-in's
    // settings (EngineHost.AndroidSettingsPath); without that key it fails.
    public class LocationService
    {
        static string Fix => AndroidJavaObject.Settings().TryGetValue("location", out var v) ? v : null;
        public bool isEnabledByUser => Fix != null;
        public LocationServiceStatus status { get; private set; }
        public LocationInfo lastData { get; private set; }
        public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters)
        {
            var f = Fix?.Split(',');
            // The status goes straight to Running or Failed, unlike Unity, which first reports
            // Initializing.
            status = f == null ? LocationServiceStatus.Failed : LocationServiceStatus.Running;
            if (f != null) lastData = new LocationInfo { latitude = float.Parse(f[0], System.Globalization.CultureInfo.InvariantCulture), longitude = float.Parse(f[1], System.Globalization.CultureInfo.InvariantCulture) };
        }
        public void Stop() => status = LocationServiceStatus.Stopped;
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 750 by 1334, unlike Unity, which reports the actual screen.
        /// </summary>
        public static int width => 750;
        public static int height => 1334;
        public static int sleepTimeout { get; set; }
    }

    public static class QualitySettings { public static int vSyncCount { get; set; } }
    public static class SystemInfo { public static bool supportsImageEffects => false; }

    public struct NetworkPlayer { public string ipAddress => "127.0.0.1"; }
    public static class Network { public static NetworkPlayer player => default; }

    public struct UIVertex
    {
        public Vector3 position;
        public Vector2 uv1;
    }
}
