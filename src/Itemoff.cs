/*
 * Toggles `CharacterManager`'s unlock-all state on click and swaps this button's texture and its
 * first child's texture to match the new state.
 */
using UnityEngine;

public class Itemoff : MonoBehaviour {

	public Texture v;

	public Texture x;

	public Texture a;

	public Texture d;

	public void OnClicked(){
		if (CharacterManager.CM.unlock) {
			CharacterManager.CM.AllUnlockOff ();
			transform.GetChild (0).GetComponent<UITexture> ().mainTexture = x;
			this.transform.GetComponent<UITexture> ().mainTexture = a;
		} else {
			CharacterManager.CM.AllUnlockOn ();
			transform.GetChild (0).GetComponent<UITexture> ().mainTexture = v;
			this.transform.GetComponent<UITexture> ().mainTexture = d;
		}
	}

}
