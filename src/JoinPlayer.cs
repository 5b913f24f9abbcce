/*
 * Represents a joined network player in the lobby and handles that player's spawning, chat and
 * info RPCs. `Start` reads the nickname and level from Photon instantiation data and announces the
 * join once. `Play` and `PlayChangeItem` pick a spawn point and call `PlayerSetting`, which
 * rebuilds the local networked avatar and sets the team, camera and UI. The chat RPCs filter
 * messages by team unless the room is secret.
 */
using System.Linq;
using UnityEngine.Advertisements;
using AvoEx;
using UnityEngine;

public class JoinPlayer : MonoBehaviour {

	/// <summary>
	/// When true, `Chat` drops incoming messages.
	/// </summary>
	public bool block;

	public PhotonView pv;

	public string Nick;

	public string Level = " ";

	/// <summary>
	/// Last item skin index; spawns pass it as 1000+lastItem, and `getItemSkin(lastItem)` picks the
	/// next one from it.
	/// </summary>
	int lastItem = 1;

	// Use this for initialization
	void Start () {
		this.transform.parent = GameManager.GM.playerList;
		Nick = (string)pv.instantiationData [0];
		if (pv.instantiationData.Length > 1) {
			// The optional second element is the level, so 7 gives " (Lv.7)".
			Level = " (Lv."+(int)pv.instantiationData [1]+")";
		} 
		if (pv.isMine) {
			// `joinalret` is shared on GameManager, so only the first owned JoinPlayer sends the
			// join chat.
			if (!GameManager.GM.joinalret) {
				GameManager.GM.joinalret = true;
				pv.RPC ("ChatJoin", PhotonTargets.All, Nick);
			}
		}
	}

	void PlayerSetting(string name, int type, int skin, Vector3 pos){
		// Spawning happens only while `GameTimes` is above 144.
		if (GameManager.GM.GameTimes > 144) {
			// Instantiation payload: name, skin, false, secret, level, whether type is 4, and the
			// saved RGB colour joined by colons, with each channel defaulting to 1.
			object[] b = { name, skin, false, GameManager.GM.Secret, GameManager.GM.getLevel (), (type == 4), EncryptPrefs.GetFloat ("r", 1f) + ":" + EncryptPrefs.GetFloat ("g", 1f) + ":" + EncryptPrefs.GetFloat ("b", 1f) };
			if (GameManager.GM.MyPlayer != null) {
				// The old avatar is destroyed across the network first, so each client has one
				// `MyPlayer`.
				PhotonNetwork.Destroy (GameManager.GM.MyPlayer);
			}
			GameObject player = PhotonNetwork.Instantiate ("Player/Player", pos, Quaternion.identity, 0, b);
			GameManager.GM.MyPlayer = player;
			Player_Controller PC = player.GetComponent<Player_Controller> ();
			// Type 1 is the red team with a close camera. Types 2, 3 and the rest are blue with a
			// high camera angled down at 45°. Type 2 adds the hide info text, and the last branch
			// adds "rev" text.
			if (type == 1) {
				PC.ViewPoint.localPosition = new Vector3 (0.0f, 2.5f, 0.4f);
				PC.ViewPoint.localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));
				GameManager.GM.Team = PunTeams.Team.red;
				GameManager.GM.LastTeam = PunTeams.Team.red;
				ViewManager.VM.Info2.addDontVisibleText (LangManager.LM.getLang ("punch"), 5);
				ViewManager.VM.Info.addText (LangManager.LM.getLang("taggerinfo"), 20f);
				ViewManager.VM.Alert.addText ("[FFA7A7]" + LangManager.LM.getLang("taggerteam"), 5f);
			} else if (type == 2) {
				PC.ViewPoint.localPosition = new Vector3 (0, 10.0f, -5.0f);
				PC.ViewPoint.localRotation = Quaternion.Euler (new Vector3 (45f, 0.0f, 0f));
				PC.ani.enabled = false;
				GameManager.GM.Team = PunTeams.Team.blue;
				GameManager.GM.LastTeam = PunTeams.Team.blue;
				ViewManager.VM.Info2.addText(LangManager.LM.getLang("hideinfo"),  20f);
				// The language key is skin-1000+map*100; skin 1005 on map 3 gives key "305".
				ViewManager.VM.Info.addText (LangManager.LM.getLang((skin-1000+GameManager.GM.MM.Type*100)+""), 6f);
				ViewManager.VM.Alert.addText ("[B2CCFF]" + LangManager.LM.getLang("hideteam"), 5f);
				GameManager.GM.fcamera.Target = PC.ViewPoint;
				GameManager.GM.JC.PC = PC;
			} else if (type == 3) {
				PC.ViewPoint.localPosition = new Vector3 (0, 10.0f, -5.0f);
				PC.ViewPoint.localRotation = Quaternion.Euler (new Vector3 (45f, 0.0f, 0f));
				PC.ani.enabled = false;
				GameManager.GM.Team = PunTeams.Team.blue;
				GameManager.GM.LastTeam = PunTeams.Team.blue;
				ViewManager.VM.Info.addText (LangManager.LM.getLang((skin-1000+GameManager.GM.MM.Type*100)+""), 6f);
				GameManager.GM.fcamera.Target = PC.ViewPoint;
				GameManager.GM.JC.PC = PC;
			} else {
				ViewManager.VM.Info.addText (LangManager.LM.getLang("rev"), 5f);
				PC.ViewPoint.localPosition = new Vector3 (0, 10.0f, -5.0f);
				PC.ViewPoint.localRotation = Quaternion.Euler (new Vector3 (45f, 0.0f, 0f));
				PC.ani.enabled = false;
				GameManager.GM.Team = PunTeams.Team.blue;
				GameManager.GM.LastTeam = PunTeams.Team.blue;
				ViewManager.VM.Info.addText (LangManager.LM.getLang((skin-1000+GameManager.GM.MM.Type*100)+""), 6f);
				GameManager.GM.fcamera.Target = PC.ViewPoint;
				GameManager.GM.JC.PC = PC;
			}
			GameManager.GM.Gamein = true;
		}
	}

	[PunRPC]
	public void Play(int i){
		if (pv.isMine) {
			if (i == 1) {
				PlayerSetting (GameManager.GM.NickName, 1, CharacterManager.CM.SelectChar, new Vector3 (Random.Range (-23f, -30f), 1f, Random.Range (-6f, -14f)));
			} else if (i == 2) {
				GameManager.GM.HiderChangerButton.SetActive (true);
				lastItem = CharacterManager.CM.getItemSkin();
				Vector3 po;
				// Picks one of three hider spawn tables for the current map, then adds up to 2
				// units of random offset on X and Z.
				int rn = Random.Range (0, 3);
				if (rn == 0) {
					po = GameManager.GM.MM.HiderPoint[GameManager.GM.MM.Type] + new Vector3 (Random.Range (-2.0f, 2.0f), 0, Random.Range (-2.0f, 2.0f));
				} else if (rn == 1) {
					po = GameManager.GM.MM.HiderPoint2[GameManager.GM.MM.Type] + new Vector3 (Random.Range (-2.0f, 2.0f), 0, Random.Range (-2.0f, 2.0f));
				} else {
					po = GameManager.GM.MM.HiderPoint3[GameManager.GM.MM.Type] + new Vector3 (Random.Range (-2.0f, 2.0f), 0, Random.Range (-2.0f, 2.0f));
				}
				PlayerSetting (GameManager.GM.NickName, 2, 1000 + lastItem, po);
			}
		}
	}

	/// <summary>
	/// Respawns the local player as a new object. With 2 it uses the hider points as `Play` does;
	/// otherwise it uses type 4 at a random entry from the map's `ItemPostion`.
	/// </summary>
	public void PlayChangeItem(int i){
		if (i == 2) {
			lastItem = CharacterManager.CM.getItemSkin(lastItem);
			Vector3 po;
			int rn = Random.Range (0, 3);
			if (rn == 0) {
				po = GameManager.GM.MM.HiderPoint[GameManager.GM.MM.Type] + new Vector3 (Random.Range (-2.0f, 2.0f), 0, Random.Range (-2.0f, 2.0f));
			} else if (rn == 1) {
				po = GameManager.GM.MM.HiderPoint2[GameManager.GM.MM.Type] + new Vector3 (Random.Range (-2.0f, 2.0f), 0, Random.Range (-2.0f, 2.0f));
			} else {
				po = GameManager.GM.MM.HiderPoint3[GameManager.GM.MM.Type] + new Vector3 (Random.Range (-2.0f, 2.0f), 0, Random.Range (-2.0f, 2.0f));
			}
			PlayerSetting (GameManager.GM.NickName, 2, 1000+lastItem, po);
		}else{
			Vector3[] pov;
			pov = GameManager.GM.MM.ItemPostion [GameManager.GM.MM.Type];
			lastItem = CharacterManager.CM.getItemSkin(lastItem);
			PlayerSetting (GameManager.GM.NickName, 4, 1000+lastItem, pov[Random.Range (0, pov.Length)]);
		}
	}

	[PunRPC]
	public void ChatAll(string o){
		GameManager.GM.UTL.Add (o);
		if (GameManager.GM.UTL.gameObject.GetActive ()) {
			SoundManager.SM.PlayAudio (SoundManager.SM.Chat);
		}
	}

	[PunRPC]
	public void ChatJoin(string o){
		GameManager.GM.UTL.Add ("[FAED7D]"+o+LangManager.LM.getLang("joingame"));
		if (GameManager.GM.UTL.gameObject.GetActive ()) {
			SoundManager.SM.PlayAudio (SoundManager.SM.Chat);
		}
	}

	[PunRPC]
	public void Chat(object[] o){
		if (!block) {
			// o[1] carries the sender's team from `ChatSend`.
			PunTeams.Team team = (PunTeams.Team)((byte)o [1]);
			// In a secret room all messages are shown. Otherwise red messages reach only red
			// players, and all others reach only non-red players.
			if (GameManager.GM.secretroom) {
				GameManager.GM.UTL.Add ((string)o [0]);
				if (GameManager.GM.UTL.gameObject.GetActive ()) {
					SoundManager.SM.PlayAudio (SoundManager.SM.Chat);
				}
			} else if (team == PunTeams.Team.red) {
				if (GameManager.GM.Team == PunTeams.Team.red) {
					GameManager.GM.UTL.Add ((string)o [0]);
					if (GameManager.GM.UTL.gameObject.GetActive ()) {
						SoundManager.SM.PlayAudio (SoundManager.SM.Chat);
					}
				}
			} else {
				if (GameManager.GM.Team != PunTeams.Team.red) {
					GameManager.GM.UTL.Add ((string)o [0]);
					if (GameManager.GM.UTL.gameObject.GetActive ()) {
						SoundManager.SM.PlayAudio (SoundManager.SM.Chat);
					}
				}
			}
		}
	}

	[PunRPC]
	public void InfoBlue(string o){
		if (GameManager.GM.Team == PunTeams.Team.blue) {
			ViewManager.VM.Info.addText (o, 3.5f);
		}
	}

	[PunRPC]
	public void Infohint(object[] o){
		// Only blue-team clients show the hint; o[1] is the language key sent by `Item_Seeker`.
		if (GameManager.GM.Team == PunTeams.Team.blue) {
			ViewManager.VM.Info.addText ((string)o [0] + LangManager.LM.getLang("found") + LangManager.LM.getLang("hint") + LangManager.LM.getLang(""+(int)o [1]) + LangManager.LM.getLang("hintget"), 3.5f);
		}
	}

	public void ChatSend(string s){
		// Empty strings are not sent.
		if (s.Length > 0) {
			object[] a = { s, GameManager.GM.Team };
			pv.RPC ("Chat", PhotonTargets.All, a);
		}
	}


}
