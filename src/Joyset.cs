/*
 * Cycles the stored joystick layout preference through four modes and shows the matching texture
 * and localized label. The mode lives in PlayerPrefs key "Joy" and defaults to 2, so a fresh
 * install starts on the third layout.
 */
using UnityEngine.Advertisements;
using UnityEngine;

public class Joyset : MonoBehaviour {

	public UITexture UT;

	public UILabel UL;

	public Texture j1;

	public Texture j2;

	public Texture j3;

	public Texture j4;

	public JoystickConnecter JC;

	// Use this for initialization
	void Start () {
		// Any stored value outside 0 to 2 shows the fourth layout.
		if (PlayerPrefs.GetInt ("Joy", 2) == 0) {
			UT.mainTexture = j1;
			UL.text = LangManager.LM.getLang("joy1");
		} else if (PlayerPrefs.GetInt ("Joy", 2) == 1) {
			UT.mainTexture = j2;
			UL.text = LangManager.LM.getLang("joy2");
		} else if (PlayerPrefs.GetInt ("Joy", 2) == 2) {
			UT.mainTexture = j3;
			UL.text = LangManager.LM.getLang("joy3");
		} else{
			UT.mainTexture = j4;
			UL.text = LangManager.LM.getLang("joy4");
		}
	}


	public void JoyStick(){
		// Steps 0→1→2→3→0, saves right away, and calls `setController(0)` on the connector when
		// one is set.
		if (PlayerPrefs.GetInt ("Joy", 2) == 0) {
			PlayerPrefs.SetInt ("Joy", 1);
			PlayerPrefs.Save ();
			UT.mainTexture = j2;
			UL.text = LangManager.LM.getLang("joy2");
			if (JC != null) {
				JC.setController (0);
			}
		} else if (PlayerPrefs.GetInt ("Joy", 2) == 1) {
			PlayerPrefs.SetInt ("Joy", 2);
			PlayerPrefs.Save ();
			UT.mainTexture = j3;
			UL.text = LangManager.LM.getLang("joy3");
			if (JC != null) {
				JC.setController (0);
			}
		} else if (PlayerPrefs.GetInt ("Joy", 2) == 2) {
			PlayerPrefs.SetInt ("Joy", 3);
			PlayerPrefs.Save ();
			UT.mainTexture = j4;
			UL.text = LangManager.LM.getLang("joy4");
			if (JC != null) {
				JC.setController (0);
			}
		}else {
			PlayerPrefs.SetInt ("Joy", 0);
			PlayerPrefs.Save ();
			UT.mainTexture = j1;
			UL.text = LangManager.LM.getLang("joy1");
			if (JC != null) {
				JC.setController (0);
			}
		}
	}

}
