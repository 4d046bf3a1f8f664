// Stand-in for the UnityEngine API: the engine is not rebuilt here. It holds only the types and
// members that the game scripts and the example host call: a fixed 0.02 s frame, messages found by
// name, sphere triggers, a GUI pass that records its buttons, PlayerPrefs in a plain text file, and
// a text view of the screen in place of a renderer. Engine is the host's side of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
		public override string ToString() { return string.Format("({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public override string ToString() { return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}
		static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public class Object {
		public string name;
		/// <summary>
		/// Only GameObjects can be cloned in this stub, and any other Object fails the cast.
		/// Unity's Instantiate also clones components and other objects.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Engine.Instantiate((GameObject)original, position, rotation);
		}
		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}
		/// <summary>
		/// A component passed here fails the cast, while Unity's Destroy removes a component from
		/// its object.
		/// </summary>
		public static void Destroy(Object obj, float t) {
			Engine.Destroy((GameObject)obj, t);
		}
		internal Object Copy() { return (Object)MemberwiseClone(); }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;
		// A new object joins the loaded scene, as in the engine; Engine.Prefab takes it out again.
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes: no OnEnable or OnDisable is sent, as Unity would send.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component { return (T)components.FirstOrDefault(c => c is T); }
		/// <summary>
		/// The name is compared whole, so a path with slashes finds nothing here, while Unity's
		/// Find walks such a path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		// A child's position is its parent's plus its own offset.
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 kept = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = kept;
			}
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		/// <summary>
		/// Nothing in this stub reads angularVelocity, so bodies never turn, while Unity's physics
		/// rotates them.
		/// </summary>
		public Vector3 angularVelocity;
	}

	// A trigger sphere around its object's position.
	public class Collider : Component {
		/// <summary>
		/// Every collider here has a sphere radius, while Unity's Collider base class has none and
		/// only SphereCollider does.
		/// </summary>
		public float radius = 0.5f;
	}

	public class Material {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class AudioSource : Component {
		public int plays;
		/// <summary>
		/// Play only counts calls in this stub and makes no sound.
		/// </summary>
		public void Play() { plays++; }
	}

	public class GUIText : Component {
		public string text = "";
	}

	// pixelInset is in screen pixels, origin bottom left, as touches are.
	public class GUITexture : Component {
		public Rect pixelInset;
		public bool HitTest(Vector2 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class Texture : Object {
	}

	public class GUIStyle {
	}

	public class GUISkin {
		public GUIStyle button;
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();
		// The buttons drawn in the last pass, by texture name; rects have their origin top left.
		public static readonly List<(string name, Rect rect)> buttons = new List<(string, Rect)>();
		// A tap waiting for the next pass; the first button drawn under it uses it up.
		public static Vector2? tap;
		public static bool Button(Rect position, Texture image) {
			buttons.Add((image?.name, position));
			if (tap == null || !position.Contains(tap.Value)) {
				return false;
			}
			tap = null;
			return true;
		}
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 480;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return min < max ? random.Next(min, max) : min; }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
		public static Vector3 insideUnitSphere {
			get {
				Vector3 v;
				do {
					v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
				} while (v.sqrMagnitude > 1);
				return v;
			}
		}
	}

	// Saved values as key=value lines in PLAYERPREFS_FILE, else playerprefs.txt in the working folder.
	public static class PlayerPrefs {
		static string path;
		static Dictionary<string, int> values;
		static Dictionary<string, int> Values() {
			string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
			if (file != path) {
				path = file;
				values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			}
			return values;
		}
		public static int GetInt(string key) { return Values().TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) {
			Values()[key] = value;
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application {
		public static int loadedLevel { get { return Engine.level; } }
		public static string loadedLevelName { get { return Engine.scenes[Engine.level].name; } }
		public static void LoadLevel(int index) { Engine.pending = index; }
		public static void LoadLevel(string name) { Engine.pending = Engine.scenes.FindIndex(s => s.name == name); }
		public static void Quit() { Engine.quit = true; }
	}

	// The host's side of the stand-in: it registers scenes, loads one, steps frames and reads the screen.
	public static class Engine {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
		}

		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static int level;
		internal static int? pending;
		static double clock;
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(GameObject obj, double at)> doomed = new List<(GameObject, double)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		// Scenes get build indices in the order they are added.
		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

		public static void Load(string name) {
			Application.LoadLevel(name);
			LoadPending();
		}

		// Takes an object and its children out of the scene, to be instantiated later.
		public static GameObject Prefab(GameObject root) {
			foreach (GameObject o in Tree(root)) {
				objects.Remove(o);
			}
			return root;
		}

		public static void Step() {
			// Every frame is one fixed 0.02 s step times timeScale. Unity measures real frame time
			// and runs FixedUpdate on its own schedule, which can be zero or several times a
			// frame.
			Time.deltaTime = 0.02f * Time.timeScale;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			if (Time.timeScale > 0) {
				Send("FixedUpdate");
				Physics();
			}
			Send("Update");
			foreach (Routine r in routines.ToList()) {
				// A coroutine on an inactive object waits here and resumes when the object is
				// reactivated. Unity stops the coroutines of a deactivated object.
				if (r.owner.gameObject.activeInHierarchy && clock >= r.at - 1e-6 && !Advance(r)) {
					routines.Remove(r);
				}
			}
			// A tap gets a pass of its own, as an input event does; the repaint pass follows.
			if (GUI.tap != null) {
				GUI.buttons.Clear();
				Send("OnGUI");
				GUI.tap = null;
			}
			GUI.buttons.Clear();
			Send("OnGUI");
			foreach (var d in doomed.Where(d => d.at <= clock + 1e-6).ToList()) {
				doomed.Remove(d);
				foreach (GameObject o in Tree(d.obj)) {
					o.destroyed = true;
					objects.Remove(o);
				}
			}
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
			LoadPending();
		}

		public static string Show() {
			StringBuilder s = new StringBuilder();
			s.AppendLine(string.Format("scene {0} {1}  timeScale {2}  volume {3}", level, Application.loadedLevelName, Time.timeScale, AudioListener.volume));
			s.AppendLine("buttons: " + string.Join(", ", GUI.buttons.Select(b => b.name)));
			foreach (GameObject o in objects.Where(o => o.activeInHierarchy)) {
				GUIText text = o.guiText;
				Renderer renderer = o.GetComponent<Renderer>();
				AudioSource audio = o.GetComponent<AudioSource>();
				s.AppendLine(string.Format("  {0} [{1}] {2}{3}{4}{5}", o.name, o.tag, o.transform.position, text == null ? "" : " \"" + text.text + "\"",
					renderer == null ? "" : " offset " + renderer.material.mainTextureOffset, audio == null ? "" : " played " + audio.plays));
			}
			return s.ToString();
		}

		static void LoadPending() {
			if (pending == null) {
				return;
			}
			int index = pending.Value;
			pending = null;
			if (index < 0 || index >= scenes.Count) {
				Debug.Log("Scene " + index + " is not registered");
				return;
			}
			foreach (GameObject o in objects) {
				o.destroyed = true;
			}
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			touching.Clear();
			GUI.buttons.Clear();
			level = index;
			scenes[index].build();
		}

		static IEnumerable<GameObject> Tree(GameObject root) {
			return new[] { root }.Concat(root.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));
		}

		static IEnumerable<T> Live<T>() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>();
		}

		// Start goes first to every script that has not had it, including those that Start creates.
		static void Send(string message, params object[] args) {
			// Awake and OnEnable are not sent in this stub, unlike Unity.
			MonoBehaviour fresh;
			while ((fresh = Live<MonoBehaviour>().FirstOrDefault(m => !m.started)) != null) {
				fresh.started = true;
				Call(fresh, "Start");
			}
			foreach (MonoBehaviour m in Live<MonoBehaviour>().ToList()) {
				if (m.started && m.gameObject.activeInHierarchy) {
					Call(m, message, args);
				}
			}
		}

		static void Call(MonoBehaviour target, string message, params object[] args) {
			Type type = target.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method)) {
				method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null);
				messages[(type, message)] = method;
			}
			try {
				method?.Invoke(target, args);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}

		static void Physics() {
			foreach (Rigidbody body in Live<Rigidbody>()) {
				body.transform.position += body.velocity * Time.deltaTime;
			}
			List<Collider> colliders = Live<Collider>().ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					float reach = a.radius + b.radius;
					if ((a.transform.position - b.transform.position).sqrMagnitude < reach * reach) {
						now.Add((a, b));
					}
				}
			}
			// Any two overlapping colliders get OnTriggerEnter here, even with no Rigidbody. Unity
			// sends trigger messages only when a Rigidbody takes part and one collider is a
			// trigger.
			foreach ((Collider a, Collider b) in now.Where(p => !touching.Contains(p)).ToList()) {
				SendTo(a.gameObject, b);
				SendTo(b.gameObject, a);
			}
			touching = now;
		}

		static void SendTo(GameObject target, Collider other) {
			foreach (MonoBehaviour m in target.components.OfType<MonoBehaviour>().ToList()) {
				if (m.started && target.activeInHierarchy) {
					Call(m, "OnTriggerEnter", other);
				}
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
			Routine r = new Routine { owner = owner, body = body };
			if (Advance(r)) {
				routines.Add(r);
			}
		}

		static bool Advance(Routine r) {
			if (!r.body.MoveNext()) {
				return false;
			}
			r.at = clock + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			return true;
		}

		internal static void Destroy(GameObject obj, float t) { doomed.Add((obj, clock + t)); }

		// Clones an object with its children and components; fields that pointed inside the
		// original point at the matching parts of the clone, which joins the scene.
		internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			foreach (GameObject o in Tree(original)) {
				GameObject clone = new GameObject(o == original ? o.name + "(Clone)" : o.name) { tag = o.tag };
				clone.SetActive(o.activeSelf);
				map[o] = clone;
				map[o.transform] = clone.transform;
				if (o != original) {
					clone.transform.parent = (Transform)map[o.transform.parent];
				}
				clone.transform.localPosition = o == original ? position : o.transform.localPosition;
				clone.transform.rotation = o == original ? rotation : o.transform.rotation;
				foreach (Component c in o.components.Skip(1)) {
					Component copy = (Component)c.Copy();
					copy.gameObject = clone;
					clone.components.Add(copy);
					map[c] = copy;
				}
			}
			foreach (Component copy in map.Values.OfType<Component>().Where(c => !(c is Transform))) {
				if (copy is MonoBehaviour m) {
					m.started = false;
				}
				for (Type t = copy.GetType(); t != typeof(Component); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						f.SetValue(copy, Remap(f.GetValue(copy), map));
					}
				}
			}
			return (GameObject)map[original];
		}

		static object Remap(object value, Dictionary<Object, Object> map) {
			if (value is Object[] array) {
				Array copy = (Array)array.Clone();
				for (int i = 0; i < array.Length; i++) {
					copy.SetValue(Remap(array[i], map), i);
				}
				return copy;
			}
			return value is Object o && map.TryGetValue(o, out Object clone) ? clone : value;
		}
	}
}
