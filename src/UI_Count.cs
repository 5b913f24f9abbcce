using UnityEngine;

public class UI_Count : MonoBehaviour {

	private UILabel label;

	private float left = 0f;

	void Awake () {
		label = GetComponent<UILabel> ();
	}

	/// <summary>
	/// Counts down the given seconds on the label, shown in whole seconds rounded up.
	/// </summary>
	public void setCount (float seconds) {
		left = seconds;
		Show ();
	}

	public void dontCount () {
		left = 0f;
		label.text = "";
	}

	void FixedUpdate () {
		if (left > 0f) {
			left -= Time.fixedDeltaTime;
			Show ();
		}
	}

	void Show () {
		label.text = left > 0f ? ((int)(left + 0.999f)).ToString () : "";
	}
}
