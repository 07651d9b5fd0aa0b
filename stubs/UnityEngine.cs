// Plain stand-in for the Unity engine: only the members that the scripts and example/ use.
// Objects live in one scene list; Engine.Frame runs what Unity's player loop would.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object obj) => obj != null;

		public static T[] FindObjectsOfType<T>() where T : Object =>
			Engine.ActiveObjects().SelectMany(o => o.components.OfType<T>()).ToArray();

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(behaviour, methodName);
		}

		/// <summary>
		/// Checks only the object's own active flag, unlike Unity, where a child under an inactive
		/// parent is not found.
		/// </summary>
		public static GameObject Find(string name) => Engine.ActiveObjects().FirstOrDefault(o => o.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.ActiveObjects().FirstOrDefault(o => o.tag == tag);
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 forward = new Vector3(0, 0, 1);
		readonly List<Transform> children = new List<Transform>();

		public Transform GetChild(int index) => children[index];

		/// <summary>
		/// Only adds to the new parent's list: a former parent keeps its entry for the child,
		/// unlike Unity, which moves it.
		/// </summary>
		public void SetParent(Transform parent) => parent.children.Add(this);

		public void LookAt(Vector3 worldPosition) => forward = (worldPosition - position).normalized;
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

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public Vector3 normalized
		{
			get
			{
				float length = (float)System.Math.Sqrt(x * x + y * y + z * z);
				return length > 0 ? new Vector3(x / length, y / length, z / length) : this;
			}
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color black => new Color { a = 1 };
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool playOnAwake = true;

		public void Play() => System.Console.WriteLine("Play " + clip.name);
	}

	public class Animator : Behaviour { }

	public class Light : Behaviour
	{
		public Color color;
	}

	public class SerializeField : System.Attribute { }

	public class HideInInspector : System.Attribute { }

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine(message);

		public static void LogError(object message, Object context) => System.Console.WriteLine("Error: " + message + " (" + context.name + ")");
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout = -2;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
		public static float deltaTime => Engine.FrameSeconds * timeScale;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		/// <summary>
		/// Values live only in memory for the process, unlike Unity, which stores them between
		/// runs.
		/// </summary>
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => ints[key] = value;

		public static void DeleteAll() => ints.Clear();
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new() =>
			File.Exists(Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".png")) ? new T { name = Path.GetFileName(path) } : null;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) => Engine.pendingLevel = name;

		public static void OpenURL(string url) => System.Console.WriteLine("OpenURL " + url);
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
