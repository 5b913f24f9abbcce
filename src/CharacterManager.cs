using System.Collections.Generic;
using AvoEx;
using UnityEngine;

public class CharacterManager : MonoBehaviour {

	public static CharacterManager CM;

	public int SelectChar = 0;

	public bool unlock = false;

	public int countget;

	public int countgetmax;

	public GameObject PickButton;

	// The catalog's scroll list, filled by ViewItem.
	public Transform List;

	void Awake () {
		CM = this;
		unlock = PlayerPrefs.GetInt ("Unlock", 0) == 1;
	}

	public void SelectSkin (int skin) {
		SelectChar = skin;
	}

	/// <summary>
	/// Items 1 to 10 of every map are had from the start; the others once a hider has turned into them.
	/// </summary>
	public bool Have (int map, int it) {
		return EncryptPrefs.GetInt ("Item" + map + "_" + it, (it <= 10) ? 1 : 0) == 1;
	}

	public void getItem (int map, int it) {
		if (!Have (map, it)) {
			EncryptPrefs.SetInt ("Item" + map + "_" + it, 1);
			EncryptPrefs.Save ();
		}
	}

	public void deleteitem (int map, int it) {
		EncryptPrefs.SetInt ("Item" + map + "_" + it, 0);
		EncryptPrefs.Save ();
		ViewItem (map);
	}

	public void ViewItem (int type) {
		NGUITools.DestroyChildren (List);
		countget = 0;
		countgetmax = StaticManager.getItemCount (type) - 1;
		for (int i = 1; i <= countgetmax; i++) {
			GameObject entry = new GameObject ("Item" + i);
			entry.tag = "ItemList";
			entry.transform.parent = List;
			entry.transform.localPosition = new Vector3 (0f, -40f * (i - 1), 0f);
			entry.AddComponent<Collider> ();
			ItemLabel il = entry.AddComponent<ItemLabel> ();
			il.Item = i;
			il.Have = Have (type, i);
			if (il.Have) {
				countget++;
			}
			// Items not had are greyed.
			entry.AddComponent<UILabel> ().text = (il.Have ? "" : "[808080]") + LangManager.LM.getLang ((i + type * 100) + "");
		}
	}

	public int getItemSkin () {
		return getItemSkin (0);
	}

	/// <summary>
	/// A random item of the current map among those had, or among all while unlock is on; never last.
	/// </summary>
	public int getItemSkin (int last) {
		int type = GameManager.GM.MM.Type;
		List<int> items = new List<int> ();
		for (int i = 1; i < StaticManager.getItemCount (type); i++) {
			if (i != last && (unlock || Have (type, i))) {
				items.Add (i);
			}
		}
		return items [Random.Range (0, items.Count)];
	}

	public void AllUnlockOn () {
		unlock = true;
		PlayerPrefs.SetInt ("Unlock", 1);
		PlayerPrefs.Save ();
	}

	public void AllUnlockOff () {
		unlock = false;
		PlayerPrefs.SetInt ("Unlock", 0);
		PlayerPrefs.Save ();
	}
}
