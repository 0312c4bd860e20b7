// Stand-in for the Unity engine's runtime: frames and messages, time, input, saved values, scene
// loading, physics queries and the log. The host (the player) registers the scenes and runs frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		const float frameStep = 1f / 60;
		public static float timeScale = 1f;
		public static float time { get; internal set; }
		public static float deltaTime { get { return frameStep * timeScale; } }
	}

	public enum KeyCode { Z, Delete, Escape }

	public struct Touch
	{
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		// Set by the host for the frames it runs.
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	// Saved values, one "key=value" a line in PlayerPrefs.txt in the working directory.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					foreach (string line in File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
					{
						int i = line.IndexOf('=');
						values[line.Substring(0, i)] = int.Parse(line.Substring(i + 1));
					}
				}
				return values;
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void DeleteAll() { Values.Clear(); }
		public static void Save() { File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value)); }
	}

	public static class Application
	{
		public static int loadedLevel { get { return SceneManager.loaded; } }
		public static bool isQuitting { get; private set; }

		public static void LoadLevel(int index) { SceneManager.pending = index; }
		public static void LoadLevel(string name) { SceneManager.pending = SceneManager.IndexOf(name); }

		// There is no browser here: the address is logged.
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		public static void Quit()
		{
			isQuitting = true;
			PlayerPrefs.Save();
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
		public static void Break() { }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		// The nearest sphere collider of an active object that the ray meets.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			foreach (SphereCollider c in Object.FindObjectsOfType(typeof(SphereCollider)))
			{
				Vector3 toCentre = c.transform.position - origin;
				float along = Vector3.Dot(toCentre, d);
				float miss = Vector3.Dot(toCentre, toCentre) - along * along;
				float distance = along - MathF.Sqrt(c.radius * c.radius - miss);
				if (miss <= c.radius * c.radius && distance >= 0 && (hitInfo.collider == null || distance < hitInfo.distance))
				{
					hitInfo.collider = c;
					hitInfo.distance = distance;
				}
			}
			return hitInfo.collider != null;
		}
	}

	// One frame of the player loop: trigger contacts, Start, Update, due Invokes, LateUpdate, then a
	// requested scene load. Messages are found by name, private ones too.
	public static class PlayerLoop
	{
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			Wake();
			Triggers();
			foreach (MonoBehaviour b in Live().Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in Live())
			{
				Send(b, "Update");
			}
			foreach (var call in invokes.Where(i => i.time <= Time.time).ToList())
			{
				invokes.Remove(call);
				Send(call.target, call.method);
			}
			foreach (MonoBehaviour b in Live())
			{
				Send(b, "LateUpdate");
			}
			if (SceneManager.pending >= 0)
			{
				SceneManager.Load();
			}
		}

		static List<MonoBehaviour> Live() { return Object.FindObjectsOfType(typeof(MonoBehaviour)).Cast<MonoBehaviour>().ToList(); }

		internal static void Wake()
		{
			foreach (MonoBehaviour b in Live().Where(b => !b.awake))
			{
				b.awake = true;
				Send(b, "Awake");
			}
		}

		internal static void Disable(GameObject o)
		{
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>())
			{
				Send(b, "OnDisable");
			}
			foreach (Transform child in o.transform.children.Where(t => t.gameObject.activeSelf))
			{
				Disable(child.gameObject);
			}
		}

		// OnTriggerEnter to both sides when a collider first overlaps a trigger.
		static void Triggers()
		{
			Collider[] all = Object.FindObjectsOfType(typeof(SphereCollider)).Cast<Collider>().ToArray();
			foreach (SphereCollider t in all.Where(c => c.isTrigger))
			{
				foreach (SphereCollider c in all.Where(c => c != t))
				{
					Vector3 gap = t.transform.position - c.transform.position;
					if (gap.magnitude > t.radius + c.radius)
					{
						contacts.Remove((t, c));
					}
					else if (contacts.Add((t, c)))
					{
						t.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, "OnTriggerEnter", c));
						c.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, "OnTriggerEnter", t));
					}
				}
			}
		}

		// An exception in a script is logged and the frame goes on, as in Unity.
		static void Send(MonoBehaviour target, string method, params object[] args)
		{
			(Type, string) key = (target.GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				methods[key] = m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			try
			{
				m?.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// The build's scene list, as the host registers it. A load drops the old scene's objects, builds
	// the new one and wakes it.
	public static class SceneManager
	{
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int loaded = -1, pending = -1;

		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

		internal static int IndexOf(string name) { return scenes.FindIndex(s => s.name == name); }

		internal static void Load()
		{
			if (pending >= scenes.Count)
			{
				Debug.Log("Scene " + pending + " couldn't be loaded: it is not in the build");
				pending = -1;
				return;
			}
			objects.Clear();
			PlayerLoop.invokes.Clear();
			PlayerLoop.contacts.Clear();
			loaded = pending;
			pending = -1;
			scenes[loaded].build();
			PlayerLoop.Wake();
		}
	}
}
