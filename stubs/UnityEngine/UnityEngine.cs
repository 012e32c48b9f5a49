// A stand-in for the Unity engine, not the engine: only the members that the game's scripts and its
// start call. Engine is the host's side: the list of scenes, the loaded scene's objects and the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		/// <summary>
		/// Compares exactly, unlike Unity's Vector3 equality, which treats vectors closer than a
		/// small tolerance as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override string ToString() => $"({x}, {y}, {z})";
	}
	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() => $"({r}, {g}, {b}, {a})";
	}
	/// <summary>
	/// The arguments are discarded here, whereas Unity's Rect keeps them.
	/// </summary>
	public struct Rect { public Rect(float x, float y, float width, float height) { } }
	public enum KeyCode { Escape }
	public enum EventType { Layout, Repaint }
	public class Event { public EventType type; public static Event current = new Event(); }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Object {
		public string name;
		/// <summary>
		/// Only GameObjects are taken out of the scene at the end of the frame, so destroying a
		/// component here leaves it attached, while Unity removes it.
		/// </summary>
		public static void Destroy(Object o) { Engine.dead.Add(o); }
	}
	// A GameObject is a Component of itself here, so that both share the members below.
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => GetComponent<Transform>();
		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
		public bool CompareTag(string tag) => gameObject.tag == tag;
		/// <summary>
		/// The options are ignored, so a message that no behaviour receives passes silently, where
		/// Unity logs an error for RequireReceiver.
		/// </summary>
		public void SendMessage(string method, object value = null, SendMessageOptions options = 0) {
			foreach (var b in gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, method, value);
		}
		public void BroadcastMessage(string method, object value = null, SendMessageOptions options = 0) {
			SendMessage(method, value);
			foreach (var o in Engine.objects.ToList()) if (o.transform.parent == transform) o.BroadcastMessage(method, value);
		}
	}
	public class GameObject : Component {
		public string tag;
		public List<Component> components = new List<Component>();
		public GameObject(string name) {
			this.name = name;
			gameObject = this;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
	}
	public class Transform : Component {
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public Transform parent;
	}
	public class Collider : Component { public bool enabled = true; }
	public class CharacterController : Collider {
		public Vector3 velocity;
		public void Move(Vector3 motion) {
			transform.position = transform.position + motion;
			velocity = motion * (1 / Time.deltaTime);
		}
	}
	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}
	public class Material : Object { public Texture mainTexture; }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Light : Component { public Color color; }
	public class Camera : Component { public Color backgroundColor; }
	public class TextMesh : Component {
		public string text;
		public Color color = new Color(1, 1, 1, 1);
	}
	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }
	}

	/// <summary>
	/// A fixed 0.02 every frame, unlike Unity's, which is the measured time of the last frame.
	/// </summary>
	public static class Time { public static float deltaTime = 0.02f; }
	public static class Mathf { public static float Clamp01(float value) => Math.Clamp(value, 0, 1); }
	public static class Screen { public static int width = 800, height = 600; }
	public static class GUI {
		public static Color color;
		public static void DrawTexture(Rect position, Texture image) { }
	}
	// The host sets what is down for the next frame; the axes stay as they are set.
	public static class Input {
		public static int mouse = -1;
		public static KeyCode? key;
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool GetMouseButtonDown(int button) => mouse == button;
		public static bool GetKeyDown(KeyCode k) => key == k;
		public static float GetAxis(string axis) => axes.GetValueOrDefault(axis);
	}
	public static class Application {
		public static int loadedLevel;
		public static void LoadLevel(string name) { Engine.next = name; }
		public static void LoadLevel(int index) { LoadLevel(Engine.scenes[index]); }
		public static void Quit() { Engine.quit = true; }
	}

	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static string[] scenes;
		public static Action<string> build;
		public static bool quit;
		internal static string next;
		internal static List<Object> dead = new List<Object>();
		static List<(MonoBehaviour b, IEnumerator e, double t)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();
		static double time;

		public static void Load(string name) {
			int i = Array.IndexOf(scenes, name);
			if (i < 0) { Console.WriteLine("Scene " + name + " is not in the list of scenes"); return; }
			objects.Clear();
			coroutines.Clear();
			Application.loadedLevel = i;
			build(name);
		}
		public static void Frame() {
			time += Time.deltaTime;
			var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in behaviours.Where(b => !b.started)) { b.started = true; Call(b, "Start", null); }
			foreach (var b in behaviours) Call(b, "Update", null);
			var due = coroutines.FindAll(c => c.t <= time);
			coroutines.RemoveAll(due.Contains);
			foreach (var c in due) if (objects.Contains(c.b.gameObject)) Run(c.b, c.e);
			GUI.color = default;
			// As in the engine, OnGUI runs once for each event of the frame: layout, then repaint.
			foreach (var e in new[] { EventType.Layout, EventType.Repaint }) {
				Event.current.type = e;
				foreach (var b in behaviours) Call(b, "OnGUI", null);
			}
			objects.RemoveAll(dead.Contains);
			dead.Clear();
			Input.mouse = -1;
			Input.key = null;
			if (next != null) { var n = next; next = null; Load(n); }
		}
		internal static void Call(MonoBehaviour b, string method, object value) {
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(b, m.GetParameters().Length > 0 ? new[] { value } : null);
		}
		internal static void Run(MonoBehaviour b, IEnumerator e) {
			if (e.MoveNext()) coroutines.Add((b, e, time + ((e.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}
}
