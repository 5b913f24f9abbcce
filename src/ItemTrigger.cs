/*
 * Drives a carousel for picking item categories and previews whichever list entry sits inside this
 * object's trigger. The category index `Type` runs from 0 to 12, and each value has its own
 * texture and a numbered, localized title. `OnClicked` steps forward one category, and
 * `setObjectPanel` jumps to any index. Both of them reset the scroll view and tell
 * `CharacterManager` which category to show. A list entry that stays in the trigger makes a single
 * 3D preview under `Item`, and `it` blocks rebuilding until the entry leaves again.
 */
using System;
using UnityEngine.Advertisements;
using UnityEngine;

public class ItemTrigger : MonoBehaviour {

	/// <summary>
	/// Parent transform for the preview model; its children are destroyed before each new preview
	/// is built.
	/// </summary>
	public Transform Item;

	/// <summary>
	/// Material put on the preview when the entry's `ItemLabel.Have` is false.
	/// </summary>
	public Material mat;

	public UITexture UT;

	public UILabel UL;

	public Texture Type0;

	public Texture Type1;

	public Texture Type2;

	public Texture Type3;

	public Texture Type4;

	public Texture Type5;

	public Texture Type6;

	public Texture Type7;

	public Texture Type8;

	public Texture Type9;

	public Texture Type10;

	public Texture Type11;

	public Texture Type12;

	/// <summary>
	/// Set once a preview has been built for the entry now in the trigger; category changes and
	/// trigger exit clear it so the next stay rebuilds.
	/// </summary>
	public bool it;

	/// <summary>
	/// Current category index, 0 to 12; it picks the resource folder for previews and is passed to
	/// `DeleteItem`.
	/// </summary>
	public int Type;

	public UIScrollView US;

	public GameObject Retry;

	public GameObject New;

	public GameObject Delete;

	/// <summary>
	/// Index last shown; the left and right buttons step from it.
	/// </summary>
	private int view;

	/// <summary>
	/// Item number of the entry last previewed, used by `DeleteItem`.
	/// </summary>
	private int stayitem;

	public void ScrollItem(int scroll){
		// Puts the scroll view back at y 35 with zero clip offset, then moves 40 units per step,
		// so `scroll` 3 gives an offset of 120.
		US.transform.localPosition = new Vector3 (US.transform.localPosition.x, 35f, US.transform.localPosition.z);
		US.transform.GetComponent<UIPanel>().clipOffset = new Vector2 (0f, 0f);
		US.MoveRelative(new Vector3(0f, 40f*scroll, 0f));
	}

	public void OnClickedLeft(){
		setObjectPanel(view-1, true);
	}

	public void OnClickedRight(){
		setObjectPanel(view+1, true);
	}

	public void OnClicked(){
		ScrollItem (0);
		// Moves forward one category and wraps from 12 back to 0; the label number is always
		// Type+1, so Type 3 shows "4.".
		if (Type == 0) {
			Type = 1;
			UT.mainTexture = Type1;
			UL.text = "2."+LangManager.LM.getLang("house")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		} else if (Type == 1) {
			Type = 2;
			UT.mainTexture = Type2;
			UL.text = "3."+LangManager.LM.getLang("camp")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		} else if (Type == 2) {
			Type = 3;
			UT.mainTexture = Type3;
			UL.text = "4."+LangManager.LM.getLang("shop")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		} else if (Type == 3) {
			Type = 4;
			UT.mainTexture = Type4;
			UL.text = "5."+LangManager.LM.getLang("demol")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		} else if (Type == 4) {
			Type = 5;
			UT.mainTexture = Type5;
			UL.text = "6."+LangManager.LM.getLang("village")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		} else if (Type == 5) {
			Type = 6;
			UT.mainTexture = Type6;
			UL.text = "7."+LangManager.LM.getLang("dungeon")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		} else if (Type == 6) {
			Type = 7;
			UT.mainTexture = Type7;
			UL.text = "8."+LangManager.LM.getLang("cons")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		}else if (Type == 7) {
			Type = 8;
			UT.mainTexture = Type8;
			UL.text = "9."+LangManager.LM.getLang("street")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		}else if (Type == 8) {
			Type = 9;
			UT.mainTexture = Type9;
			UL.text = "10."+LangManager.LM.getLang("castle")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		}else if (Type == 9) {
			Type = 10;
			UT.mainTexture = Type10;
			UL.text = "11."+LangManager.LM.getLang("sewer")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		}else if (Type == 10) {
			Type = 11;
			UT.mainTexture = Type11;
			UL.text = "12."+LangManager.LM.getLang("school")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		}else if (Type == 11) {
			Type = 12;
			UT.mainTexture = Type12;
			UL.text = "13."+LangManager.LM.getLang("air")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		}else if (Type == 12) {
			Type = 0;
			UT.mainTexture = Type0;
			UL.text = "1."+LangManager.LM.getLang("office")+" "+LangManager.LM.getLang("object");
			CharacterManager.CM.ViewItem (Type);
		} 	
		// Clearing `it` makes the next `OnTriggerStay` rebuild the preview from the new category's
		// folder.
		view = Type;
		it = false;
	}

	public void setObjectPanel(int i, bool r){
		// Wraps the index into 0..MapCount-1, so -1 becomes the last map and MapCount becomes 0;
		// the branches below cover 0 to 12.
		if(i < 0){
			i = StaticManager.MapCount -1;	
		}
		if(i > StaticManager.MapCount -1){
			i = 0;	
		}
		if (i == 1) {
			Type = 1;
			UT.mainTexture = Type1;
			UL.text = "2."+LangManager.LM.getLang("house")+" "+LangManager.LM.getLang("object");
		} else if (i == 2) {
			Type = 2;
			UT.mainTexture = Type2;
			UL.text = "3."+LangManager.LM.getLang("camp")+" "+LangManager.LM.getLang("object");
		} else if (i == 3) {
			Type = 3;
			UT.mainTexture = Type3;
			UL.text = "4."+LangManager.LM.getLang("shop")+" "+LangManager.LM.getLang("object");
		} else if (i == 4) {
			Type = 4;
			UT.mainTexture = Type4;
			UL.text = "5."+LangManager.LM.getLang("demol")+" "+LangManager.LM.getLang("object");
		} else if (i == 5) {
			Type = 5;
			UT.mainTexture = Type5;
			UL.text = "6."+LangManager.LM.getLang("village")+" "+LangManager.LM.getLang("object");
		} else if (i == 6) {
			Type = 6;
			UT.mainTexture = Type6;
			UL.text = "7."+LangManager.LM.getLang("dungeon")+" "+LangManager.LM.getLang("object");
		}else if (i == 7) {
			Type = 7;
			UT.mainTexture = Type7;
			UL.text = "8."+LangManager.LM.getLang("cons")+" "+LangManager.LM.getLang("object");
		} else if (i == 8) {
			Type = 8;
			UT.mainTexture = Type8;
			UL.text = "9."+LangManager.LM.getLang("street")+" "+LangManager.LM.getLang("object");
		} else if (i == 9) {
			Type = 9;
			UT.mainTexture = Type9;
			UL.text = "10."+LangManager.LM.getLang("castle")+" "+LangManager.LM.getLang("object");
		} else if (i == 10) {
			Type = 10;
			UT.mainTexture = Type10;
			UL.text = "11."+LangManager.LM.getLang("sewer")+" "+LangManager.LM.getLang("object");
		} else if (i == 11) {
			Type = 11;
			UT.mainTexture = Type11;
			UL.text = "12."+LangManager.LM.getLang("school")+" "+LangManager.LM.getLang("object");
		} else if (i == 12) {
			Type = 12;
			UT.mainTexture = Type12;
			UL.text = "13."+LangManager.LM.getLang("air")+" "+LangManager.LM.getLang("object");
		} else if (i == 0) {
			Type = 0;
			UT.mainTexture = Type0;
			UL.text = "1."+LangManager.LM.getLang("office")+" "+LangManager.LM.getLang("object");
		} 	
		// With `r` false only the texture, label and `view` change, with no scroll reset or
		// preview rebuild.
		if (r) {
			ScrollItem (0);
			CharacterManager.CM.ViewItem (i);
			it = false;
		}
		view = i;
	}
		

	public void DeleteItem(){

		// Passes the current category and the last previewed item, so a preview has to have been
		// built first.
		GameManager.GM.UnityAdsdelete(Type, stayitem);

	}

	public void OnTriggerStay(Collider coll){
		if (coll.CompareTag ("ItemList")) {
			// Runs the body once per entry stay; `it` is set after it either way.
			if (!it) {
				NGUITools.DestroyChildren(Item);
				int i = coll.GetComponent<ItemLabel>().Item;
				stayitem = i;
				// Loads by category and item number, for example Type 2 and item 14 give
				// "Player/Item/2/Item 14".
				GameObject item0 = Instantiate (Resources.Load ("Player/Item/"+Type+"/Item "+i), Item) as GameObject;
				item0.transform.localScale = new Vector3 (75, 75, 75);
				item0.transform.localPosition = new Vector3 (0f, 0f, 0f);
				if (!coll.GetComponent<ItemLabel> ().Have) {
					if (item0.GetComponent<MeshRenderer> () != null) {
						item0.GetComponent<MeshRenderer> ().material = mat;
					}
					Delete.SetActive (false);
				} else if (coll.GetComponent<ItemLabel> ().Item > 10) {
					if (Advertisement.IsReady() || AppLovin.IsIncentInterstitialReady()) {
						if (CharacterManager.CM.PickButton.activeSelf) {
							// If the count check fails here, Delete keeps whatever state it
							// already had.
							if (CharacterManager.CM.countget > (int)((float)CharacterManager.CM.countgetmax * 0.5f)) {
								Delete.SetActive (true);
							}
						} else {
							Delete.SetActive (false);
						}
					}else{
						Delete.SetActive (false);
					}
				} else {
					Delete.SetActive (false);
				}
			}
			it = true;
		}
	}

	public void OnTriggerExit(Collider coll){
		if (coll.CompareTag ("ItemList")) {
			it = false;
			Retry.SetActive (false);
			New.SetActive (false);
		}
	
	}
}
