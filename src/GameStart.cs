using UnityEngine;

public class GameStart : MonoBehaviour {

	private bool ended = false;

	/// <summary>
	/// The round's clock starts full; ManagerThread then syncs it from instantiationData[0].
	/// </summary>
	void Awake () {
		GameManager.GM.GameStart = transform;
		GameManager.GM.GameTimes = 204f;
		GameManager.GM.timereset = false;
		GameManager.GM.timechk = false;
	}

	/// <summary>
	/// 1 the seekers are all gone, 2 the hiders are all gone, 3 the time is up, 4 the round is stopped.
	/// A round ends once: later calls, from checks that run until this object is torn down, do nothing.
	/// </summary>
	[PunRPC]
	public void gameEnd (int code) {
		if (ended) {
			return;
		}
		ended = true;
		GameManager GM = GameManager.GM;
		ViewManager.VM.Alert.addText (LangManager.LM.getLang ("end" + code), 5f);
		if (GM.MyPlayer != null) {
			GM.getPointEnd (GM.MyPlayer.transform.position);
			PhotonNetwork.Destroy (GM.MyPlayer);
		} else {
			GM.getPointSpec (GM.fcamera.transform.position);
		}
		if (PhotonNetwork.isMasterClient) {
			DestroyBots (GM.Hider);
			DestroyBots (GM.Seeker);
		}
		GM.Team = PunTeams.Team.none;
		GM.Gamein = false;
	}

	void DestroyBots (Transform team) {
		for (int i = team.childCount - 1; i >= 0; i--) {
			if (team.GetChild (i).GetComponent<Player_Controller> ().AI) {
				PhotonNetwork.Destroy (team.GetChild (i).gameObject);
			}
		}
	}
}
