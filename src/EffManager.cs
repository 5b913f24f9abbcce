using UnityEngine;

public class EffManager : MonoBehaviour {

	public static EffManager EM;

	void Awake () {
		EM = this;
	}

	/// <summary>
	/// Shows the reward's effect at v and gives it: type 2 is gold, type 3 is exp.
	/// </summary>
	public void EffLoad (int type, int amount, Vector3 v) {
		GameObject eff = Instantiate (Resources.Load ("Effect/Eff" + type), v, Quaternion.identity) as GameObject;
		Destroy (eff, 1f);
		if (type == 2) {
			GameManager.GM.addGold (amount);
		} else if (type == 3) {
			GameManager.GM.addExp (amount);
		}
	}
}
