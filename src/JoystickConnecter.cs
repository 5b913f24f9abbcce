using UnityEngine;

public class JoystickConnecter : MonoBehaviour {

	// One stick layout per joystick type 0 to 3.
	public GameObject[] Sticks;

	public Player_Controller PC;

	public FollowCamera FC;

	public GameObject BoomButton1;

	public GameObject BoomButton2;

	/// <summary>
	/// Shows the layout of the joystick type saved under "Joy" and hides the others.
	/// </summary>
	public void setController (int n) {
		int joy = PlayerPrefs.GetInt ("Joy", 2);
		for (int i = 0; i < Sticks.Length; i++) {
			Sticks [i].SetActive (i == joy);
		}
	}

	public void setControllerDis () {
		setController (0);
	}
}
