// Stand-in for the Unity engine's static services: the window, the clocks, the application, the
// cursor, the maths helper and the device id. The player sets the window, the monitor and the
// frame clock; there is no browser, so OpenURL writes the address to standard output.
using System;
using System.Diagnostics;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>The window's size.</summary>
		public static int width { get; private set; }

		public static int height { get; private set; }

		/// <summary>The monitor's resolution.</summary>
		public static Resolution currentResolution { get; set; }

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();

		/// <summary>Seconds since the start of the game, set by the player at each frame.</summary>
		public static float time { get; set; }

		/// <summary>Seconds since the last frame, set by the player at each frame.</summary>
		public static float deltaTime { get; set; }

		public static float timeScale { get; set; } = 1f;

		/// <summary>A real clock: it runs on while a script waits.</summary>
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}

	public static class Application
	{
		public static string productName { get; set; } = string.Empty;

		/// <summary>German where the environment's LANG starts with "de", else English.</summary>
		public static SystemLanguage systemLanguage
		{
			get { return (Environment.GetEnvironmentVariable("LANG") ?? string.Empty).StartsWith("de") ? SystemLanguage.German : SystemLanguage.English; }
		}

		/// <summary>The scene that LoadLevel asked for, null while none was.</summary>
		public static string loadedLevelName { get; set; }

		/// <summary>True from a Quit until CancelQuit.</summary>
		public static bool quitRequested { get; set; }

		public static void OpenURL (string url)
		{
			Console.WriteLine(url);
		}

		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
		}

		public static bool CanStreamedLevelBeLoaded (string levelName)
		{
			return !string.IsNullOrEmpty(levelName);
		}

		public static void Quit ()
		{
			quitRequested = true;
		}

		public static void CancelQuit ()
		{
			quitRequested = false;
		}
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Mathf
	{
		public static int FloorToInt (float f)
		{
			return (int)Math.Floor(f);
		}
	}

	public static class SystemInfo
	{
		/// <summary>This machine's id (its machine-id, else its name).</summary>
		public static string deviceUniqueIdentifier
		{
			get { return File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName; }
		}
	}
}
