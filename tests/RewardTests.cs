/*
 * Checks gold and experience: round rewards by team, revive and player count, gold kept across
 * restarts, boost doubling only gains, levelling at a threshold, and the gold cost of changing and
 * reviving a hider.
 */
using UnityEngine;
using Xunit;

public class RewardTests : HostTest {

	[Fact]
	public void RoundRewardsFollowTeamReviveAndPlayerCount () {
		GameManager gm = JoinRound (0);
		gm.Team = PunTeams.Team.blue;
		gm.GameTimes = 110f;
		// As a blue player offline with 110 seconds left, one play point earns 3 gold.
		gm.getPointPlay (new Vector3 ());
		Assert.Equal (3, gm.getGold ());
		gm.rev = true;
		gm.getPointPlay (new Vector3 ());
		gm.getPointMoving (new Vector3 ());
		// With revive set, a play point and a moving point together add only 2.
		Assert.Equal (5, gm.getGold ());
		PhotonNetwork.offlineMode = false;
		gm.inGamePlayerCount = 10;
		gm.Team = PunTeams.Team.red;
		gm.getPointPlay (new Vector3 ());
		gm.rev = false;
		gm.getPointMoving (new Vector3 ());
		Assert.Equal (10, gm.getGold ());
		gm.Team = PunTeams.Team.none;
		gm.getPointSpec (new Vector3 ());
		gm.GameTimes = 100f;
		gm.getPointSpec (new Vector3 ());
		gm.getPointSpec (new Vector3 ());
		gm.getPointEnd (new Vector3 ());
		// The spectator and end points take the total from 10 to 17.
		Assert.Equal (17, gm.getGold ());
		Run ("wait 1");
		Assert.Equal ("17", Label ("GoldText"));
	}

	[Fact]
	public void GoldIsKeptAndBoostDoublesOnlyGains () {
		GameManager gm = GameManager.GM;
		gm.setGold (100);
		gm.Boost = true;
		gm.addGold (10);
		// Boost doubles the 10 to 20 but leaves the loss alone: 100 + 20 − 30 = 90.
		gm.addGold (-30);
		Assert.Equal (90, gm.getGold ());
		Host.Start ();
		Assert.Equal ("90", Label ("GoldText"));
	}

	[Fact]
	public void ExpAtTheThresholdRaisesTheLevelAndPaysABonus () {
		GameManager gm = GameManager.GM;
		gm.addExp (30);
		gm.addExp (30);
		Run ("wait 2");
		// 60 experience leaves level 1 and no gold, and 69 still does; one more point at 70 levels
		// up and pays a bonus of 10 to 16.
		Assert.Equal ("Lv.1 0", Label ("LevelLabel") + " " + gm.getGold ());
		gm.addExp (9);
		Run ("wait 2");
		Assert.Equal ("Lv.1", Label ("LevelLabel"));
		gm.addExp (1);
		Run ("wait 0.1");
		Assert.Equal ("Lv.2", Label ("LevelLabel"));
		Assert.Same (SoundManager.SM.LevelUp, SoundManager.SM.GetComponent<AudioSource> ().lastPlayed);
		Assert.InRange (gm.getGold (), 10, 16);
		Host.Start ();
		Assert.Equal ("Lv.2", Label ("LevelLabel"));
	}

	[Fact]
	public void ChangeAndReviveCostGold () {
		GameManager gm = JoinRound (0);
		// Changing with no gold fails; at 50 it replaces the player with a new blue one on another
		// skin, for 20 gold.
		Run ("JoinPlayer(Clone).Play 2");
		ViewManager.VM.Info.DisAlret ();
		Run ("GameManager.ChangeHider");
		Assert.Equal ("Not enough gold.", Label ("Info"));
		gm.setGold (50);
		Player_Controller before = gm.MyPlayer.GetComponent<Player_Controller> ();
		Run ("GameManager.ChangeHider");
		Player_Controller after = gm.MyPlayer.GetComponent<Player_Controller> ();
		Assert.True (before == null && after.PCTeam == PunTeams.Team.blue);
		Assert.NotEqual (before.SkinItemLang, after.SkinItemLang);
		Assert.Equal (30, gm.getGold ());
		Assert.Null (Label ("HiderChangerButton"));
		ViewManager.VM.Info.DisAlret ();
		// Revive costs the remaining 30 gold and puts the player on one of the map's item
		// positions.
		Run ("GameManager.ReviveHider\nGameManager.ReviveHider");
		Assert.Equal ("Revived! Hide again!", Label ("Info"));
		Assert.Equal (0, gm.getGold ());
		Assert.True (gm.MyPlayer.GetComponent<Player_Controller> ().rev);
		Assert.Contains (gm.MyPlayer.transform.position, gm.MM.ItemPostion [0]);
	}
}
