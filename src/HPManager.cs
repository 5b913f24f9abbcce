/*
 * Hit points shown as HP/MaxHP. Healing adds and caps, so 2 plus 3 with a maximum of 3 gives 3.
 */
using UnityEngine;

public class HPManager : MonoBehaviour {

	public int HP = 3;

	public int MaxHP = 3;

	public UILabel Label;

	void Start () {
		Show ();
	}

	public void healHP (int n) {
		HP += n;
		if (HP > MaxHP) {
			HP = MaxHP;
		}
		Show ();
	}

	void Show () {
		Label.text = HP + "/" + MaxHP;
	}
}
