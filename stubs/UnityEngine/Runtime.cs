// Stand-in for the Unity engine: time, application, screen, input, log, device and settings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }

		public static float deltaTime { get; private set; }

		public static float unscaledTime { get; private set; }

		public static float timeScale { get; set; } = 1f;

		internal static void Advance(float unscaledDelta)
		{
			unscaledTime += unscaledDelta;
			deltaTime = unscaledDelta * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			time = 0f;
			deltaTime = 0f;
			unscaledTime = 0f;
			timeScale = 1f;
		}
	}

	public static class Application
	{
		public static bool runInBackground { get; set; }

		// The player writes its settings to disk when it quits.
		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.QuitRequested = true;
		}
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }

		public static bool fullScreen { get; set; }
	}

	public enum KeyCode
	{
		None = 0,
		Return = 13,
		Escape = 27,
		Space = 32,
		F1 = 282,
		F2 = 283
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}
	}

	public static class Debug
	{
		// Every line that the engine logged, for the host to read back.
		public static List<string> Lines { get; } = new List<string>();

		private static void Write(string line)
		{
			lock (Lines)
			{
				Lines.Add(line);
			}
			Console.WriteLine(line);
		}

		public static void Log(object message)
		{
			Write(Convert.ToString(message, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Unity keeps the log level apart from the message; here it becomes a text prefix on the
		/// line.
		/// </summary>
		public static void LogWarning(object message)
		{
			Write("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Write("Error: " + message);
		}
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Unity reads this from the device; here it is a SHA-1 hash of the machine and user names,
		/// so it changes with either.
		/// </summary>
		public static string deviceUniqueIdentifier
		{
			get
			{
				byte[] id = Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName);
				return Convert.ToHexString(SHA1.HashData(id)).ToLowerInvariant();
			}
		}
	}

	/// <summary>
	/// Unity keeps these in the platform's own store; here they are loaded from a JSON file at
	/// first use and written back only by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		// The file that Save writes and the next start reads.
		public static string FilePath { get; set; } = "PlayerPrefs.json";

		private static Dictionary<string, string> values;

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
				}
				return values;
			}
		}

		internal static void Unload()
		{
			values = null;
		}

		private static string Get(string key, char kind)
		{
			return Values.TryGetValue(key, out string v) && v[0] == kind ? v.Substring(1) : null;
		}

		public static string GetString(string key)
		{
			return GetString(key, string.Empty);
		}

		public static string GetString(string key, string defaultValue)
		{
			return Get(key, 's') ?? defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = "s" + value;
		}

		public static int GetInt(string key, int defaultValue)
		{
			string v = Get(key, 'i');
			return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = "i" + value.ToString(CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key, float defaultValue)
		{
			string v = Get(key, 'f');
			return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value)
		{
			Values[key] = "f" + value.ToString("R", CultureInfo.InvariantCulture);
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
		}

		public static void Save()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}
	}
}
