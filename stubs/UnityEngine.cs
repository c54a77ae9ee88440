// Stands in for the Unity engine: only what the scripts and src/Play.cs use.
namespace UnityEngine
{
    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct LayerMask { public int value; }
    public enum KeyCode { LeftShift, P }
    public enum CursorLockMode { None, Locked }
    public static class Cursor { public static CursorLockMode lockState; }
    /// <summary>
    /// Returns a Vector3 of the angles, whereas Unity's Euler returns a Quaternion.
    /// </summary>
    public static class Quaternion { public static Vector3 Euler(float x, float y, float z) => new(x, y, z); }
    public static class Debug { public static void Log(object m) => Console.Error.WriteLine(m); }

    public static class Mathf
    {
        public static float Clamp(float v, float min, float max) => Math.Clamp(v, min, max);
        public static float Sqrt(float v) => MathF.Sqrt(v);
    }

    /// <summary>
    /// Fixed at 0.02 s scaled by timeScale, whereas Unity measures the real frame time.
    /// </summary>
    public static class Time { public static float timeScale = 1; public static float deltaTime => 0.02f * timeScale; }
    public static class Application { public static bool quitting; public static void Quit() => quitting = true; }

    public static class Input
    {
        public static List<string> words = [];
        public static float GetAxis(string a) => float.Parse(words.Find(w => w.StartsWith(a + "="))?[(a.Length + 1)..] ?? "0");
        public static bool GetKey(KeyCode k) => GetButtonDown(k.ToString());
        /// <summary>
        /// True on every frame the word is present, whereas Unity's GetKeyDown is true only on the
        /// frame the key goes down.
        /// </summary>
        public static bool GetKeyDown(KeyCode k) => GetKey(k);
        public static bool GetButtonDown(string b) => words.Contains(b);
    }

    public class Transform
    {
        public Vector3 position, localRotation;
        float turn => localRotation.y * MathF.PI / 180;
        public Vector3 forward => new(MathF.Sin(turn), 0, MathF.Cos(turn));
        public Vector3 right => new(MathF.Cos(turn), 0, -MathF.Sin(turn));
        public void Rotate(Vector3 e) => localRotation += e;
    }

    public class GameObject
    {
        public static List<GameObject> scene = [];
        public string name, tag;
        public int layer;
        public bool active = true;
        public GameObject parent;
        public Transform transform = new();
        public List<Component> components;

        public GameObject(string name, params Component[] cs)
        {
            this.name = name;
            foreach (var c in components = new(cs)) c.gameObject = this;
            scene.Add(this);
        }

        public void SetActive(bool a) => active = a;
        public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);
        public static List<T> All<T>() => scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    /// <summary>
    /// Removes the object at once, whereas Unity destroys it after the current Update loop.
    /// </summary>
    public class MonoBehaviour : Component { public static void Destroy(GameObject g) => GameObject.scene.Remove(g); }

    public class Collider : Component
    {
        public Vector3 size = new(1, 1, 1);
        public bool isTrigger;

        static float Out(float v, float c, float s) => MathF.Pow(MathF.Max(MathF.Abs(v - c) - s / 2, 0), 2);
        public float Distance(Vector3 p) => MathF.Sqrt(Out(p.x, transform.position.x, size.x) +
            Out(p.y, transform.position.y, size.y) + Out(p.z, transform.position.z, size.z));
    }

    public class BoxCollider : Collider { }

    public class CharacterController : Collider
    {
        public void Move(Vector3 m)
        {
            transform.position += m;
            foreach (var c in GameObject.All<Collider>())
                if (c != this && !c.isTrigger && c.Distance(transform.position) < 1) transform.position.y = c.transform.position.y + c.size.y / 2 + 1;
        }
    }

    public static class Physics
    {
        public static bool CheckSphere(Vector3 p, float r, LayerMask m) =>
            GameObject.All<Collider>().Any(c => (m.value >> c.gameObject.layer & 1) == 1 && c.Distance(p) <= r);
    }

    public class UnityEvent { public Action calls; public void AddListener(Action a) => calls += a; }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
    public class Button : Component { public UnityEvent onClick = new(); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<string> build;
        /// <summary>
        /// Clears and builds at once, whereas Unity completes LoadScene on the next frame.
        /// </summary>
        public static void LoadScene(string name) { GameObject.scene.Clear(); build(name); }
    }
}
