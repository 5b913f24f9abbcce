/*
 * Drives the ad and status flows through host commands: the rewarded-ad offer and payout, the
 * interstitial's effect on the round clock, pause handling of the Photon message queue, anti-cheat
 * detection on an obscured value, and the status line's analytics hit.
 */
using System;
using System.Linq;
using SA.Analytics.Google;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : HostTest {

	[Fact]
	public void RewardedAdIsOfferedMostlyAndPaysWhenWatched () {
		int offered = 0;
		// The offer is random, so a hundred presses are counted and most of them, but not all,
		// must show the ad.
		for (int i = 0; i < 100; i++) {
			Run ("GameManager.AdButtonCall");
			offered += Label ("Adview") != null ? 1 : 0;
		}
		Assert.InRange (offered, 75, 99);
		Run ("GameManager.UnityAds");
		Assert.InRange (GameManager.GM.getGold (), 125, 229);
		Assert.Null (Label ("Adview"));
		// A skipped result must give the cancel notice instead of gold.
		Advertisement.result = ShowResult.Skipped;
		Run ("GameManager.UnityAds\nGameManager.UnityAds");
		Assert.Equal ("Ad Cancle", Label ("Info"));
	}

	[Fact]
	public void InterstitialResyncsTheClockAndBringsTheReviveButton () {
		GameManager gm = JoinRound (0);
		gm.GameTimes = 50f;
		// After the wait, the clock that was set to 50 must sit between 190 and 204, and revive
		// must be offered.
		Run ("GameManager.AdmobCall true\nwait 4.6");
		Assert.InRange ((float)gm.GameTimes, 190f, 204f);
		Assert.Equal ("Revive (30)", Label ("ReviveButton"));
	}

	[Fact]
	public void PauseHoldsMessagesAndKeepsTheRoomOutsideAnAd () {
		Run ("GameManager.OnApplicationPause true");
		Assert.False (PhotonNetwork.isMessageQueueRunning);
		Assert.Equal (6f, PhotonNetwork.BackgroundTimeout);
		Assert.Equal ("local", PlayerPrefs.GetString ("Channel", null));
		Assert.InRange ((ServerManager.SM.m - DateTime.Now).TotalSeconds, 55, 61);
		Run ("GameManager.OnApplicationPause false");
		Assert.True (PhotonNetwork.isMessageQueueRunning);
		Assert.True (GameManager.GM.JC.Sticks [2].activeSelf);
		// With an ad showing, pausing keeps a 60-second background timeout instead of 6.
		GameManager.GM.ADview = true;
		Run ("GameManager.OnApplicationPause true");
		Assert.Equal (60f, PhotonNetwork.BackgroundTimeout);
		Run ("GameManager.OnApplicationPause false");
	}

	[Fact]
	public void ChangedObscuredValueIsCaughtAsACheat () {
		GameManager gm = GameManager.GM;
		object boost = gm.Boost;
		// Only the private fakeValue is changed through reflection, so the next gold change must
		// post the detection line and request quit.
		boost.GetType ().GetField ("fakeValue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue (boost, true);
		gm.Boost = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool)boost;
		gm.addGold (10);
		Assert.Equal ("[D1B2FF]-Hack Detected!-", Chat ().Last ());
		Assert.True (Engine.QuitRequested);
	}

	[Fact]
	public void StatusLineSendsTheHitAndTipsEveryTwentyFirstCall () {
		Run ("LangManager.LangChangeKR\nwait 0.1");
		int hits = Manager.Client.Hits.Count;
		// Twenty-one calls must add a single analytics hit and end with a tip in chat.
		Run (string.Join ("\n", Enumerable.Repeat ("GameManager.VerString", 21)));
		Assert.Equal ("Game-Android", Manager.Client.Hits.Last ());
		Assert.Equal (hits + 1, Manager.Client.Hits.Count);
		Assert.StartsWith ("[D1B2FF]*", Chat ().Last ());
		PhotonNetwork.offlineMode = false;
		GameManager.GM.Servername = "Asia";
		Run ("GameManager.VerString");
		Assert.Equal ("Ping: 0ms, 1.0 Ver, Asia 서버, [local] 방 ", Label ("VerLabel"));
	}
}
