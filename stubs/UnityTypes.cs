// Stand-in for Unity's value types, Time, Random, Application, Input, PlayerPrefs, Resources,
// SceneManager and the plain components (Collider, MeshRenderer, AudioSource, Animator) and assets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	/// <summary>Kept as Euler angles in degrees; only the turn about y moves a direction.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			double a = q.eulerAngles.y * Math.PI / 180.0;
			return new Vector3((float)(v.x * Math.Cos(a) + v.z * Math.Sin(a)), v.y, (float)(v.z * Math.Cos(a) - v.x * Math.Sin(a)));
		}
	}

	public static class Time {
		public static float fixedDeltaTime = 0.02f;
		public static float time;
	}

	public static class Random {
		static readonly System.Random rng = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		/// <summary>
		/// The result never equals max. Unity's float Range can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public enum RuntimePlatform { WindowsEditor, Android, IPhonePlayer }

	public enum SystemLanguage { English, Korean, Japanese, Thai, Indonesian, German, Chinese, ChineseSimplified, ChineseTraditional, Unknown }

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string version = "1.0";
		public static int targetFrameRate;
		public static SystemLanguage systemLanguage {
			get {
				switch (CultureInfo.CurrentCulture.TwoLetterISOLanguageName) {
				case "ko": return SystemLanguage.Korean;
				case "ja": return SystemLanguage.Japanese;
				case "th": return SystemLanguage.Thai;
				case "id": return SystemLanguage.Indonesian;
				case "de": return SystemLanguage.German;
				case "zh": return SystemLanguage.Chinese;
				case "en": return SystemLanguage.English;
				default: return SystemLanguage.Unknown;
				}
			}
		}
		/// <summary>
		/// Only raises QuitRequested for the host to act on, whereas Unity's Quit ends the player.
		/// </summary>
		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class Input {
		public static bool multiTouchEnabled;
	}

	/// <summary>Values in memory; Save writes them to the file PLAYERPREFS names, read back on first use.</summary>
	public static class PlayerPrefs {
		static string loadedPath;
		static Dictionary<string, string> values;

		static string Path {
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".hideandseek-prefs.json"); }
		}
		static Dictionary<string, string> Values {
			get {
				if (loadedPath != Path) {
					loadedPath = Path;
					values = File.Exists(Path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path)) : new Dictionary<string, string>();
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue) {
			string v;
			// Any stored value, including one set by SetString, is parsed as an int and throws if
			// it is not a number. Unity keeps each type separate and returns the default here.
			return Values.TryGetValue(key, out v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}
		public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static string GetString(string key, string defaultValue) {
			string v;
			return Values.TryGetValue(key, out v) ? v : defaultValue;
		}
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void Save() { File.WriteAllText(Path, JsonSerializer.Serialize(Values)); }
	}

	public static class Resources {
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static void Register(string path, Func<GameObject> build) {
			prefabs[path] = new GameObject(System.IO.Path.GetFileName(path), build);
		}

		/// <summary>A registered prefab, else art: a blank placeholder holding only a MeshRenderer.</summary>
		public static Object Load(string path) {
			GameObject prefab;
			if (prefabs.TryGetValue(path, out prefab)) {
				return prefab;
			}
			// Unity returns null for a path with no asset, where this stub returns a placeholder.
			string name = System.IO.Path.GetFileName(path);
			return new GameObject(name, () => {
				GameObject art = new GameObject(name);
				art.AddComponent<MeshRenderer>();
				return art;
			});
		}
	}

	public class Collider : Component { }
	public class MeshRenderer : Component { public Material material; }
	public class Animator : Behaviour { }
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public AudioClip lastPlayed;
		/// <summary>
		/// Only records the clip; nothing is played.
		/// </summary>
		public void Play() { lastPlayed = clip; }
		public void PlayOneShot(AudioClip c) { lastPlayed = c; }
	}
	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Material : Object { }
	public class Shader : Object { }
	public class Avatar : Object { }
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene(int index) { Engine.LoadScene(); }
	}
}
