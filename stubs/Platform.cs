// Stand-in for the Unity engine's device, input, time, screen, application and saved settings that
// the game script calls. The host sets what the device would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor,
		Android
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public struct Touch
	{
		public Vector2 position;
	}

	// One press at most: a touch and the held left mouse button, y counted from the bottom.
	public static class Input
	{
		public static Vector2? press;

		public static int touchCount
		{
			get
			{
				return press == null ? 0 : 1;
			}
		}

		public static Touch GetTouch(int index)
		{
			return new Touch { position = press.Value };
		}

		public static Vector3 mousePosition
		{
			get
			{
				Vector2 at = press ?? new Vector2();
				return new Vector3(at.x, at.y, 0f);
			}
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && press != null;
		}
	}

	public static class Time
	{
		public static float time;

		public static float deltaTime;

		public static int frameCount;
	}

	public static class Screen
	{
		public static int width;

		public static int height;
	}

	// LoadLevel asks for a level; the host builds it at the frame's end.
	public static class Application
	{
		public static int loadedLevel;

		public static int? levelToLoad;

		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}
	}

	// The device's busy spinner, which there is no screen here to show.
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator()
		{
		}
	}

	// Kept in a file beside the program, so they last from one run to the next.
	public static class PlayerPrefs
	{
		private static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		private static Dictionary<string, string> keys;

		private static Dictionary<string, string> Keys()
		{
			if (keys == null)
			{
				keys = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(k => k[0], k => k[1]) : new Dictionary<string, string>();
			}
			return keys;
		}

		public static string GetString(string key)
		{
			string value;
			return Keys().TryGetValue(key, out value) ? value : string.Empty;
		}

		public static int GetInt(string key)
		{
			int value;
			int.TryParse(GetString(key), out value);
			return value;
		}

		public static void SetString(string key, string value)
		{
			Keys()[key] = value;
			Save();
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static void Save()
		{
			File.WriteAllLines(path, Keys().Select(k => k.Key + "\t" + k.Value));
		}

		public static void DeleteAll()
		{
			Keys().Clear();
			Save();
		}
	}
}
