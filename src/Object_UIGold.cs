/*
 * Shows "+gold", credits that gold through GameManager and removes itself after two seconds.
 */
using UnityEngine;

public class Object_UIGold : MonoBehaviour {

	public void Setting (int gold) {
		GetComponent<UILabel> ().text = "+" + gold;
		GameManager.GM.addGold (gold);
		Destroy (gameObject, 2f);
	}
}
