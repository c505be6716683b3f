// A plain stand-in for the Unity engine: only the members that src/ and Example.cs call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class RequireComponent : Attribute { public RequireComponent (Type type) { } }
	public class ExecuteInEditMode : Attribute { }
	public struct Color { public float r, g, b; }
	public struct Quaternion { public static Quaternion identity; }
	public record struct Vector3 (float x, float y, float z);
	public record struct Vector2 (float x, float y) {
		/// <summary>
		/// A zero vector turns to NaN here, while Unity sets too-small vectors to zero.
		/// </summary>
		public void Normalize () { float m = (float) Math.Sqrt (x * x + y * y); x /= m; y /= m; }
		public static Vector2 operator * (Vector2 v, float f) => new Vector2 (v.x * f, v.y * f);
		public static Vector2 operator * (float f, Vector2 v) => v * f;
	}
	public static class Mathf {
		public const float PI = (float) Math.PI;
		public static float Sin (float f) => (float) Math.Sin (f);
		public static float Cos (float f) => (float) Math.Cos (f);
	}
	public static class Random {
		static System.Random random = new ();
		public static Vector3 onUnitSphere { get {
			float z = (float) random.NextDouble () * 2 - 1, a = (float) random.NextDouble () * 2 * Mathf.PI, s = (float) Math.Sqrt (1 - z * z);
			return new Vector3 (s * Mathf.Cos (a), s * Mathf.Sin (a), z);
		} }
		public static int Range (int min, int max) => random.Next (min, max);
	}
	/// <summary>
	/// A writable field here; Unity's Time.time is read-only and set by the engine.
	/// </summary>
	public static class Time { public static float time; }

	public class GameObject {
		public static List<GameObject> scene = new ();
		public string name, tag;
		public Transform transform = new ();
		public List<Component> components = new ();
		public GameObject (string name, params Type[] components) {
			this.name = name;
			foreach (var type in components) { var c = (Component) Activator.CreateInstance (type); c.gameObject = this; this.components.Add (c); }
			scene.Add (this);
		}
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public static GameObject Find (string name) => scene.Find (o => o.name == name);
		public static GameObject FindGameObjectWithTag (string tag) => scene.Find (o => o.tag == tag);
		public void SendMessage (string methodName, object value = null) {
			foreach (var c in components) { c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, value == null ? null : new[] { value }); }
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public T[] GetComponents<T> () => gameObject.components.OfType<T> ().ToArray ();
		public T GetComponentInChildren<T> () => GetComponent<T> ();
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject (original.name + "(Clone)") { tag = original.tag, transform = { position = position } };
			foreach (var c in original.components) { var clone = (Component) c.MemberwiseClone (); clone.gameObject = copy; copy.components.Add (clone); }
			return copy;
		}
		/// <summary>
		/// Removes at once and ignores any nonzero delay, unlike Unity, which destroys after the
		/// current Update loop or the delay.
		/// </summary>
		public static void Destroy (GameObject obj, float t = 0) { if (t == 0) { GameObject.scene.Remove (obj); } }
	}
	public class MonoBehaviour : Component {
		/// <summary>
		/// Runs the iterator to its end at once, ignoring what it yields, unlike Unity, which
		/// resumes coroutines over later frames.
		/// </summary>
		public void StartCoroutine (string methodName, object value = null) {
			var routine = (System.Collections.IEnumerator) GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, value == null ? null : new[] { value });
			while (routine.MoveNext ()) { }
		}
	}

	public class Transform { public Vector3 position, localScale; }
	public class Material { public Color color; }
	public class Collision2D { }
	public class Light : Component { public Color color; }
	public class Rigidbody2D : Component { public Vector2 velocity; }
	public class AudioSource : Component { public bool isPlaying; public void Play () { isPlaying = true; } }
	public class ParticleSystem : Component { public Color startColor; }
	public class MeshRenderer : Component { public Material material = new (); }
	public class Collider2D : Component { }
	public class EdgeCollider2D : Collider2D { public Vector2[] points; public int pointCount => points.Length; }
}

namespace UnityEngine.UI {
	public struct ColorBlock { public Color pressedColor; }
	public class Button : Component { public ColorBlock colors; }
}
