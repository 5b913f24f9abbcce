/*
 * One catalog entry, set by ViewItem: its item number and whether it is had.
 */
using UnityEngine;

public class ItemLabel : MonoBehaviour {

	public int Item;

	public bool Have;
}
