// Stand-in for Unity's player loop: the host's side of the UnityEngine stand-in. The host names a
// builder for each scene, steps frames, feeds input and can start clean.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;
		const double Slack = 1e-6;

		/// <summary>Builds the objects of a scene by its name.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
		public static readonly HashSet<string> Buttons = new HashSet<string>();
		/// <summary>Every console line, in order.</summary>
		public static readonly List<string> Log = new List<string>();
		public static bool QuitRequested { get; internal set; }
		public static IReadOnlyList<GameObject> Objects => objects;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static double now;
		internal static string pendingScene;
		internal static string activeScene = "";
		static readonly List<Timer> timers = new List<Timer>();
		static string prefsFile;

		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public Object target;
			public double due;
		}

		/// <summary>The file PlayerPrefs are read from and saved to; null keeps them in memory.</summary>
		public static string PrefsFile
		{
			get => prefsFile;
			set
			{
				prefsFile = value;
				PlayerPrefs.Load();
			}
		}

		/// <summary>The key is down for the next frame.</summary>
		public static void PressKey(KeyCode key) => keysDown.Add(key);

		public static void Reset()
		{
			foreach (var o in objects.ToList())
				Remove(o);
			timers.Clear();
			Scenes.Clear();
			Axes.Clear();
			Buttons.Clear();
			keysDown.Clear();
			Log.Clear();
			QuitRequested = false;
			pendingScene = null;
			activeScene = "";
			now = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			prefsFile = null;
			PlayerPrefs.DeleteAll();
			Advertisements.Advertisement.isInitialized = false;
			StartApp.StartAppWrapper.Reset();
			Prime31.GoogleIAB.Reset();
		}

		/// <summary>Drops every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
		public static void Load(string name)
		{
			if (!Scenes.TryGetValue(name, out var build))
			{
				Print("Scene '" + name + "' couldn't be loaded");
				return;
			}
			foreach (var o in objects.Where(o => !o.kept).ToList())
				Remove(o);
			timers.RemoveAll(t => t.owner != null && t.owner.destroyed);
			activeScene = name;
			Print("Scene " + name + " loaded");
			build();
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !QuitRequested; i--)
				Step();
		}

		/// <summary>One frame: Start then Update on the scripts of active objects, then what falls due.</summary>
		public static void Step()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			now += Time.deltaTime;
			var scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in scripts.Where(b => !b.started && Live(b)))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (var b in scripts.Where(b => b.started && Live(b)))
				Call(b, "Update");
			var due = timers.Where(t => t.due <= now + Slack).OrderBy(t => t.due).ToList();
			timers.RemoveAll(due.Contains);
			foreach (var t in due)
			{
				if (t.target != null)
					Remove(t.target);
				// As in Unity, a deactivated object's coroutines stop; its Invokes go on.
				else if (t.owner.destroyed || t.routine != null && !t.owner.gameObject.activeSelf)
					continue;
				else if (t.routine != null)
					Resume(t.owner, t.routine);
				else
					Call(t.owner, t.method);
			}
			keysDown.Clear();
			if (pendingScene != null)
			{
				var name = pendingScene;
				pendingScene = null;
				Load(name);
			}
		}

		static bool Live(MonoBehaviour b) => !b.destroyed && b.gameObject.activeSelf;

		internal static void Print(string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}

		internal static void Later(Timer timer) => timers.Add(timer);

		/// <summary>Calls a script's method by name, public or not; an exception is written to the console.</summary>
		internal static void Call(Component c, string method, object arg = null)
		{
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
					Later(new Timer { owner = owner, routine = routine, due = now + ((routine.Current as WaitForSeconds)?.seconds ?? 0) });
			}
			catch (Exception e)
			{
				Report(e);
			}
		}

		static void Report(Exception e) => Print(e.GetType().Name + ": " + e.Message);

		static void Remove(Object target)
		{
			target.destroyed = true;
			if (target is GameObject o)
			{
				objects.Remove(o);
				o.components.ForEach(c => c.destroyed = true);
			}
			else if (target is Component c)
				c.gameObject.components.Remove(c);
		}
	}
}
