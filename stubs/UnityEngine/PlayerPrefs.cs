// Stand-in for the Unity engine's PlayerPrefs: the entries are kept in a plain text file (JSON, an
// entry a line), so that they outlive the process as Unity's do. The file's path is read at each
// call from PLAYERPREFS_FILE (default PlayerPrefs.txt in the working directory).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		public static bool HasKey (string key)
		{
			return Load().ContainsKey(key);
		}

		public static int GetInt (string key)
		{
			int value;
			return int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public static string GetString (string key)
		{
			string value;
			return Load().TryGetValue(key, out value) ? value : string.Empty;
		}

		public static void SetInt (string key, int value)
		{
			SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetString (string key, string value)
		{
			Dictionary<string, string> entries = Load();
			entries[key] = value;
			Save(entries);
		}

		public static void DeleteKey (string key)
		{
			Dictionary<string, string> entries = Load();
			if (entries.Remove(key))
				Save(entries);
		}

		static string FilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				return string.IsNullOrEmpty(path) ? "PlayerPrefs.txt" : path;
			}
		}

		static Dictionary<string, string> Load ()
		{
			if (!File.Exists(FilePath))
				return new Dictionary<string, string>();
			return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath));
		}

		static void Save (Dictionary<string, string> entries)
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(entries, new JsonSerializerOptions { WriteIndented = true }));
		}
	}
}
