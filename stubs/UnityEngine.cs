// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the
// members the game's scripts call, plus the host's side in Engine.cs. Unity itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		/// <summary>An active copy named original + "(Clone)", with copies of its components.</summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			// The copy is always active, even of an inactive original such as BlastVehicle. This
			// differs from Unity, whose clone keeps the original's active state.
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (var c in original.components.Where(c => !(c is Transform)))
			{
				// MemberwiseClone is a shallow copy, so fields that point at the original's
				// objects still point there. Unity instead remaps references inside the cloned
				// hierarchy to the clone.
				var clone = (Component)c.MemberwiseClone();
				if (clone is MonoBehaviour b)
					b.started = false;
				copy.Attach(clone);
			}
			return copy;
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.Later(new Engine.Timer { target = obj, due = Engine.now + t });
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public string name;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;

		/// <summary>
		/// Only flips the flag, unlike Unity, which also calls OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive(bool value) => active = value;

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		internal IEnumerable<T> GetComponents<T>() => components.OfType<T>().ToList();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			// Awake runs here even when the object is inactive, unlike Unity, which waits until
			// the object is first activated.
			Engine.Call(c, "Awake");
		}

		/// <summary>Calls the method on every component of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A method that no component has is skipped silently, unlike Unity's default, which
			// logs a "has no receiver" error.
			foreach (var c in components.ToList())
				Engine.Call(c, methodName, value);
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);

		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.active && o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Calls the method by name after the given game time, even while the object is inactive.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.Later(new Engine.Timer { owner = this, method = methodName, due = Engine.now + time });
		}

		/// <summary>Runs the routine to its first yield now; it resumes when its WaitForSeconds is over, unless its object is inactive then.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
	}

	/// <summary>There is no parenting: the local position is the position.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 eulerAngles => rotation.eulerAngles;

		public void Translate(Vector3 translation) => position += rotation * translation;

		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

		public void LookAt(Vector3 worldPosition)
		{
			var forward = worldPosition - position;
			if (forward.magnitude > 0)
				rotation = Quaternion.Euler((float)(Math.Asin(-forward.y / forward.magnitude) * 180 / Math.PI),
					(float)(Math.Atan2(forward.x, forward.z) * 180 / Math.PI), 0);
		}

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collision(GameObject other)
		{
			gameObject = other;
			collider = other.GetComponent<Collider>() ?? new Collider { gameObject = other };
		}

		public GameObject gameObject { get; }
		public Collider collider { get; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>Turns about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler(float x, float y, float z) => Turn(y, 0, 1, 0) * Turn(x, 1, 0, 0) * Turn(z, 0, 0, 1);

		static Quaternion Turn(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		/// <summary>Each angle in 0..360, read back in the order Euler builds.</summary>
		public Vector3 eulerAngles => new Vector3(
			Degrees(Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1))),
			Degrees(Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
			Degrees(Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));

		static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print(message?.ToString());
	}

	/// <summary>Saved to Engine.PrefsFile when the host names one, else kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			// Every SetInt writes the whole file at once, unlike Unity, which writes on
			// PlayerPrefs.Save or on quitting.
			Save();
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}

		internal static void Load()
		{
			values.Clear();
			if (File.Exists(Engine.PrefsFile))
				foreach (var line in File.ReadAllLines(Engine.PrefsFile).Select(l => l.Split('=')))
					values[line[0]] = int.Parse(line[1], CultureInfo.InvariantCulture);
		}

		static void Save()
		{
			if (Engine.PrefsFile != null)
				File.WriteAllLines(Engine.PrefsFile, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Application
	{
		public static void OpenURL(string url) => Engine.Print("OpenURL " + url);

		public static void Quit()
		{
			Engine.Print("Application.Quit");
			Engine.QuitRequested = true;
		}

		public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);

		public static float GetAxis(string axisName) => Engine.Axes.TryGetValue(axisName, out var value) ? value : 0f;

		public static bool GetButton(string buttonName) => Engine.Buttons.Contains(buttonName);
	}

	public enum KeyCode
	{
		Escape
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Slider : Component
	{
		/// <summary>
		/// Holds any number without clamping, unlike Unity's Slider, which keeps value between
		/// minValue and maxValue (0 and 1 by default).
		/// </summary>
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;

		public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
	}
}
