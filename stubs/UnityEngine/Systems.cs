// Stand-in for the Unity engine: time, screen, random numbers, preferences, input and the application (not Unity's code).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		// 60 frames a second.
		public static float deltaTime { get { return 1f / 60; } }
		/// <summary>
		/// Fixed at 1 and read-only here, unlike Unity, where it can be set.
		/// </summary>
		public static float timeScale { get { return 1; } }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 screen; Unity reports the device's resolution.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random(1);

		// max is excluded; min comes back when max <= min.
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static string GetString(string key) { return prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
	}

	public enum TouchPhase { Began, Moved, Ended }

	public enum KeyCode { Escape = 27 }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	// As the host sets it for a frame.
	public static class Input
	{
		internal static bool mouseUp;
		internal static Vector3 mouse;
		internal static Touch[] touchList = new Touch[0];
		internal static KeyCode? key;

		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static Vector3 mousePosition { get { return mouse; } }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static Touch[] touches { get { return touchList; } }
		/// <summary>
		/// Only one key can be down per frame here; Unity tracks every held key.
		/// </summary>
		public static bool GetKey(KeyCode k) { return key == k; }
	}

	public static class Application
	{
		internal static bool quitting;

		// At the end of the frame.
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		public static void Quit()
		{
			Console.WriteLine("quit");
			quitting = true;
		}

		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
	}
}
