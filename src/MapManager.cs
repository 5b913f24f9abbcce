/*
 * Chooses the round's map and places seeker items on it. MapGeneration stores a random Type and
 * spawns the matching Map prefab through Photon. ItemCreate and Player_Controller then index
 * per-map data by that Type, so MapGeneration has to run before either of them.
 */
using UnityEngine;

public class MapManager : MonoBehaviour {

	public int Type;

	public Vector3[] HiderPoint = Each (new Vector3 (10f, 1f, 10f));

	public Vector3[] HiderPoint2 = Each (new Vector3 (-10f, 1f, 10f));

	public Vector3[] HiderPoint3 = Each (new Vector3 (0f, 1f, 20f));

	public Vector3[][] ItemPostion = Each (new Vector3[] { new Vector3 (-20f, 1f, 0f), new Vector3 (20f, 1f, 0f), new Vector3 (0f, 1f, -20f), new Vector3 (0f, 1f, 25f) });

	/// <summary>
	/// Returns MapCount entries that all hold v. For an array type such as Vector3[], every map
	/// shares the same inner array object.
	/// </summary>
	static T[] Each<T> (T v) {
		T[] a = new T[StaticManager.MapCount];
		for (int i = 0; i < a.Length; i++) {
			a [i] = v;
		}
		return a;
	}

	/// <summary>
	/// The master picks a map at random and places it as the one child of GameManager's object.
	/// </summary>
	public void MapGeneration () {
		Type = Random.Range (0, StaticManager.MapCount);
		object[] instanceData = { Type };
		GameObject map = PhotonNetwork.InstantiateSceneObject ("Map/Map" + Type, new Vector3 (0f, 0f, 0f), Quaternion.identity, 0, instanceData);
		map.transform.parent = GameManager.GM.transform;
	}

	public void ItemCreate () {
		Vector3[] points = ItemPostion [Type];
		GameObject item = Instantiate (Resources.Load ("Object/SeekerItem"), GameManager.GM.ItemManager) as GameObject;
		item.transform.position = points [Random.Range (0, points.Length)];
		// Draws an item kind from 0 to 4, because the upper bound of the int overload is
		// exclusive.
		item.GetComponent<Item_Seeker> ().Item = Random.Range (0, 5);
	}
}
