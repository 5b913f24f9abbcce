using System;
using UnityEngine;

public class ServerManager : MonoBehaviour {

	public static ServerManager SM;

	// Until this time a paused player may come back to the room saved under "Channel".
	public DateTime m;

	void Awake () {
		SM = this;
	}
}
