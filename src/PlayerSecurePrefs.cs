using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// The same store as PlayerPrefs, but the key names are hashed and the values encrypted with AES
/// under a key fixed here, so the registration data can be neither read nor written by hand in the
/// prefs file. The key is the same on every PC: a store copied from another PC still reads.
/// </summary>
public static class PlayerSecurePrefs
{
	private static readonly byte[] Key = {
		0x21, 0x60, 0xBE, 0xE6, 0xD8, 0xA8, 0xFE, 0x20, 0xF0, 0x1C, 0xD9, 0x24, 0x83, 0xE1, 0x8A, 0x67,
		0x6E, 0xDA, 0x26, 0xA5, 0x8F, 0x30, 0x90, 0xBE, 0x20, 0x48, 0xED, 0x3A, 0xEE, 0x88, 0xEF, 0x0E
	};
	public static bool HasKey (string key) {
		return PlayerPrefs.HasKey(Name(key));
	}
	/// <summary>
	/// A missing entry reads as 0, as in PlayerPrefs.
	/// </summary>
	public static int GetInt (string key) {
		if (!HasKey(key))
			return 0;
		return int.Parse(GetString(key), CultureInfo.InvariantCulture);
	}
	/// <summary>
	/// A missing entry reads as an empty string, as in PlayerPrefs.
	/// </summary>
	public static string GetString (string key) {
		if (!HasKey(key))
			return "";
		byte[] stored = Convert.FromBase64String(PlayerPrefs.GetString(Name(key)));
		using (Aes aes = Aes.Create()) {
			aes.Key = Key;
			// The first block is the IV, the rest the encrypted value.
			return Encoding.UTF8.GetString(aes.DecryptCbc(stored.AsSpan(16), stored.AsSpan(0, 16)));
		}
	}
	public static void SetInt (string key, int value) {
		SetString(key, value.ToString(CultureInfo.InvariantCulture));
	}
	public static void SetString (string key, string value) {
		using (Aes aes = Aes.Create()) {
			aes.Key = Key;
			aes.GenerateIV();
			byte[] encrypted = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), aes.IV);
			byte[] stored = new byte[16 + encrypted.Length];
			aes.IV.CopyTo(stored, 0);
			encrypted.CopyTo(stored, 16);
			PlayerPrefs.SetString(Name(key), Convert.ToBase64String(stored));
		}
	}
	public static void DeleteKey (string key) {
		PlayerPrefs.DeleteKey(Name(key));
	}
	/// <summary>
	/// The stored name of a key: its HMAC under the same fixed key, so the plain name never reaches
	/// the file.
	/// </summary>
	private static string Name (string key) {
		return Convert.ToHexString(HMACSHA256.HashData(Key, Encoding.UTF8.GetBytes(key)));
	}
}
