// Stand-in of the Unity engine: the static services the scripts call (time, input, randomness,
// log, saved preferences, resources, scene loading).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public const float FrameRate = 60f;
		public static float deltaTime => 1f / FrameRate;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Input
	{
		/// <summary>In screen pixels.</summary>
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random(1);
		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) => min < max ? generator.Next(min, max) : min;
		/// <summary>The maximum is included.</summary>
		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
	}

	public static class Debug
	{
		public static void Log(object message) => Host.log.Add(message?.ToString() ?? "Null");
	}

	/// <summary>In memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
	}

	public static class Resources
	{
		/// <summary>A blank placeholder asset of that type named by its path.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			var asset = (Object)Activator.CreateInstance(systemTypeInstance, true);
			asset.name = path;
			return asset;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void OpenURL(string url) => Host.log.Add("open " + url);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The load happens at the end of the frame.</summary>
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) => Host.requestedScene = sceneBuildIndex;

		public static void LoadScene(string sceneName)
		{
			int index = Host.IndexOf(sceneName);
			if (index < 0) Debug.Log($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings");
			else Host.requestedScene = index;
		}
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
	}
}
