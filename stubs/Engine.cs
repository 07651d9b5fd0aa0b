// Stand-in for Unity's player loop: named scenes built in code, and one frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameSeconds = 0.02f;
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static string pendingLevel;
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<(float time, MonoBehaviour behaviour, string method)> invokes = new List<(float, MonoBehaviour, string)>();

		public static IEnumerable<GameObject> ActiveObjects() => Objects.Where(o => o.activeSelf).ToList();

		public static void Frame()
		{
			if (pendingLevel != null)
			{
				Objects.Clear();
				invokes.Clear();
				Application.loadedLevelName = pendingLevel;
				pendingLevel = null;
				Scenes[Application.loadedLevelName]();
			}
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
			{
				// A behaviour's first frame runs only Start here; Unity runs Start and then Update
				// in that same frame.
				if (behaviour.enabled)
					Call(behaviour, started.Add(behaviour) ? "Start" : "Update");
			}
			Time.time += Time.deltaTime;
			foreach (var due in invokes.Where(i => i.time <= Time.time).ToList())
			{
				invokes.Remove(due);
				Call(due.behaviour, due.method);
			}
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds; t += FrameSeconds)
				Frame();
		}

		internal static void Invoke(MonoBehaviour behaviour, string method, float delay) => invokes.Add((Time.time + delay, behaviour, method));

		public static object Call(MonoBehaviour behaviour, string method, params object[] args) =>
			behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, args);
	}
}
