// A plain stand-in for the Unity engine and the headset, which cannot run here: only the members that
// src/ and Program.cs call.
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => default;
        public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
        public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + -1 * b;
        public static Vector3 operator *(float d, Vector3 a) => new(d * a.x, d * a.y, d * a.z);
        public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a, b);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new(0, 0, 0, 1);
        public static implicit operator N.Quaternion(Quaternion q) => new(q.x, q.y, q.z, q.w);
        public static implicit operator Quaternion(N.Quaternion q) => new(q.X, q.Y, q.Z, q.W);
        public static Quaternion operator *(Quaternion a, Quaternion b) => N.Quaternion.Multiply(a, b);
        public static Vector3 operator *(Quaternion q, Vector3 v) => N.Vector3.Transform(v, q);
        // In degrees, turning about z, then x, then y.
        public static Quaternion Euler(float x, float y, float z) => N.Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree);
        const float Degree = MathF.PI / 180;
        public static Quaternion Inverse(Quaternion q) => N.Quaternion.Inverse(q);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2}, {w:F2})");
    }

    public static class Mathf { public static float Abs(float f) => Math.Abs(f); }
    public static class Time { public static float deltaTime; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    /// <summary>
    /// Only these six key codes exist here, while Unity's KeyCode has many more.
    /// </summary>
    public enum KeyCode { F, Tab, R, P, S, M }
    public static class Input
    {
        public static List<KeyCode> keys = new();
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }
    public class Renderer : Component { public bool enabled = true; }
    public class MeshRenderer : Renderer { }
    public class MonoBehaviour : Component { internal bool started; }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new(1, 1, 1);
        Transform parent;
        List<Transform> children = new();
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// A null parent throws here, while Unity detaches the object. The old parent's children
        /// list is also never shortened, while Unity removes the child from it.
        /// </summary>
        public void SetParent(Transform p)
        {
            var (worldPosition, worldRotation) = (position, rotation);
            (parent = p).children.Add(this);
            (position, rotation) = (worldPosition, worldRotation);
        }
        /// <summary>
        /// World position here ignores the parents' scale, while Unity scales localPosition by each
        /// parent's scale.
        /// </summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }
        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }
    }

    public class GameObject
    {
        public string name;
        public Transform transform;
        internal List<Component> components = new();
        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); Engine.scene.Add(this); }
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);
    }

    // The scene, and its frame: each script's Start runs once before its first Update.
    public static class Engine
    {
        public static List<GameObject> scene = new();
        public static void Frame(float deltaTime, List<KeyCode> keys)
        {
            (Time.deltaTime, Input.keys) = (deltaTime, keys);
            var scripts = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var s in scripts.Where(s => !s.started)) { s.started = true; Call(s, "Start"); }
            foreach (var s in scripts) Call(s, "Update");
        }
        static void Call(object script, string name) =>
            script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }
}

namespace UnityEngine.XR
{
    public enum XRNode { CenterEye }
    // The headset: the head's pose as the host sets it.
    public static class InputTracking
    {
        public static Vector3 headPosition;
        public static Quaternion headRotation = Quaternion.identity;
        public static bool disablePositionalTracking;
        public static Vector3 GetLocalPosition(XRNode node) => headPosition;
        public static Quaternion GetLocalRotation(XRNode node) => headRotation;
    }
}
