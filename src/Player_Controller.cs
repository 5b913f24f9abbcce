/*
 * When a networked player wakes, it reads its setup from the PhotonView instantiation data. That
 * data puts it on the hider or seeker team and under that team's parent. Awake and OnDestroy move
 * GameManager's count of human players up and down together, and AI players never touch the count.
 */
using UnityEngine;

public class Player_Controller : MonoBehaviour {

	public PhotonView pv;

	public Transform ViewPoint;

	public Animator ani;

	public float addSpeed = 0f;

	public bool boom = false;

	public PunTeams.Team PCTeam;

	public bool AI;

	public string Nick;

	public int Level;

	public bool rev;

	public int SkinItemLang;

	/// <summary>
	/// instantiationData: [0] name, [1] skin (1000 and above is a hider's object), [2] AI,
	/// [3] secret, [4] level, [5] revived, [6] colour "r:g:b".
	/// </summary>
	void Awake () {
		Nick = (string)pv.instantiationData [0];
		int skin = (int)pv.instantiationData [1];
		AI = (bool)pv.instantiationData [2];
		Level = (int)pv.instantiationData [4];
		rev = (bool)pv.instantiationData [5];
		if (skin >= 1000) {
			PCTeam = PunTeams.Team.blue;
			// The skin number past 1000 is added to 100 per map Type. For example, skin 1003 on
			// map 2 gives 3 + 200 = 203.
			SkinItemLang = skin - 1000 + GameManager.GM.MM.Type * 100;
			transform.parent = GameManager.GM.Hider;
			if (pv.isMine && !AI) {
				CharacterManager.CM.getItem (GameManager.GM.MM.Type, skin - 1000);
			}
		} else {
			PCTeam = PunTeams.Team.red;
			transform.parent = GameManager.GM.Seeker;
		}
		if (!AI) {
			GameManager.GM.inGamePlayerCount++;
		}
	}

	void OnDestroy () {
		if (!AI) {
			GameManager.GM.inGamePlayerCount--;
		}
	}
}
