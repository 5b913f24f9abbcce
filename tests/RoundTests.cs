/*
 * Plays rounds through host commands and engine steps: joining rules, a bot round that times out
 * into the next, a botless round that ends at once, seeker pickups, the cost of leaving, two-press
 * quitting and team-filtered chat.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : HostTest {

	[Fact]
	public void JoinNeedsASkinAndWaitsOutARunningRound () {
		Run ("GameManager.inGame");
		Assert.Equal ("Choose a character first.", Label ("Alert"));
		Run ("CharacterManager.SelectSkin 1\nGameManager.inGame");
		Run ("wait 0.1");
		Assert.Equal (1, GameManager.GM.playerList.childCount);
		Assert.Equal ("[FAED7D]none joined the game.", Chat () [0]);
		Assert.NotNull (Label ("TimeLabel"));
		JoinRound (0);
		Run ("GameManager.inMenu\nGameManager.inMenu\nGameManager.inGame");
		Assert.Equal ("A round is on. You will play in the next one.", Label ("Info"));
	}

	[Fact]
	public void RoundWithBotsRunsOutOfTimeAndTheNextBegins () {
		GameManager gm = JoinRound (0);
		Assert.Equal (gm.Team == PunTeams.Team.red ? "[FFA7A7]You are a seeker!" : "[B2CCFF]You are a hider!", Label ("Alert"));
		// With one real player, bots fill at least ten hiders and two seekers.
		Assert.True (gm.Hider.childCount >= 10 && gm.Seeker.childCount >= 2);
		Assert.Equal (1, gm.inGamePlayerCount);
		Run ("wait 1.1");
		Assert.Equal ("Objects left: " + gm.Hider.childCount, Label ("LimitLabel"));
		Assert.Equal (((int)(float)gm.GameTimes - 4).ToString (), Label ("TimeLabel"));
		// The long waits carry the clock past the two-minute and one-minute alerts to time-out,
		// where the hiders' win pays 3 gold to a seeker and 12 to a hider.
		WaitUntil (() => gm.GameTimes < 124f, 90f);
		Assert.Equal ("2 minutes left!", Label ("Alert"));
		WaitUntil (() => gm.GameTimes < 50f, 80f);
		Assert.Equal ("1 minute left!", Label ("Alert"));
		bool seeker = gm.Team == PunTeams.Team.red;
		WaitUntil (() => gm.Team == PunTeams.Team.none, 50f);
		Assert.Equal ("Time is up. Hiders win!", Label ("Alert"));
		Assert.Equal (seeker ? 3 : 12, gm.getGold ());
		Assert.Equal ("0 0 0", gm.Hider.childCount + " " + gm.Seeker.childCount + " " + gm.inGamePlayerCount);
		// GameWait appearing marks the countdown to the next round; gold must stay the same, and
		// the count starts at 9 or 10.
		WaitUntil (() => gm.GameWait != null, 11f);
		Assert.Equal (seeker ? 3 : 12, gm.getGold ());
		Assert.NotEqual ("The round was stopped.", Label ("Alert"));
		Run ("wait 0.1");
		Assert.Contains (Label ("Count"), new[] { "9", "10" });
		WaitUntil (() => gm.Team != PunTeams.Team.none, 12f);
	}

	[Fact]
	public void RoundWithoutBotsEndsAtOnce () {
		// Map type 5 has no bots, so the lone player's side wins within about five seconds and the
		// player is removed.
		GameManager gm = JoinRound (5);
		bool seeker = gm.Team == PunTeams.Team.red;
		Run ("wait 5.1");
		Assert.Equal (seeker ? "All hiders are found. Seekers win!" : "The seekers are all gone. Hiders win!", Label ("Alert"));
		Assert.True (gm.MyPlayer == null);
		Run ("wait 5");
		Assert.Equal ("", Label ("Alert"));
	}

	[Fact]
	public void SeekerItemsActOnTouchAndGoUntouched () {
		GameManager gm = JoinRound (0);
		gm.HM.HP = 1;
		Run ("JoinPlayer(Clone).Play 1");
		ViewManager.VM.Info.DisAlret ();
		for (int item = 0; item < 5; item++) {
			// Each of the five item kinds is forced onto the next spawned pickup and touched;
			// together they must leave HP 2/3, extra speed 7, an arrow child, both bomb buttons
			// and a hint.
			WaitUntil (() => gm.ItemManager.childCount == 1, 1.1f);
			gm.ItemManager.GetChild (0).GetComponent<Item_Seeker> ().Item = item;
			Run ("touch SeekerItem(Clone) Player(Clone)");
		}
		Player_Controller pc = gm.MyPlayer.GetComponent<Player_Controller> ();
		Assert.Equal ("2/3", Label ("HP"));
		Assert.Equal (7f, pc.addSpeed);
		Assert.Equal ("Arrow(Clone)", pc.transform.GetChild (1).name);
		Assert.True (pc.boom && gm.JC.BoomButton1.activeSelf && gm.JC.BoomButton2.activeSelf);
		Assert.Matches (@"^Hint: \[.+\]$", Label ("Info"));
		WaitUntil (() => gm.ItemManager.childCount == 1, 1.1f);
		Transform untouched = gm.ItemManager.GetChild (0);
		// An untouched pickup is gone after 25 seconds, and by 63 seconds left two pickups are
		// present.
		Run ("wait 25.1");
		Assert.True (untouched == null);
		WaitUntil (() => gm.GameTimes < 63f, 120f);
		Run ("wait 1.1");
		Assert.Equal (2, gm.ItemManager.childCount);
	}

	[Fact]
	public void LeavingARoundCostsGoldAndQuittingNeedsTwoPresses () {
		GameManager gm = JoinRound (0);
		gm.setGold (70);
		// After 5.1 seconds the first press warns of the 50-gold cost; a press 2.1 seconds later
		// only warns again, and an immediate third press leaves: 70 − 50 = 20.
		Run ("wait 5.1\nGameManager.inMenu");
		Assert.Equal ("Press again to leave the round. It costs 50 gold.", Label ("Alert"));
		Run ("wait 2.1\nGameManager.inMenu");
		Assert.True (gm.MyPlayer != null);
		Run ("GameManager.inMenu");
		Assert.Equal ("20", Label ("GoldText"));
		Assert.True (gm.MyPlayer == null && gm.Team == PunTeams.Team.none);
		Assert.Null (Label ("TimeLabel"));
		// Exit also needs two presses close together; presses 2.1 seconds apart are too far apart.
		Run ("GameManager.inExit\nwait 2.1\nGameManager.inExit");
		Assert.False (Engine.QuitRequested);
		Run ("GameManager.inExit");
		Assert.True (Engine.QuitRequested);
	}

	[Fact]
	public void ChatReachesOnlyTheTeamsThatMaySeeIt () {
		Run ("CharacterManager.SelectSkin 1\nGameManager.inGame\nwait 0.1");
		// Neither the tagged message nor the empty one appears; only the plain hello reaches chat.
		Run ("GameManager.ChatSend hello\nGameManager.ChatSend \"[FF0000]hi\"\nGameManager.ChatSend \"\"");
		Assert.Equal (new[] { "[FAED7D]none joined the game.", "[B7F0B1]none[FFFFFF]:hello" }, Chat ());
		GameManager gm = GameManager.GM;
		PhotonView pv = gm.MyPlayerFlag.GetComponent<PhotonView> ();
		gm.Team = PunTeams.Team.blue;
		// For a hider, red-team chat stays hidden unless secretroom is set, while blue-team chat
		// shows.
		pv.RPC ("Chat", PhotonTargets.All, "seekers only", PunTeams.Team.red);
		pv.RPC ("Chat", PhotonTargets.All, "hiders", PunTeams.Team.blue);
		gm.secretroom = true;
		pv.RPC ("Chat", PhotonTargets.All, "secret room", PunTeams.Team.red);
		Assert.Equal (new[] { "hiders", "secret room" }, Chat ().Skip (2));
	}
}
