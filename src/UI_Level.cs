/*
 * Sets a bar's fill ratio and its caption together.
 */
using UnityEngine;

public class UI_Level : MonoBehaviour {

	public UISprite Bar;

	public UILabel Label;

	public void Setting (float ratio, string text) {
		Bar.fillAmount = ratio;
		Label.text = text;
	}
}
