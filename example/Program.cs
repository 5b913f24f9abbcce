// The start: the host that plays the engine's part. It builds scene 0, runs the frame loop and
// reads typed commands from standard input, one a line:
//   wait S | OBJECT.METHOD [ARG...] | touch OBJECT OTHER | untouch OBJECT OTHER | show
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Host {

	/// <summary>
	/// Commands run until one sets the quit flag or input ends, when ReadLine gives null. Output is
	/// written as returned because each command's text carries its own line breaks.
	/// </summary>
	public static void Main () {
		Start ();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine ()) != null) {
			Console.Write (Do (line));
		}
	}

	/// <summary>
	/// Prefabs are registered and the builder is set before the scene loads, so the load can use
	/// both. One Step then runs a first frame before any command is read.
	/// </summary>
	public static void Start () {
		Engine.QuitRequested = false;
		Scene.RegisterPrefabs ();
		Engine.SceneBuilder = Scene.Build;
		Engine.LoadScene ();
		Engine.Step ();
	}

	/// <summary>
	/// Runs one command and returns what it prints.
	/// </summary>
	public static string Do (string line) {
		// A quoted run becomes one word without its quotes, and anything else splits on white
		// space: Chat.Send "hi there" 2 gives Chat.Send, hi there and 2.
		List<string> words = Regex.Matches (line, "\"([^\"]*)\"|(\\S+)").Select (m => m.Groups [1].Success ? m.Groups [1].Value : m.Value).ToList ();
		if (words.Count == 0) {
			return "";
		}
		try {
			switch (words [0]) {
			case "wait":
				// The wait becomes whole fixed steps, rounded. With a fixedDeltaTime of 0.02, wait
				// 1 runs 50 steps, and zero or negative waits run none.
				for (int i = (int)Math.Round (float.Parse (words [1], CultureInfo.InvariantCulture) / Time.fixedDeltaTime); i > 0 && !Engine.QuitRequested; i--) {
					Engine.Step ();
				}
				return "";
			case "show":
				return Show ();
			case "touch":
				Trigger (words [1], words [2], "OnTriggerEnter", "OnTriggerStay");
				return "";
			case "untouch":
				Trigger (words [1], words [2], "OnTriggerExit");
				return "";
			default:
				return Call (words);
			}
		} catch (Exception e) {
			// Invoked methods throw wrapped in another exception, so the inner one's message is
			// shown.
			return "error: " + (e.InnerException ?? e).Message + "\n";
		}
	}

	static GameObject Find (string name) {
		GameObject go = GameObject.Find (name);
		if (go == null) {
			throw new ArgumentException ("no active object " + name);
		}
		return go;
	}

	static string Show () {
		StringWriter s = new StringWriter ();
		foreach (GameObject go in Engine.Objects.Where (g => g.activeInHierarchy)) {
			UILabel l = go.GetComponent<UILabel> ();
			if (l != null) {
				s.WriteLine (go.name + ": " + l.text);
			}
		}
		foreach (UITextList list in Engine.Objects.Select (g => g.GetComponent<UITextList> ()).Where (l => l != null)) {
			foreach (string chat in list.lines) {
				s.WriteLine ("chat: " + chat);
			}
		}
		return s.ToString ();
	}

	static void Trigger (string name, string other, params string[] messages) {
		GameObject go = Find (name);
		Collider coll = Find (other).GetComponent<Collider> ();
		foreach (string message in messages) {
			foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour> ()) {
				Engine.Send (b, message, coll);
			}
		}
	}

	static string Call (List<string> words) {
		// The last dot splits the object from the method, so object names may hold dots. A word
		// with no dot fails in Substring and ends as an error line.
		int dot = words [0].LastIndexOf ('.');
		GameObject go = Find (words [0].Substring (0, dot));
		string method = words [0].Substring (dot + 1);
		foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour> ()) {
			MethodInfo m = Engine.Find (b.GetType (), method, words.Count - 1);
			if (m != null) {
				ParameterInfo[] p = m.GetParameters ();
				object[] args = new object[p.Length];
				for (int i = 0; i < p.Length; i++) {
					// Words convert to the parameter types in the invariant culture, so 1.5 reads
					// the same anywhere. Only the first behaviour whose lookup finds a method is
					// called.
					args [i] = Convert.ChangeType (words [i + 1], p [i].ParameterType, CultureInfo.InvariantCulture);
				}
				m.Invoke (b, args);
				return "";
			}
		}
		throw new ArgumentException ("no method " + words [0]);
	}
}
