/*
 * Shows queued texts on a label one at a time. Each fixed step, t counts down the current text's
 * seconds. When t reaches zero, Next shows the following text, or clears the label if the queue is
 * empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI_Alert : MonoBehaviour {

	private UILabel label;

	private Queue<KeyValuePair<string, float>> texts = new Queue<KeyValuePair<string, float>> ();

	private float t = 0f;

	void Awake () {
		label = GetComponent<UILabel> ();
	}

	/// <summary>
	/// Texts are queued and each stays on the label for its own seconds, one after another.
	/// </summary>
	public void addText (string text, float time) {
		texts.Enqueue (new KeyValuePair<string, float> (text, time));
		if (t <= 0f) {
			Next ();
		}
	}

	public void addDontVisibleText (string text, float time) {
		// Adds the text only when nothing is showing and nothing is waiting, so it never displaces
		// or queues behind another text.
		if (t <= 0f && texts.Count == 0) {
			addText (text, time);
		}
	}

	public void DisAlret () {
		texts.Clear ();
		t = 0f;
		label.text = "";
	}

	void Next () {
		if (texts.Count > 0) {
			KeyValuePair<string, float> next = texts.Dequeue ();
			label.text = next.Key;
			t = next.Value;
		} else {
			label.text = "";
		}
	}

	void FixedUpdate () {
		if (t > 0f) {
			t -= Time.fixedDeltaTime;
			if (t <= 0f) {
				Next ();
			}
		}
	}
}
