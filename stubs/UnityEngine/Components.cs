/*
 * Stand-in for the Unity engine (no Unity here): the built-in components the game's scripts use.
 * Nothing is drawn or heard; each keeps the state the scripts set so that a host can read it.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetVector(string name, Vector4 value) { vectors[name] = value; }
        public Vector4 GetVector(string name) { return vectors.TryGetValue(name, out Vector4 v) ? v : new Vector4(0, 0, 0, 0); }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out float f) ? f : 0f; }
    }

    public static class Shader
    {
        static readonly HashSet<string> keywords = new HashSet<string>();

        public static void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { keywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
        internal static void Reset() { keywords.Clear(); }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
        public int sortingOrder;
        public string sortingLayerName = "Default";
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// No clip is needed here, and isPlaying stays true until Stop is called. In Unity,
        /// isPlaying turns false by itself once a non-looping clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        /// <summary>
        /// The withChildren argument is ignored and only this system stops. Unity also stops child
        /// particle systems when it is true.
        /// </summary>
        public void Stop(bool withChildren) { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        /// <summary>How many times the animator was reset to its first state.</summary>
        public int rebinds { get; private set; }
        public void Rebind() { rebinds++; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public bool Intersects(Bounds o)
        {
            return Mathf.Abs(center.x - o.center.x) * 2 <= Mathf.Abs(size.x) + Mathf.Abs(o.size.x)
                && Mathf.Abs(center.y - o.center.y) * 2 <= Mathf.Abs(size.y) + Mathf.Abs(o.size.y)
                && Mathf.Abs(center.z - o.center.z) * 2 <= Mathf.Abs(size.z) + Mathf.Abs(o.size.z);
        }
    }

    /// <summary>An orthographic camera mapping the screen onto the world around its position.</summary>
    public class Camera : Behaviour
    {
        float? aspectSet;
        public float orthographicSize = 5f;

        public float aspect
        {
            get { return aspectSet ?? (float)Screen.width / Screen.height; }
            set { aspectSet = value; }
        }

        /// <summary>The enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));
            }
        }

        /// <summary>
        /// Every camera is treated as orthographic and unrotated, with p.z added to the camera's z.
        /// In Unity, a perspective camera or a rotated camera maps screen points differently.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(
                c.x + (p.x - Screen.width / 2f) * 2 * orthographicSize * aspect / Screen.width,
                c.y + (p.y - Screen.height / 2f) * 2 * orthographicSize / Screen.height,
                c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(
                Screen.width / 2f + (p.x - c.x) * Screen.width / (2 * orthographicSize * aspect),
                Screen.height / 2f + (p.y - c.y) * Screen.height / (2 * orthographicSize),
                p.z - c.z);
        }
    }
}
