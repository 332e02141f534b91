// A stand-in for the Unity engine: only what the game's scripts, the example and the tests call.
// Engine is the engine's own part: it runs frames and says when two colliders meet.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Removal here is immediate and only for GameObjects, unlike Unity, which defers Destroy
		/// to the end of the frame and also removes a component passed to it.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject g) g.remove();
		}

		// Fields that point at the original or its components point at the copy, as in the engine.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var from = (GameObject)original;
			var copy = new GameObject { tag = from.tag, active = from.active };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			var map = new Dictionary<object, object> { [from] = copy, [from.transform] = copy.transform };
			foreach (var c in from.components) {
				var made = (Component)c.MemberwiseClone();
				made.gameObject = copy;
				copy.components.Add(made);
				map[c] = made;
			}
			foreach (var script in copy.components.OfType<MonoBehaviour>()) {
				script.started = false;
				foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (field.GetValue(script) is object value && map.TryGetValue(value, out var mapped)) field.SetValue(script, mapped);
			}
			return copy;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject() {
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		public bool activeSelf => active && scene.Contains(this);
		public void SetActive(bool value) => active = value;
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.tag == tag && g.activeSelf).ToArray();

		internal void remove() {
			scene.Remove(this);
			foreach (var child in transform.children) child.gameObject.remove();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent { get; private set; }

		// Only the turn about y is followed: the scripts turn nothing else.
		float turn => rotation.eulerAngles.y * MathF.PI / 180;
		public Vector3 forward => new Vector3(MathF.Sin(turn), 0, MathF.Cos(turn));
		public Vector3 right => new Vector3(MathF.Cos(turn), 0, -MathF.Sin(turn));

		public void Rotate(float x, float y, float z) => rotation.eulerAngles += new Vector3(x, y, z);
		/// <summary>
		/// Moving the parent never carries children along here, unlike Unity, and a null parent
		/// throws instead of detaching.
		/// </summary>
		public void SetParent(Transform p) {
			parent = p;
			p.children.Add(this);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		internal void send(string name, params object[] args) {
			if (gameObject.activeSelf && gameObject.components.Contains(this))
				GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
		}
	}

	public class Collider : Component { }

	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;
		/// <summary>
		/// Mass and force mode are ignored, so this acts as on a mass of 1. Engine.Frame then moves
		/// by velocity with no gravity, unlike a default Unity Rigidbody.
		/// </summary>
		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
		public void AddTorque(Vector3 torque) => angularVelocity += torque * Time.deltaTime;
	}

	public class AudioSource : Component {
		public bool isPlaying;
		/// <summary>
		/// The delay is ignored and playback counts as started at once, unlike Unity, which first
		/// waits that many samples.
		/// </summary>
		public void Play(ulong delay) => isPlaying = true;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public static class Random {
		static System.Random draw = new System.Random();
		public static int Range(int min, int max) => draw.Next(min, max);
		public static float Range(float min, float max) => min + (max - min) * draw.Next() / (int.MaxValue - 1);
	}

	public static class Input {
		static HashSet<string> held = new HashSet<string>();
		public static bool GetKey(string name) => held.Contains(name);
		public static void Hold(string name, bool down) { if (down) held.Add(name); else held.Remove(name); }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Engine {
		// Start for each script not yet started, FixedUpdate, the physics step, then Update.
		public static void Frame(float length) {
			Time.deltaTime = length;
			foreach (var s in scripts().Where(s => !s.started && s.gameObject.activeSelf)) {
				s.started = true;
				s.send("Start");
			}
			foreach (var s in scripts()) s.send("FixedUpdate");
			foreach (var body in GameObject.scene.SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
				if (body.gameObject.activeSelf) body.transform.position += body.velocity * length;
			foreach (var s in scripts()) s.send("Update");
		}

		public static void Meet(Collider a, Collider b) {
			foreach (var s in scripts(a.gameObject)) s.send("OnTriggerEnter", b);
			foreach (var s in scripts(b.gameObject)) s.send("OnTriggerEnter", a);
		}

		static List<MonoBehaviour> scripts(GameObject g) => g.components.OfType<MonoBehaviour>().ToList();
		static IEnumerable<MonoBehaviour> scripts() => GameObject.scene.ToList().SelectMany(scripts);
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
