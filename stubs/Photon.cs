// Stand-in for Photon PUN: one process, one local room, this client is player 1 and master.
// Instantiate builds the prefab with a PhotonView whose instantiationData is set before the
// components wake; RPC with All calls the [PunRPC] methods of that name on the view's object at
// once, Others reaches nobody.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace ExitGames.Client.Photon {
	public class Hashtable : System.Collections.Generic.Dictionary<object, object> { }
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public enum PhotonTargets { All, Others }

public class PunTeams {
	public enum Team : byte { none, red, blue }
}

public class PhotonPlayer {
	public int ID;
	public PhotonPlayer(int id) { ID = id; }
}

public class Room {
	public string name = "local";
	public bool visible = true;
	public int playerCount = 1;
	public ExitGames.Client.Photon.Hashtable customProperties = new ExitGames.Client.Photon.Hashtable();
	public void SetCustomProperties(ExitGames.Client.Photon.Hashtable props) {
		foreach (var p in props) {
			customProperties[p.Key] = p.Value;
		}
	}
}

public class PhotonView : MonoBehaviour {
	public bool isMine = true;
	public object[] instantiationData;

	public void RPC(string method, PhotonTargets target, params object[] args) {
		if (target == PhotonTargets.Others) {
			return;
		}
		foreach (Component c in gameObject.components.ToArray()) {
			foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (m.Name == method && m.IsDefined(typeof(PunRPC), true)) {
					ParameterInfo[] p = m.GetParameters();
					m.Invoke(c, p.Length == 1 && p[0].ParameterType == typeof(object[]) ? new object[] { args } : args);
				}
			}
		}
	}
}

public static class GameObjectExtensions {
	public static PhotonView GetPhotonView(this GameObject go) { return go.GetComponent<PhotonView>(); }
}

public static class PhotonNetwork {
	public static bool offlineMode = true;
	public static bool connected = true;
	public static bool isMessageQueueRunning = true;
	public static float BackgroundTimeout = 60f;
	public static PhotonPlayer player = new PhotonPlayer(1);
	public static PhotonPlayer masterClient = player;
	public static PhotonPlayer[] otherPlayers = new PhotonPlayer[0];
	public static Room room = new Room();

	public static double time { get { return Time.time; } }
	public static bool isMasterClient { get { return masterClient == player; } }

	/// <summary>
	/// Always 0 here, unlike PUN's measured round-trip time.
	/// </summary>
	public static int GetPing() { return 0; }
	public static void Disconnect() { connected = false; }
	public static bool SetMasterClient(PhotonPlayer p) {
		// Switches the master at once, with no server round trip.
		masterClient = p;
		return true;
	}

	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group, object[] data) {
		return Engine.Build(() => (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefabName), position, rotation), go => {
			PhotonView pv = go.GetComponent<PhotonView>() ?? go.AddComponent<PhotonView>();
			pv.instantiationData = data;
		});
	}

	public static GameObject InstantiateSceneObject(string prefabName, Vector3 position, Quaternion rotation, byte group, object[] data) {
		// Builds the object even when this client is not master. PUN refuses scene objects from a
		// client that is not master and returns null.
		return Instantiate(prefabName, position, rotation, group, data);
	}

	public static void Destroy(GameObject go) {
		UnityEngine.Object.Destroy(go);
	}
}
