// Stand-in for the Unity engine's camera, input, 2D physics, rendering, animation, audio and
// assets: plain data with only the members that the game's scripts call. Nothing is drawn or heard;
// audio prints "sound: ..." lines instead.
using System;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    /// <summary>An orthographic camera: orthographicSize is half the view's height in world units.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f;

        public static Camera main
        {
            get
            {
                foreach (GameObject gameObject in Engine.objects)
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (camera != null && camera.enabled && gameObject.activeInHierarchy && gameObject.CompareTag("MainCamera"))
                        return camera;
                }
                return null;
            }
        }

        private float unitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (screen.x - Screen.width / 2f) * unitsPerPixel, centre.y + (screen.y - Screen.height / 2f) * unitsPerPixel, centre.z + screen.z);
        }

        /// <summary>For the host, which places the pointer by world point.</summary>
        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            Vector3 centre = transform.position;
            return new Vector3(Screen.width / 2f + (world.x - centre.x) / unitsPerPixel, Screen.height / 2f + (world.y - centre.y) / unitsPerPixel, 0f);
        }
    }

    /// <summary>The left mouse button and the pointer, set by the host before each frame.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        private static bool _held;
        private static bool _wasHeld;

        public static void SetMouse(Vector3 position, bool held)
        {
            mousePosition = position;
            _held = held;
        }

        public static bool GetMouseButton(int button) { return button == 0 && _held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && _held && !_wasHeld; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !_held && _wasHeld; }

        internal static void EndFrame() { _wasHeld = _held; }
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        public Vector2 offset;

        /// <summary>Whether the world point lies in the box, turned and scaled with its object.</summary>
        internal bool Holds(Vector2 point)
        {
            Quaternion q = transform.rotation;
            float angle = 2f * Mathf.Atan2(q.z, q.w);
            float dx = point.x - transform.position.x;
            float dy = point.y - transform.position.y;
            float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
            float x = (dx * cos + dy * sin) / transform.localScale.x;
            float y = (dy * cos - dx * sin) / transform.localScale.y;
            return Math.Abs(x - offset.x) <= size.x / 2f && Math.Abs(y - offset.y) <= size.y / 2f;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>
        /// A point query: the first enabled box of an active object that holds origin. The
        /// direction is not used; the game only casts with a zero one.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            foreach (GameObject gameObject in Engine.objects)
            {
                BoxCollider2D box = gameObject.GetComponent<BoxCollider2D>();
                if (box != null && box.enabled && gameObject.activeInHierarchy && box.Holds(origin))
                    return new RaycastHit2D { collider = box };
            }
            return new RaycastHit2D();
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
        public Sprite sprite;
        public int sortingOrder;
        public Color color = Color.white;
    }

    /// <summary>Remembers the state it was last told to play.</summary>
    public class Animator : Behaviour
    {
        public string state = "";

        public void Play(string stateName) { state = stateName; }
        public void Play(string stateName, int layer, float normalizedTime) { state = stateName; }
    }

    public class AnimationCurve
    {
        private readonly float _timeStart, _valueStart, _timeEnd, _valueEnd;

        private AnimationCurve(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            _timeStart = timeStart; _valueStart = valueStart; _timeEnd = timeEnd; _valueEnd = valueEnd;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(timeStart, valueStart, timeEnd, valueEnd);
        }

        /// <summary>Clamped at both ends, as a curve's ends are held.</summary>
        public float Evaluate(float time)
        {
            float t = Mathf.Clamp01((time - _timeStart) / (_timeEnd - _timeStart));
            return _valueStart + (_valueEnd - _valueStart) * t;
        }
    }

    public class ParticleSystem : Component
    {
        public float emissionRate;
    }

    public class TextAsset : Object
    {
        public readonly string text;

        public TextAsset(string text) { this.text = text; }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound: " + clip.name + (loop ? " (loop)" : ""));
        }

        public void Stop()
        {
            if (isPlaying)
                Console.WriteLine("sound: stop " + clip.name);
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip oneShot) { Console.WriteLine("sound: " + oneShot.name); }
    }

    public enum TextAnchor { MiddleLeft, MiddleRight, LowerCenter }

    public static class Debug
    {
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>Set by Quit; the host ends after the frame, as Unity quits at the frame's end.</summary>
        public static bool quitRequested;

        public static void Quit() { quitRequested = true; }
    }
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement { }
