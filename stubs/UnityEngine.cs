// A plain stand-in for the Unity engine: only what src/ and the host in example/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Removes the object at once, where Unity waits until the end of the current frame.
		/// </summary>
		public static void Destroy(GameObject obj) { GameObject.scene.Remove(obj); }

		// A live copy: the tag and each component with its field values.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject(original.tag);
			copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
			copy.components.ForEach(c => c.gameObject = copy);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static T FindObjectOfType<T>() => Live<T>().FirstOrDefault();
		internal static List<T> Live<T>() => GameObject.scene.SelectMany(g => g.components.OfType<T>()).ToList();
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new();
		internal List<Component> components = new();
		public string tag;
		public Transform transform => GetComponent<Transform>();

		// A prefab stays out of the scene, so only its copies play.
		public GameObject(string tag = "Untagged", bool prefab = false) {
			this.tag = tag;
			AddComponent<Transform>();
			if (!prefab) scene.Add(this);
		}

		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal static List<IEnumerator> routines = new();

		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) routines.Add(routine);
		}

		// Messages go by name to the script's private methods.
		internal void Call(string message, params object[] args) {
			// Only non-public methods are found, so a public Update or Start never runs here,
			// while Unity calls them either way.
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
		}
	}

	public class Transform : Component {
		Vector3 local;
		public Transform parent;
		public Quaternion rotation = new(0, 1);

		public Vector3 position {
			// Adds only the parent's position; Unity also applies the parent's rotation and scale.
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}
	}

	public class RectTransform : Transform { }

	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z) {
		public static readonly Vector3 zero = new(0, 0, 0), right = new(1, 0, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
		public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	// A turn about the z axis only, as the scripts keep z at 0.
	public record struct Quaternion(float z, float w) {
		double angle => 2 * Math.Atan2(z, w);
		static Quaternion Turn(double angle) => new((float)Math.Sin(angle / 2), (float)Math.Cos(angle / 2));

		public static Quaternion FromToRotation(Vector3 from, Vector3 to) => Turn(Math.Atan2(to.y, to.x) - Math.Atan2(from.y, from.x));

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => Turn(a.angle + Math.IEEERemainder(b.angle - a.angle, 2 * Math.PI) * Math.Clamp(t, 0, 1));
	}

	public record struct Color(float r, float g, float b, float a) {
		public static readonly Color magenta = new(1, 0, 1, 1), yellow = new(1, 0.92f, 0.016f, 1),
			blue = new(0, 0, 1, 1), green = new(0, 1, 0, 1);
	}

	public static class Time {
		/// <summary>
		/// Fixed for every frame, where Unity's deltaTime varies with the frame.
		/// </summary>
		public const float deltaTime = 0.02f;
		public static float time;
	}

	public static class Input {
		public static Dictionary<string, float> axes = new();
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

	public static class Application {
		// The build settings: each scene's name and what lays it out.
		public static Dictionary<string, Action> levels = new();
		public static string loadedLevelName;
		static HashSet<(CircleCollider2D, CircleCollider2D)> touching = new();

		public static void LoadLevel(string name) {
			GameObject.scene.Clear();
			loadedLevelName = name;
			levels[name]();
		}

		public static void Step() {
			Time.time += Time.deltaTime;
			var scripts = Object.Live<MonoBehaviour>();
			var fresh = scripts.Where(b => !b.started).ToList();
			// Awake waits for the next Step here, while Unity calls it as soon as the component is
			// added or instantiated.
			fresh.ForEach(b => b.Call("Awake"));
			fresh.ForEach(b => { b.started = true; b.Call("Start"); });
			scripts.ForEach(b => b.Call("Update"));
			foreach (var r in MonoBehaviour.routines.ToList())
				if (!(r.Current is WaitForSeconds w && w.until > Time.time) && !r.MoveNext())
					MonoBehaviour.routines.Remove(r);
			foreach (var body in Object.Live<Rigidbody2D>())
				body.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * Time.deltaTime;
			var colliders = Object.Live<CircleCollider2D>();
			var before = touching;
			touching = new();
			foreach (var a in colliders)
				foreach (var b in colliders)
					if (a.gameObject != b.gameObject && (a.transform.position - b.transform.position).magnitude < a.radius + b.radius
						&& touching.Add((a, b)) && !before.Contains((a, b)))
						foreach (var script in a.gameObject.components.OfType<MonoBehaviour>())
							if (a.isTrigger || b.isTrigger) script.Call("OnTriggerEnter2D", b);
							else script.Call("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
		}
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	// Mass 1, no gravity, no drag.
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public void AddForce(Vector2 force) => velocity = new(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
	}

	public class Collider2D : Component { public bool isTrigger; }

	public class CircleCollider2D : Collider2D { public float radius = 0.5f; }

	public class Collision2D { public GameObject gameObject; }

	public class WaitForSeconds {
		public float until;
		public WaitForSeconds(float seconds) => until = Time.time + seconds;
	}
}

namespace UnityEngine.UI {
	public class Slider : Component {
		public float minValue, maxValue;
		public RectTransform fillRect;
		float current;
		public float value { get => current; set => current = Math.Clamp(value, minValue, maxValue); }
	}

	public class Text : Component { public string text; }

	public class Image : Component { public Color color; }
}
