// Stand-in for Unity's Application, Debug (console), PlayerPrefs (JSON file) and Input: location (settings.json position), key presses.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	public static class Application
	{
		// The Player's start arguments: resource ID [, sender JSON]. Tests set them.
		public static string[] LaunchArguments = new string[0];
		public static int targetFrameRate { get; set; } = -1;
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("[Log] " + message); }
		public static void LogWarning(object message) { Console.WriteLine("[Warn] " + message); }
		public static void LogError(object message) { Console.WriteLine("[Error] " + message); }
		public static void LogException(Exception exception) { LogError(exception); }
	}

	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "playerprefs.json");
		static JObject Prefs { get { return File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject(); } }
		public static void SetInt(string key, int value) { var prefs = Prefs; prefs[key] = value; File.WriteAllText(file, prefs.ToString()); }
		public static int GetInt(string key, int defaultValue = 0) { return Prefs[key]?.Type == JTokenType.Integer ? (int)Prefs[key] : defaultValue; }
	}

	public static class Input
	{
		public static LocationService location { get; internal set; } = new LocationService();
		// The key pressed for the next frame (the Player's "back" presses Escape); the frame's end releases it.
		public static KeyCode? keyDown;
		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
	}

	public enum KeyCode { Escape }

	public enum LocationServiceStatus { Stopped, Initializing, Running, Failed }

	public struct LocationInfo
	{
		public float latitude { get; internal set; }
		public float longitude { get; internal set; }
	}

	// The device position is the one written in settings.json ("latitude", "longitude").
	public class LocationService
	{
		public bool isEnabledByUser { get { return true; } }
		public LocationServiceStatus status { get; private set; }
		public LocationInfo lastData { get; private set; }
		public void Start()
		{
			var s = JObject.Parse(File.ReadAllText(Path.Combine(Resources.Root, "settings.json")));
			lastData = new LocationInfo { latitude = (float)s["latitude"], longitude = (float)s["longitude"] };
			status = LocationServiceStatus.Running;
		}
		public void Stop() { status = LocationServiceStatus.Stopped; }
	}
}
