// Stand-in for the Unity engine's static services (Screen, Resources, PlayerPrefs, Application, Time, Input,
// Caching, Debug) and their enums: the members the scripts call, fed and read by the host through Engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 unless the host sets them; Unity reports the real screen size.
		/// </summary>
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		private static readonly Dictionary<string, Object> files = new Dictionary<string, Object>();
		internal static string folder;

		public static Object Load(string path)
		{
			Object found;
			if (prefabs.TryGetValue(path, out found) || files.TryGetValue(path, out found)) return found;
			string file = Path.Combine(folder, path);
			if (File.Exists(file + ".png"))
			{
				byte[] png = File.ReadAllBytes(file + ".png");
				found = new Texture2D { w = BigEndian(png, 16), h = BigEndian(png, 20) };
			}
			else if (File.Exists(file + ".ttf")) found = new Font();
			else if (File.Exists(file + ".wav")) found = new AudioClip();
			else return null;
			found.name = Path.GetFileName(path);
			files[path] = found;
			return found;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object found = Load(path);
			return systemTypeInstance.IsInstanceOfType(found) ? found : null;
		}

		private static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { values[key] = value; }

		internal static void Load(string file)
		{
			values.Clear();
			if (!File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] f = line.Split('\t');
				if (f.Length == 3) values[f[0]] = f[1] == "int" ? (object)int.Parse(f[2]) : f[2];
			}
		}

		internal static void Save(string file)
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values) lines.Add(kv.Key + "\t" + (kv.Value is int ? "int" : "string") + "\t" + kv.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Application
	{
		public static int targetFrameRate { internal get; set; }
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		/// <summary>
		/// Only logged in this stub; Unity opens the URL.
		/// </summary>
		public static void OpenURL(string url) { Engine.Log("OpenURL " + url); }
		public static void Quit() { Engine.Log("Quit"); Engine.quit = true; }
	}

	public static class Time
	{
		internal const float step = 1f / 60;
		internal static float levelTime, realTime, scale = 1;
		/// <summary>
		/// A fixed 1/60 second per frame times the scale; Unity measures the real time the last
		/// frame took.
		/// </summary>
		public static float deltaTime { get { return step * scale; } }
		public static float timeSinceLevelLoad { get { return levelTime; } }
		public static float realtimeSinceStartup { get { return realTime; } }
		public static float timeScale { internal get { return scale; } set { scale = value; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		internal TouchPhase touchPhase;
		internal Vector2 delta;
		public TouchPhase phase { get { return touchPhase; } }
		public Vector2 deltaPosition { get { return delta; } }
		/// <summary>
		/// Always the screen centre in this stub; Unity gives the finger's position.
		/// </summary>
		public Vector2 position { get { return new Vector2(Screen.width / 2, Screen.height / 2); } }
	}

	public enum KeyCode { C, E, Q, V, W, Z, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static bool mouseUp;
		internal static Touch[] current = new Touch[0];
		internal static readonly Queue<Touch[]> queued = new Queue<Touch[]>();

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		/// <summary>
		/// Same test as GetKeyDown here; in Unity GetKeyDown is true only in the frame the key goes
		/// down, GetKey while it is held.
		/// </summary>
		public static bool GetKey(KeyCode key) { return down.Contains(key); }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static Touch GetTouch(int index) { return current[index]; }
	}

	public static class Caching
	{
		public static bool CleanCache() { return true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}
}
