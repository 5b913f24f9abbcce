/*
 * Counts down to a round. Once ten seconds pass after the stamp in instantiationData[0], the
 * master client spawns GameStart stamped with the current time, starts the teams and removes this
 * object, whose destruction stops the countdown.
 */
using UnityEngine;

public class GameWait : MonoBehaviour {

	// Seconds from the wait's start stamp to the round.
	private const float WaitTime = 10f;

	void Awake () {
		GameManager.GM.GameWait = transform;
	}

	void Start () {
		ViewManager.VM.Count.setCount (Left ());
	}

	float Left () {
		return WaitTime - (float)(PhotonNetwork.time - (int)GetComponent<PhotonView> ().instantiationData [0]);
	}

	void FixedUpdate () {
		if (PhotonNetwork.isMasterClient && Left () <= 0f) {
			object[] instanceData = { PhotonNetwork.time };
			PhotonNetwork.InstantiateSceneObject ("GameStart", new Vector3 (0f, 0f, 0f), Quaternion.identity, 0, instanceData);
			GameManager.GM.GameStartTeam ();
			PhotonNetwork.Destroy (gameObject);
		}
	}

	void OnDestroy () {
		ViewManager.VM.Count.dontCount ();
	}
}
