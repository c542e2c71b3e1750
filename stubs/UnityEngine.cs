// Stand-in for the Unity engine (old Unity 4 API), not a rebuild: only the members that src/ and the
// start use. Objects, components and their messages; the frame loop itself is in Engine.cs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		static bool Gone(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static implicit operator bool(Object o) => !Gone(o);
		public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// The rotation is ignored and only a GameObject may be passed, unlike Unity, which applies
		/// the rotation and clones any Object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = ((GameObject)original).Clone();
			clone.transform.position = position;
			return clone;
		}
		// The object goes at the end of the frame; from now on it gets no updates and its coroutines stop.
		public static void Destroy(Object obj) { ((GameObject)obj).dying = true; }
		public static void DontDestroyOnLoad(Object obj) { ((GameObject)obj).kept = true; }
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool dying, kept;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) : this(name, true) { }
		// A prefab is made with isLive false: Find does not see it until it is cloned.
		internal GameObject(string name, bool isLive) {
			this.name = name;
			transform = AddComponent<Transform>();
			if (isLive) live.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(System.Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public Renderer renderer => GetComponent<Renderer>();
		public static GameObject Find(string name) => live.FirstOrDefault(g => !g.dying && g.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => live.Where(g => !g.dying && g.tag == tag).ToArray();

		// Components are copied field by field, as a prefab's are in Unity.
		internal GameObject Clone() {
			GameObject clone = new GameObject(name + "(Clone)") { tag = tag };
			clone.components.Clear();
			foreach (Component component in components)
				clone.components.Add(component.CloneFor(clone));
			clone.transform = clone.GetComponent<Transform>();
			return clone;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(System.Type type) => gameObject.GetComponent(type);
		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		/// <summary>
		/// Field references are copied as they are, while Unity points references to parts of the
		/// cloned object at the clone's own parts.
		/// </summary>
		internal Component CloneFor(GameObject owner) {
			Component clone = (Component)MemberwiseClone();
			clone.gameObject = owner;
			return clone;
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles, localScale = new Vector3(1f, 1f, 1f);
		public Vector3 localPosition { get => position; set => position = value; }
		/// <summary>
		/// Translate adds along world axes, while Unity's default moves along the object's own
		/// rotated axes.
		/// </summary>
		public void Translate(float x, float y, float z) { position += new Vector3(x, y, z); }
		public void Rotate(float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 up => new Vector2(0f, 1f);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3();
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {
		/// <summary>
		/// Identity is all zeros here; Unity's is (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}

	public struct Color {
		public float r, g, b, a;
		public static Color white => new Color { r = 1f, g = 1f, b = 1f, a = 1f };
	}

	public static class Time {
		public static float deltaTime => Engine.deltaTime;
	}

	public static class Random {
		internal static System.Random generator = new System.Random();
		/// <summary>
		/// The float max is never returned here, while Unity's float Range can return it.
		/// </summary>
		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Debug {
		public static void Log(object message) { System.Console.Error.WriteLine(message); }
	}

	public enum KeyCode { Escape }

	// A tap lasts one frame; the back key is down for the frames the host holds it.
	public static class Input {
		public static Vector3 mousePosition;
		internal static bool tapped, back;
		public static bool GetMouseButtonDown(int button) => button == 0 && tapped;
		public static bool GetKey(KeyCode key) => key == KeyCode.Escape && back;
	}

	// The stand-in's screen is measured in world units, so a screen point is the world point.
	public class Camera {
		public static readonly Camera main = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Screen {
		/// <summary>
		/// A fixed 240 dpi, where Unity reads the device's.
		/// </summary>
		public static float dpi = 240f;
	}

	public class Animator : Component {
		public float speed = 1f;
		public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		/// <summary>
		/// A trigger stays true here until set otherwise; Unity resets it when a transition uses
		/// it.
		/// </summary>
		public void SetTrigger(string name) { parameters[name] = true; }
	}

	public class AudioClip : Object {
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) { Engine.Report("sound " + clip.name); }
	}

	public class GUIText : Component {
		public string text = "";
		public bool enabled = true;
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	// Kept in memory for the run; a missing key, or one of the other type, reads 0.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int i ? i : 0;
		public static float GetFloat(string key) => values.TryGetValue(key, out object value) && value is float f ? f : 0f;
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
	}

	public enum RuntimePlatform { Android }

	public static class Application {
		/// <summary>
		/// Always Android here.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static string loadedLevelName;
		internal static string pending;
		// The level is replaced at the end of the frame.
		public static void LoadLevel(string name) { pending = name; }
		public static void Quit() {
			Engine.quit = true;
			Engine.Report("quit");
		}
	}
}
