// Stand-in for Unity 4's static services (Time, Application, PlayerPrefs, Random, Input): the
// members src/ calls, plus what the host needs to drive and read them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static double clock;
		public static float deltaTime;
		public static int frameCount;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;

		/// Scaled time since the start, in seconds.
		public static float time { get { return (float)clock; } }

		internal static void Advance(float seconds)
		{
			deltaTime = seconds * timeScale;
			clock += deltaTime;
			frameCount++;
		}

		internal static void Reset()
		{
			clock = deltaTime = frameCount = 0;
			timeScale = 1;
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static string openedURL;
		public static bool quitRequested;
		internal static bool unloading;

		/// Records the level; the running scene is unloaded at the end of the frame.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			unloading = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
			openedURL = url;
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			quitRequested = true;
		}

		internal static void Reset()
		{
			loadedLevelName = "";
			openedURL = null;
			quitRequested = unloading = false;
		}
	}

	/// Kept in PlayerPrefs.txt beside the program, one "key=value" a line.
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		public static int GetInt(string key)
		{
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					int i = line.LastIndexOf('=');
					prefs[line.Substring(0, i)] = int.Parse(line.Substring(i + 1));
				}
			return prefs;
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// Leaves out max.
		public static int Range(int min, int max) { return generator.Next(min, max); }

		/// Includes both ends.
		public static float Range(float min, float max)
		{
			return min + (max - min) * generator.Next(1000001) / 1000000f;
		}
	}

	public enum KeyCode { Space = 32, LeftShift = 304 }

	public static class Input
	{
		static readonly Dictionary<KeyCode, int> held = new Dictionary<KeyCode, int>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(KeyCode key) { return held.ContainsKey(key); }

		/// True only in the frame the key went down.
		public static bool GetKeyDown(KeyCode key)
		{
			int frame;
			return held.TryGetValue(key, out frame) && frame == Time.frameCount;
		}

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		/// The host presses a key before the next frame.
		public static void Press(KeyCode key) { held[key] = Time.frameCount + 1; }

		public static void Release(KeyCode key) { held.Remove(key); }

		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		internal static void Reset()
		{
			held.Clear();
			axes.Clear();
		}
	}
}
