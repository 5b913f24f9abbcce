/*
 * A pickup that applies one of five effects when the local red-team player touches it, then
 * destroys itself. If nobody picks it up, it destroys itself after 25 seconds.
 */
using System;
using UnityEngine;

public class Item_Seeker : MonoBehaviour {

	/// <summary>
	/// Effect selector: 0 heals, 1 speed, 2 arrow, 3 bomb buttons, 4 hint; other values apply
	/// nothing but still consume the pickup.
	/// </summary>
	public int Item;

	private void Start(){
		Invoke ("time15", 25f);
	}

	private void time15(){
		Destroy (gameObject);
	}


	public void OnTriggerEnter(Collider coll){
		if (coll.CompareTag ("Player")) {
			Exe (coll.transform);
		}
	}

	private void Exe(Transform pc){
		Player_Controller P = pc.GetComponent<Player_Controller>();
		// Only the owning client's red-team player applies the effect, so each pickup acts once
		// for that player locally.
		if (P != null && P.pv.isMine && (P.PCTeam == PunTeams.Team.red)) {
			try {
				if (Item == 0) {
					GameManager.GM.HM.healHP (1);
					ViewManager.VM.Info.addText(LangManager.LM.getLang("heal"), 2f);
					SoundManager.SM.PlayAudio (SoundManager.SM.Heal);
				} else if (Item == 1) {
					P.addSpeed = 7f;
					SoundManager.SM.PlayAudio (SoundManager.SM.Speed);
				} else if (Item == 2) {
					GameObject arw = Instantiate (Resources.Load ("Object/Arrow"), P.transform.forward, Quaternion.identity) as GameObject;
					arw.transform.parent = P.transform;
					arw.transform.localPosition = new Vector3 (0, 1, 3.5f);
					SoundManager.SM.PlayAudio (SoundManager.SM.Get);
				} else if (Item == 3) {
					P.boom = true;
					GameManager.GM.JC.BoomButton1.SetActive (true);
					GameManager.GM.JC.BoomButton2.SetActive (true);
					SoundManager.SM.PlayAudio (SoundManager.SM.Get);
				} else if (Item == 4) {
					// Picks a random child of the Hider transform and reads its skin language key
					// to use as the hint.
					int hintname = GameManager.GM.Hider.GetChild (UnityEngine.Random.Range (0, GameManager.GM.Hider.childCount)).GetComponent<Player_Controller> ().SkinItemLang;
					ViewManager.VM.Info.addText (LangManager.LM.getLang ("hint") + LangManager.LM.getLang (hintname + "") + "]", 3.5f);
					object[] b = { GameManager.GM.NickName, hintname };
					// Sends the hint to other clients so blue-team players are told what was
					// found.
					GameManager.GM.MyPlayerFlag.GetPhotonView ().RPC ("Infohint", PhotonTargets.Others, b);
					SoundManager.SM.PlayAudio (SoundManager.SM.Get);
				}
			}catch(Exception e){
				// Any exception is discarded and the pickup is still destroyed below.
				e.GetBaseException ();
			}
			Destroy (gameObject);
		}
	}
}
