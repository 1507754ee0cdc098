// Stand-in for the Unity engine, which can't run here: only the members that src/ calls, and in
// Engine the engine's own part that the host drives (the frame loop, scaled time for Invoke,
// messages, a press on the screen for OnGUI buttons). Its state is static, as the engine's is.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			if (active != value)
				Engine.Log.Add(name + (value ? " shown" : " hidden"));
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Engine.Add(behaviour);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the named method on each script of this object, as the engine sends
		/// OnTriggerEnter when a collider enters.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Call(methodName, value);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Collider : Component { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on != value)
					Engine.Log.Add(gameObject.name + " " + GetType().Name + (value ? " on" : " off"));
				on = value;
			}
		}
	}

	public class Animator : Behaviour { }

	public class Animation : Behaviour { }

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Engine.Log.Add(clip.name + " played");
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, time);
		}

		public static void print(object message)
		{
			Engine.Log.Add(message.ToString());
		}

		internal void Call(string methodName, params object[] args)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			values.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Engine.Log.Add(key + " = " + value);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// The current scene's objects are no longer called; the host then builds the named scene.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.Unload();
			loadedLevelName = name;
			Engine.Log.Add("scene " + name + " loaded");
		}

		public static void LoadLevelAsync(string name)
		{
			LoadLevel(name);
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 800;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public class GUIStyle { }

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Vector3
	{
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion { w = 1 };
		public float x, y, z, w;
	}

	public struct Matrix4x4
	{
		Vector3 position, scale;
		Quaternion rotation;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { position = pos, rotation = q, scale = s };
		}

		/// <summary>
		/// Maps a point on the screen back into the space this matrix draws from: moves, turns by
		/// the inverse rotation, then divides by the scale.
		/// </summary>
		internal Vector3 Unmap(Vector3 point)
		{
			float vx = point.x - position.x, vy = point.y - position.y, vz = point.z - position.z;
			float ux = -rotation.x, uy = -rotation.y, uz = -rotation.z, w = rotation.w;
			float cx = uy * vz - uz * vy, cy = uz * vx - ux * vz, cz = ux * vy - uy * vx;
			float dx = uy * cz - uz * cy, dy = uz * cx - ux * cz, dz = ux * cy - uy * cx;
			return new Vector3((vx + 2 * (w * cx + dx)) / scale.x, (vy + 2 * (w * cy + dy)) / scale.y, (vz + 2 * (w * cz + dz)) / scale.z);
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;

		/// <summary>
		/// Keeps the box with the matrix it is drawn through, for the host's Drawn.
		/// </summary>
		public static void Box(Rect position, string text, GUIStyle style)
		{
			Engine.boxes.Add(Tuple.Create(matrix, position));
		}

		/// <summary>
		/// True when the host's press, mapped back through matrix, lies inside position. The press is
		/// then used up.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (Engine.press == null || !Inside(matrix, position, Engine.press.Value))
				return false;
			Engine.press = null;
			return true;
		}

		internal static bool Inside(Matrix4x4 drawnThrough, Rect position, Vector3 point)
		{
			var p = drawnThrough.Unmap(point);
			return p.x >= position.x && p.x < position.x + position.width && p.y >= position.y && p.y < position.y + position.height;
		}
	}

	/// <summary>
	/// The engine's own part, which the host drives: frames of 0.02 s, scaled time for Invoke, a
	/// press on the screen for the next frame's OnGUI, and Log, a record of what the scripts changed.
	/// </summary>
	public static class Engine
	{
		const double FrameTime = 0.02;
		public static readonly List<string> Log = new List<string>();
		internal static Vector3? press;
		internal static readonly List<Tuple<Matrix4x4, Rect>> boxes = new List<Tuple<Matrix4x4, Rect>>();
		static List<MonoBehaviour> scene = new List<MonoBehaviour>();
		static readonly List<Tuple<MonoBehaviour, string, double>> invokes = new List<Tuple<MonoBehaviour, string, double>>();
		static double time;

		internal static void Add(MonoBehaviour behaviour)
		{
			scene.Add(behaviour);
			behaviour.Call("Awake");
		}

		internal static void Schedule(MonoBehaviour behaviour, string methodName, float delay)
		{
			invokes.Add(Tuple.Create(behaviour, methodName, time + delay));
		}

		internal static void Unload()
		{
			scene = new List<MonoBehaviour>();
			invokes.Clear();
		}

		static List<MonoBehaviour> Running(bool started)
		{
			return scene.Where(b => b.started == started && b.enabled && b.gameObject.activeSelf).ToList();
		}

		/// <summary>
		/// One frame: Start for scripts not yet started, then Update and OnGUI, then scaled time
		/// moves on and each Invoke whose delay has passed runs.
		/// </summary>
		public static void Frame()
		{
			foreach (var behaviour in Running(false))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			boxes.Clear();
			foreach (var behaviour in Running(true))
				behaviour.Call("Update");
			foreach (var behaviour in Running(true))
			{
				GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
				behaviour.Call("OnGUI");
			}
			press = null;
			time += FrameTime * Time.timeScale;
			foreach (var due in invokes.Where(i => i.Item3 <= time + 1e-4).OrderBy(i => i.Item3).ToList())
			{
				invokes.Remove(due);
				if (scene.Contains(due.Item1))
					due.Item1.Call(due.Item2);
			}
		}

		/// <summary>
		/// Frames for the given seconds of real time.
		/// </summary>
		public static void Run(double seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
				Frame();
		}

		/// <summary>
		/// True when a box drawn in the last frame covers the point (x, y) on the screen.
		/// </summary>
		public static bool Drawn(float x, float y)
		{
			return boxes.Any(box => GUI.Inside(box.Item1, box.Item2, new Vector3(x, y, 0)));
		}

		/// <summary>
		/// A press on the screen at (x, y), from its top left, for the next frame's OnGUI.
		/// </summary>
		public static void Press(float x, float y)
		{
			press = new Vector3(x, y, 0);
		}

		/// <summary>
		/// Starts the app anew: no scene, no saved PlayerPrefs, normal time, ad SDKs with nothing
		/// loaded.
		/// </summary>
		public static void Reset()
		{
			Unload();
			Log.Clear();
			press = null;
			boxes.Clear();
			time = 0;
			Time.timeScale = 1;
			PlayerPrefs.values.Clear();
			Screen.SetResolution(1280, 800, true);
			admob.Admob.instance = null;
			AppLovin.preloaded = false;
			StartApp.StartAppWrapper.loaded = false;
			Advertisements.Advertisement.ready = false;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// src/ only names this namespace.
	/// </summary>
	public static class SceneManager { }
}
