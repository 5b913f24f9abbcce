using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the host on a fresh settings file and drives it with the user's commands.
/// </summary>
public abstract class HostTest {

	protected HostTest () {
		CultureInfo.CurrentCulture = new CultureInfo ("en-US");
		Environment.SetEnvironmentVariable ("PLAYERPREFS", Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".json"));
		PhotonNetwork.offlineMode = true;
		PhotonNetwork.connected = true;
		UnityEngine.Advertisements.Advertisement.result = UnityEngine.Advertisements.ShowResult.Finished;
		Host.Start ();
	}

	/// <summary>
	/// Chooses a skin, joins and waits for the round on a map of the given type.
	/// </summary>
	protected static GameManager JoinRound (int mapType) {
		Run ("CharacterManager.SelectSkin 1\nGameManager.inGame");
		GameManager.GM.MM.Type = mapType;
		WaitUntil (() => GameManager.GM.Team != PunTeams.Team.none, 12f);
		return GameManager.GM;
	}

	protected static void WaitUntil (Func<bool> done, float seconds) {
		for (int i = 0; i < seconds / Time.fixedDeltaTime && !done (); i++) {
			Engine.Step ();
		}
		Assert.True (done ());
	}

	protected static string Run (string commands) {
		return string.Concat (commands.Split ('\n').Select (Host.Do));
	}

	/// <summary>
	/// The text that show prints for an active label, or null where none of that name is shown.
	/// </summary>
	protected static string Label (string name) {
		string line = Run ("show").Split ('\n').FirstOrDefault (l => l.StartsWith (name + ": "));
		return line == null ? null : line.Substring (name.Length + 2);
	}

	protected static string[] Chat () {
		return Run ("show").Split ('\n').Where (l => l.StartsWith ("chat: ")).Select (l => l.Substring (6)).ToArray ();
	}
}
