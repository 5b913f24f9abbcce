// Stand-in for AvoEx EncryptPrefs: PlayerPrefs whose keys and values are stored AES-encrypted.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace AvoEx {
	public static class EncryptPrefs {
		static readonly byte[] Key = SHA256.HashData(Encoding.UTF8.GetBytes("EncryptPrefs"));

		static string Encrypt(string plain) {
			using (Aes aes = Aes.Create()) {
				aes.Key = Key;
				return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(plain), new byte[16]));
			}
		}
		static string Decrypt(string cipher) {
			using (Aes aes = Aes.Create()) {
				aes.Key = Key;
				return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(cipher), new byte[16]));
			}
		}
		static string Get(string key) {
			string v = PlayerPrefs.GetString(Encrypt(key), null);
			return v == null ? null : Decrypt(v);
		}
		static void Set(string key, string value) { PlayerPrefs.SetString(Encrypt(key), Encrypt(value)); }

		public static int GetInt(string key, int defaultValue) {
			string v = Get(key);
			return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
		}
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static float GetFloat(string key, float defaultValue) {
			string v = Get(key);
			return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
		}
		public static string GetString(string key, string defaultValue) { return Get(key) ?? defaultValue; }
		public static void Save() { PlayerPrefs.Save(); }
	}
}
