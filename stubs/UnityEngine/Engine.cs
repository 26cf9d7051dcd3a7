// Stand-in for Unity's engine: the host's side (scenes, frames, coroutines) that the Player drives,
// and the engine's static services that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// What Unity does between the scripts: the Player registers its scenes here and runs the frames.
	public static class Engine
	{
		// The builders of the scenes, by name; names match ignoring case, as Unity's do.
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		// What Resources.Load hands out, by name.
		public static readonly Dictionary<string, Object> Prefabs = new Dictionary<string, Object>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<AudioSource> sounding = new List<AudioSource>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		private static AsyncOperation pending;
		internal static int frame;

		public static string Scene { get; private set; }
		// The objects of the scene, but those being destroyed.
		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.marked); } }
		public static IEnumerable<KeyValuePair<string, int>> Prefs
		{
			get { return PlayerPrefs.values.OrderBy(p => p.Key, StringComparer.Ordinal); }
		}

		// A fresh start: no objects, no pending load, empty PlayerPrefs, Time as at launch.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) Remove(go);
			routines.Clear();
			doomed.Clear();
			sounding.Clear();
			pending = null;
			Scene = null;
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Time.deltaTime = 0;
		}

		// One frame of that many seconds: a scene load that is due, Start, Update, coroutines, LateUpdate,
		// then what was destroyed is removed.
		public static void Frame(float seconds)
		{
			frame++;
			if (pending != null && pending.allowSceneActivation) Load();
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour script in behaviours.ToList())
			{
				if (script.started || !Runs(script)) continue;
				script.started = true;
				Invoke(script, "Start");
			}
			foreach (MonoBehaviour script in behaviours.ToList()) if (script.started && Runs(script)) Invoke(script, "Update");
			foreach (Routine routine in routines.ToList())
			{
				// Here a coroutine on an inactive object is only paused and goes on once the
				// object is active again; Unity stops it.
				if (routine.stopped || routine.since == frame || routine.owner.gameObject.marked
					|| !routine.owner.gameObject.activeInHierarchy) continue;
				routine.wait -= Time.deltaTime;
				if (routine.wait <= 0.0001f) Resume(routine);
			}
			foreach (MonoBehaviour script in behaviours.ToList()) if (script.started && Runs(script)) Invoke(script, "LateUpdate");
			// A sound that does not loop plays its blank clip to the end of the frame after the one it started in.
			foreach (AudioSource source in sounding.Where(s => s.played < frame).ToList())
			{
				if (!source.loop) source.Stop();
				sounding.Remove(source);
			}
			foreach (Object obj in doomed.ToList())
			{
				if (obj is GameObject go) foreach (Transform t in go.GetComponentsInChildren<Transform>()) Remove(t.gameObject);
				else Remove((Component)obj);
			}
			doomed.Clear();
			routines.RemoveAll(r => r.owner.removed);
		}

		internal static void Request(AsyncOperation operation) { pending = operation; }

		private static void Load()
		{
			string name = Scenes.Keys.First(k => string.Equals(k, pending.scene, StringComparison.OrdinalIgnoreCase));
			pending = null;
			foreach (GameObject go in objects.ToList()) if (!go.transform.root.gameObject.kept) Remove(go);
			routines.RemoveAll(r => r.owner.removed);
			Scene = name;
			Debug.Log("scene " + name + " loaded");
			Scenes[name]();
		}

		private static bool Runs(MonoBehaviour script)
		{
			return !script.marked && !script.gameObject.marked && script.enabled && script.gameObject.activeInHierarchy;
		}

		internal static void Added(Component component)
		{
			MonoBehaviour script = component as MonoBehaviour;
			if (script == null) return;
			behaviours.Add(script);
			Invoke(script, "Awake");
		}

		internal static void Destroy(Object obj)
		{
			obj.marked = true;
			if (obj is GameObject go) foreach (Transform t in go.GetComponentsInChildren<Transform>()) t.gameObject.marked = true;
			doomed.Add(obj);
		}

		private static void Remove(GameObject go)
		{
			if (go.removed) return;
			go.removed = true;
			go.transform.parent = null;
			foreach (Component component in go.components.ToList()) Remove(component);
			objects.Remove(go);
		}

		private static void Remove(Component component)
		{
			component.removed = true;
			component.gameObject.components.Remove(component);
			if (component is MonoBehaviour script) behaviours.Remove(script);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			return method;
		}

		private static void Invoke(MonoBehaviour script, string name)
		{
			MethodInfo method = Method(script.GetType(), name);
			if (method != null) Call(script, method, null);
		}

		// As Unity does, an exception in a script is logged and the rest of the frame goes on.
		internal static void Call(MonoBehaviour script, MethodInfo method, object value)
		{
			try
			{
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		private static void Report(Exception e)
		{
			Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + (e.StackTrace ?? "").Split('\n')[0].Trim());
		}

		private class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public float wait;
			public int since;
			public bool stopped;
		}

		internal static void StartRoutine(MonoBehaviour owner, string name, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, name = name, body = body };
			routines.Add(routine);
			Resume(routine);
		}

		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			foreach (Routine routine in routines.Where(r => r.owner == owner && r.name == name).ToList())
			{
				routine.stopped = true;
				routines.Remove(routine);
			}
		}

		// Runs the coroutine to its next yield; WaitForSeconds counts scaled time from the next frame on.
		private static void Resume(Routine routine)
		{
			bool more = false;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
			}
			if (!more || routine.stopped)
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.wait = wait == null ? 0 : wait.seconds;
			routine.since = frame;
		}
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static event Action quitting;

		// Takes effect at the start of the next frame.
		public static void LoadLevel(string name) { Engine.Request(new AsyncOperation(name)); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation operation = new AsyncOperation(name);
			Engine.Request(operation);
			return operation;
		}

		/// <summary>
		/// Only logs and raises quitting; nothing here stops the frames, while a Unity player shuts
		/// down.
		/// </summary>
		public static void Quit()
		{
			Debug.Log("Application.Quit: the game quits");
			if (quitting != null) quitting();
		}

		// Nothing goes to the network: the address is printed.
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
	}

	/// <summary>
	/// Unlike Unity's AsyncOperation, this one has no progress or isDone. The scene is built at the
	/// start of the first frame that sees allowSceneActivation true.
	/// </summary>
	public class AsyncOperation
	{
		internal readonly string scene;
		public bool allowSceneActivation = true;

		internal AsyncOperation(string scene) { this.scene = scene; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object found;
			Engine.Prefabs.TryGetValue(path, out found);
			return found;
		}
	}
}
