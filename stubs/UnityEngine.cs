// Stand-in for the Unity engine, the host that no registry serves: only the members that the scripts and the
// example start call, and Engine, the host's frames. LoadLevel, Quit, OpenURL, PlayOneShot and GUI print their call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool gone;
		public override string ToString() => name;
		public static implicit operator bool(Object o) => o is { gone: false };
		public static void Destroy(Object o) => Engine.doomed.Add(o);
		public static void DestroyObject(Object o) => Destroy(o);
	}

	public class GameObject : Object {
		public Transform transform;
		internal List<Component> parts = new();
		public GameObject(string name) { this.name = name; Engine.all.Add(this); transform = AddComponent<Transform>(); }
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		Component AddComponent(Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!parts.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			parts.Add(c);
			Engine.Call(c, "Awake");
			return c;
		}
		public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
		/// <summary>
		/// A message that no component handles is dropped silently here, whereas Unity's
		/// SendMessage logs an error by default.
		/// </summary>
		public void SendMessage(string methodName, object value = null) { foreach (var c in parts) Engine.Call(c, methodName, value); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;
		/// <summary>
		/// parent is only a field here: moving a parent never moves its children, whereas in Unity
		/// children follow their parent.
		/// </summary>
		public Transform parent;
		public void DetachChildren() { foreach (var g in Engine.all) if (g.transform.parent == this) g.transform.parent = null; }
		public void LookAt(Transform target) {
			var d = target.position - position;
			eulerAngles = new(Degrees(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z))), Degrees(Math.Atan2(d.x, d.z)), 0);
		}
		static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);
	}

	/// <summary>
	/// Frame never checks this flag, so a disabled behaviour still gets Start, LateUpdate and
	/// OnGUI, which Unity skips.
	/// </summary>
	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void Invoke(string methodName, float time) => Engine.timers.Add((this, methodName, Engine.time + time));
	}

	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip clip) => Console.WriteLine($"PlayOneShot {clip} on {gameObject}");
	}

	public class Collider : Component { }
	public class Canvas : Behaviour { }
	public class AudioClip : Object { }
	public class Texture : Object { }
	public class GUISkin : Object { }

	public class RequireComponent : Attribute {
		public Type type;
		public RequireComponent(Type type) => this.type = type;
	}

	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	public record struct Vector3(float x, float y, float z) {
		public static Vector3 forward => new(0, 0, 1);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion {
		N.Quaternion q;
		public static Quaternion Euler(float x, float y, float z) {
			const float radians = MathF.PI / 180;
			return new() { q = N.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians) };
		}
		public static Vector3 operator *(Quaternion rotation, Vector3 point) {
			var p = N.Vector3.Transform(new N.Vector3(point.x, point.y, point.z), rotation.q);
			return new(p.X, p.Y, p.Z);
		}
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
		public static float LerpAngle(float a, float b, float t) {
			float d = ((b - a) % 360 + 360) % 360;
			return Lerp(a, a + (d > 180 ? d - 360 : d), t);
		}
	}

	public static class Time { public static float deltaTime; }

	public static class Application {
		public static void LoadLevel(string name) => Console.WriteLine("LoadLevel " + name);
		public static void Quit() => Console.WriteLine("Quit");
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class GUI {
		public static GUISkin skin;
		public static void Label(Rect position, string text) => Console.WriteLine($"Label {text} {position}");
		public static void DrawTexture(Rect position, Texture image) => Console.WriteLine($"DrawTexture {image} {position}");
		public static bool Button(Rect position, string text) {
			Console.WriteLine($"Button {text} {position}");
			return Engine.click is { } c && c.x >= position.x && c.x < position.x + position.width && c.y >= position.y && c.y < position.y + position.height;
		}
	}

	public static class Engine {
		public static List<GameObject> all = new();
		public static (float x, float y)? click;
		internal static List<Object> doomed = new();
		internal static List<(MonoBehaviour behaviour, string method, float at)> timers = new();
		internal static float time;

		/// <summary>
		/// Unlike Unity's player loop, a step calls no Update and calls OnGUI once, where Unity
		/// calls it for each GUI event.
		/// </summary>
		public static void Frame(float deltaTime = 0.02f) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			foreach (var b in Live()) if (!b.started) { b.started = true; Call(b, "Start"); }
			foreach (var t in timers.Where(t => t.at <= time).ToList()) { timers.Remove(t); if (t.behaviour) Call(t.behaviour, t.method); }
			foreach (var b in Live()) Call(b, "LateUpdate");
			foreach (var b in Live()) Call(b, "OnGUI");
			click = null;
			doomed.ForEach(Kill);
			doomed.Clear();
		}

		static List<MonoBehaviour> Live() => all.Where(g => g).SelectMany(g => g.parts.OfType<MonoBehaviour>()).ToList();

		/// <summary>
		/// A destroyed component stays in its object's parts, so GetComponent still finds it and
		/// Frame still calls it, unlike Unity.
		/// </summary>
		static void Kill(Object o) {
			o.gone = true;
			if (o is GameObject g) { g.parts.ForEach(Kill); all.Where(c => c.transform.parent == g.transform).ToList().ForEach(Kill); }
		}

		internal static void Call(object target, string method, object value = null) {
			var m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			m?.Invoke(target, m.GetParameters().Length > 0 ? new[] { value } : null);
		}
	}
}

namespace UnityEngine.UI {
	public class Button : Behaviour { }
}
