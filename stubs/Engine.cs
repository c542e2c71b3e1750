// Stand-in for the Unity engine, the host's side: runs the frames in Unity's order, the coroutines, the taps,
// the back key and the level loads, and writes what the stand-ins report to standard output.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		/// <summary>
		/// A frame always lasts 0.02 s here, where Unity's frame time varies, and FixedUpdate and
		/// the physics step run exactly once a frame rather than on their own clock.
		/// </summary>
		public const float deltaTime = 0.02f;
		public static int frame;
		public static bool quit;
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wake;
		}

		public static float time => frame * deltaTime;
		public static IEnumerable<GameObject> Live => GameObject.live;

		// Everything goes, and Random starts again from the seed.
		public static void Reset(int seed) {
			foreach (GameObject go in GameObject.live.ToList()) Kill(go);
			routines.Clear();
			PlayerPrefs.values.Clear();
			AppCCloud.boards.Clear();
			Random.generator = new System.Random(seed);
			Input.tapped = Input.back = quit = false;
			Application.pending = Application.loadedLevelName = null;
			frame = 0;
		}

		public static void Frame() {
			// Awake waits for the next Frame here for objects made since, where Unity runs it at
			// once on AddComponent or Instantiate.
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.awoken)) {
				b.awoken = true;
				Call(b, "Awake");
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
			Pass("FixedUpdate");
			Physics2D.Step();
			Pass("Update");
			foreach (Routine routine in routines.Where(r => r.wake <= time + 0.001f).ToList()) Resume(routine);
			Pass("LateUpdate");
			Input.tapped = Input.back = false;
			foreach (GameObject go in GameObject.live.Where(g => g.dying).ToList()) Kill(go);
			if (Application.pending != null) LoadPending();
			frame++;
		}

		// A tap on the named object, or on empty space without a name; false when there is no such object.
		public static bool Tap(string name = null) {
			GameObject target = name == null ? null : GameObject.Find(name);
			if (name != null && !target) return false;
			Input.mousePosition = target ? target.transform.position : new Vector3(0f, 100f, 0f);
			Input.tapped = true;
			Frame();
			return true;
		}

		public static void Back() {
			Input.back = true;
			Frame();
		}

		public static void Wait(float seconds) {
			for (int i = (int)System.Math.Round(seconds / deltaTime); i > 0 && !quit; i--) Frame();
		}

		public static void Report(string what) { System.Console.WriteLine(time.ToString("F2") + " " + what); }

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Resume(routine);
		}

		static void Resume(Routine routine) {
			if (routine.owner.gameObject.dying || !routine.body.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.wake = time + (wait == null ? deltaTime : wait.seconds);
		}

		internal static void Send(GameObject go, string message, object argument) {
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Call(b, message, argument);
		}

		static void Pass(string message) {
			foreach (MonoBehaviour b in Behaviours()) if (b.started) Call(b, message);
		}

		static List<MonoBehaviour> Behaviours() => GameObject.live.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		// Private messages too, as Unity calls them.
		static void Call(MonoBehaviour b, string message, params object[] arguments) {
			if (b.gameObject.dying) return;
			(System.Type, string) key = (b.GetType(), message);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}

		static void LoadPending() {
			string level = Application.pending;
			Application.pending = null;
			foreach (GameObject go in GameObject.live.Where(g => !g.kept).ToList()) Kill(go);
			Levels.Build(level);
			Application.loadedLevelName = level;
			Report("level " + level);
		}

		static void Kill(GameObject go) {
			go.dying = go.destroyed = true;
			foreach (Component component in go.components) component.destroyed = true;
			GameObject.live.Remove(go);
		}
	}
}
