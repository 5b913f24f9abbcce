/*
 * A singleton that switches between the menu and game roots, shows the stored gold at Start and
 * hides the ad view. inGame and inMenu each activate one root and deactivate the other.
 */
using UnityEngine;

public class ViewManager : MonoBehaviour {

	public static ViewManager VM;

	public GameObject Menu;

	public GameObject Game;

	public UILabel GoldText;

	public GameObject Adview;

	public GameObject AlretPanel;

	public UI_Alert Info;

	public UI_Alert Info2;

	public UI_Alert Alert;

	public UI_Count Count;

	void Awake () {
		VM = this;
	}

	void Start () {
		GoldText.text = GameManager.GM.getGold ().ToString ();
	}

	public void inGame () {
		Game.SetActive (true);
		Menu.SetActive (false);
	}

	public void inMenu () {
		Menu.SetActive (true);
		Game.SetActive (false);
	}

	public void ADdis () {
		Adview.SetActive (false);
	}
}
