/*
 * Runs one client's side of a networked team round game: it keeps the round clock, awards points
 * and gold, persists progress, shows ads and, on the master client, drives the round from map
 * creation to the end of the round. FixedUpdate is the driver: it calls ManagerThread about once a
 * second, and on the master client it generates the map, spawns GameWait, ends rounds with the
 * gameEnd RPC and restarts them through restartcall. The remaining round time is always derived as
 * 204 minus the network seconds elapsed since the time stored in GameStart's PhotonView
 * instantiation data, then counted down locally each fixed step. Gold and level are stored in
 * EncryptPrefs offset by StaticManager.SecretKey, and their labels are animated by coroutines that
 * read the pending amounts in aGold and aExp. Start must run first, because it sets the static GM
 * that other methods and classes call through.
 */
using UnityEngine;
using System.Collections;
using System;
using AudienceNetwork;
using AvoEx;
using System.Text;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using SA.Analytics.Google;

using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Stores;
using CodeStage.AntiCheat.ObscuredTypes;


using CodeStage.AntiCheat.Time;
using CodeStage.AntiCheat.Detectors;




public class GameManager : MonoBehaviour{


	/// <summary>
	/// Singleton reference assigned in Start; it stays null until then.
	/// </summary>
	public static GameManager GM;
	/// <summary>
	/// Number of players in the running round; the point formulas cap it at 25.
	/// </summary>
	public int inGamePlayerCount = 0;
	public string Servername;
	public bool Secret;
	public Transform playerList;
	public JoystickConnecter JC;


	public MapManager MM;
	public HPManager HM;
	public FollowCamera fcamera;

	public Transform GameStart;
	public Transform GameReady;
	public Transform GameWait;

	public Transform Hider;
	public Transform Seeker;
	public Transform ItemManager;
	public GameObject MyPlayerFlag;
	public GameObject MyPlayer;
	public GameObject Nicksetting;
	public GameObject JoySet;

	public UITextList UTL;
	public UI_Level UILevel;

	public bool ready;

	public PunTeams.Team Team;
	public PunTeams.Team LastTeam;

	/// <summary>
	/// Seconds left in the round on the 204-second scale of gameTimeSet; labels show it minus 4, so
	/// the visible clock reads 0 while four seconds remain.
	/// </summary>
	public ObscuredFloat GameTimes = 125f;
	public float GameTime;
	public UILabel TimeLabel;
	public UILabel LimitLabel;
	public UILabel VerLabel;
	/// <summary>
	/// Set once gameTimeSet has synced GameTimes from network time; the local countdown in
	/// FixedUpdate and the minute warnings only run while this is true.
	/// </summary>
	public bool timereset = false;
	public bool Gamein = false;

	public ObscuredString NickName = "Gamer";

	public Avatar avatar;
	public Avatar avatar2;

	public Shader shader;
	public Shader originshader;
	public ObscuredBool Boost = false;

	/// <summary>
	/// Pending amounts consumed one unit per fixed step by LoadLevelExpView and LoadGoldView.
	/// </summary>
	private int aExp = 0;
	private int aGold = 0;

	public bool joinalret;

	public bool secretroom = false;

	private bool end;

	/// <summary>
	/// Countdown in seconds until FixedUpdate next calls ManagerThread.
	/// </summary>
	private float mt = 0f;

	public GameObject HiderChangerButton;
	public GameObject ReviveButton;

	/// <summary>
	/// True while an ad is being shown; OnApplicationPause uses it to choose the background
	/// timeout.
	/// </summary>
	public bool ADview;

	/// <summary>
	/// Set by ReviveHider; it lowers the blue point rates in the getPoint methods.
	/// </summary>
	public bool rev = false;

	public Texture BTexture;

	/// <summary>
	/// Call counter for VerString; the analytics hit and the chat notice go out on every 21st call.
	/// </summary>
	public int Analytics = 0;
	/// <summary>
	/// Once set by FixedUpdate's end-of-round check, later checks end the round directly without
	/// comparing clocks again.
	/// </summary>
	public bool timechk = false;
	public int warning=0;
	/// <summary>
	/// Flags for the two-minute and one-minute warnings; gameTimeSet sets them without an
	/// announcement, so a resync never repeats a warning already passed.
	/// </summary>
	public bool min2 = false;
	public bool min1 = false;

	private InterstitialAd interstitialAd;

	public GameObject ACTD;

	/// <summary>
	/// True after the Audience Network interstitial has loaded; FADCall consumes it when showing,
	/// and ADCall checks it as a fallback.
	/// </summary>
	private bool isfbLoad = false;

	// Use this for initialization
	void Start (){
		#pragma warning disable 0618

		// GM is assigned before anything else, because LoadLevelExp and the other code called from
		// here may reach this instance through GameManager.GM.
		Input.multiTouchEnabled = true;
		GM = this;
		LoadLevelExp();
		GoogleMobileAd.Init ();
		// Every AdMob interstitial close goes through ADViewClose, which clears the ad state and
		// resyncs the round clock.
		GoogleMobileAd.OnInterstitialClosed += ADViewClose;
		GoogleMobileAd.LoadInterstitialAd();
		AppLovin.InitializeSdk ();
		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		// AppLovin events are sent by GameObject name; onAppLovinEventReceived below parses the
		// event strings.
		AppLovin.SetUnityAdListener ("GameManager");
		AppLovin.HasPreloadedInterstitial ();
		AppLovin.LoadRewardedInterstitial ();

		// Selects one of two analytics tracking ids by system language; all three Chinese language
		// values use the first.
		if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional) {
			Manager.SetTrackingId ("YOUR_TRACKING_ID_CHINA");
		} else {
			Manager.SetTrackingId ("YOUR_TRACKING_ID_GLOBAL");
		}

		Application.targetFrameRate = 60;


		// On iPhone the ACTD object is destroyed and no detector starts; on every other platform
		// all three detectors report to SpeedHack.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			Destroy (ACTD);
		} else {
			SpeedHackDetector.StartDetection (SpeedHack);
			ObscuredCheatingDetector.StartDetection (SpeedHack);
			InjectionDetector.StartDetection (SpeedHack);
		}

		// Creates the Audience Network interstitial once: a load sets isfbLoad and a close goes to
		// the shared ADViewClose path.
		if (interstitialAd == null) {
			interstitialAd = new InterstitialAd ("YOUR_AUDIENCE_NETWORK_PLACEMENT_ID");
			if (interstitialAd != null) {
				interstitialAd.Register (gameObject);
				interstitialAd.InterstitialAdDidLoad = delegate (){
					isfbLoad = true;
				};
				interstitialAd.InterstitialAdDidClose = ADViewClose;
				interstitialAd.LoadAd();
			}
		}
	}



	/// <summary>
	/// Shared callback for the anti-cheat detectors: it posts a chat line, disconnects from Photon
	/// and quits the application.
	/// </summary>
	public void SpeedHack()
	{
		GM.UTL.Add ("[D1B2FF]-Hack Detected!-");
		PhotonNetwork.Disconnect ();
		Application.Quit ();
	}


	/// <summary>
	/// Awards round points at v through EffManager, effect 2 with p and effect 3 with 3p. The
	/// multiplier a is 1 + 0.03 per player, capped at 25 players (1.75), or 0.3 offline. Blue gets
	/// (200 - GameTimes)/9 × a, so with 20 players and 110 seconds left this is 10 × 1.6 = 16;
	/// after a revive the divisor is 11. Red gets a flat 3.3 × a, so 10 players give 4.29,
	/// truncated to 4. A team of none gets 0.
	/// </summary>
	public void getPointPlay(Vector3 v) {
		if (this.GameStart != null) {
			int p = 0;
			int c = this.inGamePlayerCount;
			if (c > 25) {
				c = 25;
			}
			float a = ((float)c * 0.03f) + 1f;
			if (PhotonNetwork.offlineMode) {
				a = 0.3f;
			}
			if (Team == PunTeams.Team.blue) {
				if (rev) {
					p = (int)(((200f - (float)GameTimes) / 11f) * a);
				} else {
					p = (int)(((200f - (float)GameTimes) / 9f) * a);
				}

			} else if (Team == PunTeams.Team.red) {
					p = (int)(3.3f * a);
			}
			EffManager.EM.EffLoad (2, p, v);
			EffManager.EM.EffLoad (3, p * 3, v);
		}
	}


	/// <summary>
	/// Awards movement points with no multiplier. Without a revive it gives 2 at 15 or more
	/// players, 1 at 5 to 14 players and nothing below 5. After a revive it gives only 1, and only
	/// from 15 players.
	/// </summary>
	public void getPointMoving(Vector3 v) {
		if (rev) {
			int c = this.inGamePlayerCount;
			if (c > 25) {
				c = 25;
			}
			if (c >= 15) {
				EffManager.EM.EffLoad (2, 1, v);
			}
		} else {
			int count = this.inGamePlayerCount;
			if (count >= 15) {
				EffManager.EM.EffLoad (2, 2, v);
			} else if (count >= 5) {
				EffManager.EM.EffLoad (2, 1, v);
			}
		}
	}

	public void getPointEnd(Vector3 v){
		// Recomputes the remaining seconds the way gameTimeSet does; points are paid only when b <
		// 104, that is after more than 100 seconds of the round have passed.
		int b = 204 - ((int)(PhotonNetwork.time - (double)this.GameStart.GetComponent<PhotonView>().instantiationData[0]));
		if (b < 104) {
				int p = 0;
			int c = this.inGamePlayerCount;
			if (c > 25) {
				c = 25;
			}
			float a = ((float)c * 0.03f) + 1f;
			if (PhotonNetwork.offlineMode) {
				a = 0.3f;
			}
			// With 10 players a = 1.3, so blue gets 55 (43 × 1.3), or 42 (33 × 1.3) after a
			// revive, and red gets 13; a team of none gets nothing.
			if (Team == PunTeams.Team.blue) {
				if (rev) {
					p = (int)(33 * a);
				} else {
					p = (int)(43 * a);
				}
				EffManager.EM.EffLoad (2, p, v);
				EffManager.EM.EffLoad (3, p * 3, v);

			} else if (Team == PunTeams.Team.red) {
				p = (int)(10 * a);
				EffManager.EM.EffLoad (2, p, v);
				EffManager.EM.EffLoad (3, p * 3, v);
			}
		}
	}

	public void getPointSpec(Vector3 v) {
		// Pays a one-time bonus to a player who had a team but is now a spectator, once fewer than
		// 104 seconds remain. Clearing LastTeam makes repeated calls pay nothing until LastTeam is
		// set again.
		if ((GameTimes < 104f) && (this.Team == PunTeams.Team.none) && (this.LastTeam != PunTeams.Team.none)) {
			int p = 0;
			int c = this.inGamePlayerCount;
			if (c > 25) {
				c = 25;
			}
			float a = ((float)c * 0.03f) + 1f;
			if (PhotonNetwork.offlineMode) {
				a = 0.3f;
			}
			p = (int)(6 * a);
			this.LastTeam = PunTeams.Team.none;
			EffManager.EM.EffLoad (2, p, v);
			EffManager.EM.EffLoad (3, p * 3, v);
			this.GameStart.GetComponent<AudioSource> ().Play ();
		}
	}

	/// <summary>
	/// On pause the Photon message queue is halted. Outside an ad the background timeout is cut to
	/// 6, and the room name goes to the "Channel" pref together with a deadline one minute ahead in
	/// ServerManager.SM.m. During an ad the timeout stays at 60 so the connection survives the ad.
	/// Resume restores 60, restarts the queue and resets the joystick controller.
	/// </summary>
	void OnApplicationPause(bool Status) {
		if (Status) {
			PhotonNetwork.isMessageQueueRunning = false;
			if (!ADview) {
				PhotonNetwork.BackgroundTimeout = 6;
				if (PhotonNetwork.room != null) {
					ServerManager.SM.m = DateTime.Now.AddMinutes (1);
					PlayerPrefs.SetString ("Channel", PhotonNetwork.room.name);
					PlayerPrefs.Save ();
				}
			} else {
				PhotonNetwork.BackgroundTimeout = 60;
			}

		} else {
			PhotonNetwork.BackgroundTimeout = 60;
			PhotonNetwork.isMessageQueueRunning = true;
			JC.setControllerDis();
		}
	}

	private void OnDestroy(){
		if (this.interstitialAd != null) {
			this.interstitialAd.Dispose ();
		}
	}

	void ADstart() {
		ADview = true;
	}
	/// <summary>
	/// Common end point for every ad network: it clears ADview, preloads the next AdMob
	/// interstitial when none is ready, and resyncs the round clock, which did not count down while
	/// the app was paused.
	/// </summary>
	void ADViewClose() {
		ADview = false;
		if (!GoogleMobileAd.IsInterstitialReady) {
			GoogleMobileAd.LoadInterstitialAd();
		}
		gameTimeSet ();
	}

	/// <summary>
	/// Shows a rewarded ad that pays gold (coinget true). A master client first hands the master
	/// role to a random other player so that room logic keeps running during the ad. When both
	/// networks are ready, Range(0,10) &lt; 3 gives AppLovin a 30% share and Unity Ads 70%. Unity
	/// Ads results go to HandleShowResult and AppLovin events to onAppLovinEventReceived.
	/// </summary>
	public void UnityAds() {
		ADstart();
		coinget = true;
		if (PhotonNetwork.isMasterClient && (PhotonNetwork.otherPlayers.Length > 0)) {
			PhotonNetwork.SetMasterClient (PhotonNetwork.otherPlayers [UnityEngine.Random.Range (0, PhotonNetwork.otherPlayers.Length)]);
		}
		if (AppLovin.IsIncentInterstitialReady () && Advertisement.IsReady ()) {
			if (UnityEngine.Random.Range (0, 10) < 3) {
				AppLovin.ShowRewardedInterstitial ();
			} else {
				ViewManager.VM.ADdis ();
				ShowOptions o = new ShowOptions ();
				o.resultCallback = HandleShowResult;
				Advertisement.Show (null, o);
			}
		} else if (AppLovin.IsIncentInterstitialReady ()) {
			AppLovin.ShowRewardedInterstitial ();
		} else if (Advertisement.IsReady ()) {
			ViewManager.VM.ADdis ();
			ShowOptions o = new ShowOptions ();
			o.resultCallback = HandleShowResult;
			Advertisement.Show (null, o);
			AppLovin.LoadRewardedInterstitial ();
		}
	}

	/// <summary>
	/// Chooses the reward of the next finished rewarded ad: gold when true, or
	/// CharacterManager.deleteitem(dmap, dit) when false.
	/// </summary>
	private bool coinget = true;
	private int dmap = 0;
	private int dit = 0;

	/// <summary>
	/// Same flow as UnityAds, but the reward is deleting item it on map map, and AppLovin gets a
	/// 20% share when both networks are ready.
	/// </summary>
	public void UnityAdsdelete(int map, int it) {
		ADstart();
		coinget = false;
		dmap = map;
		dit = it;
		if (PhotonNetwork.isMasterClient && (PhotonNetwork.otherPlayers.Length > 0)) {
			PhotonNetwork.SetMasterClient (PhotonNetwork.otherPlayers [UnityEngine.Random.Range (0, PhotonNetwork.otherPlayers.Length)]);
		}
		if (AppLovin.IsIncentInterstitialReady () && Advertisement.IsReady ()) {
			if (UnityEngine.Random.Range (0, 10) < 2) {
				AppLovin.ShowRewardedInterstitial ();
			} else {
				ViewManager.VM.ADdis ();
				ShowOptions o = new ShowOptions ();
				o.resultCallback = HandleShowResult;
				Advertisement.Show (null, o);
			}
		} else if (AppLovin.IsIncentInterstitialReady ()) {
			AppLovin.ShowRewardedInterstitial ();
		} else if (Advertisement.IsReady ()) {
			ViewManager.VM.ADdis ();
			ShowOptions o = new ShowOptions ();
			o.resultCallback = HandleShowResult;
			Advertisement.Show (null, o);
			AppLovin.LoadRewardedInterstitial ();
		}
	}

	/// <summary>
	/// Tick counter for ManagerThread's periodic block. Starting at 4, the block runs on the second
	/// call and then on every sixth call, because it resets to 0 and must climb back to 5.
	/// </summary>
	public int c = 4;

	/// <summary>
	/// Outside the Windows editor, this shows the ad button with 90% odds (Range(0,10) &gt;= 1)
	/// when either rewarded network is ready, and otherwise hides it. It also preloads AppLovin
	/// when AppLovin is not ready.
	/// </summary>
	public void AdButtonCall () {
		if (Application.platform != RuntimePlatform.WindowsEditor) {
			ViewManager.VM.ADdis ();
			if (Advertisement.IsReady () || AppLovin.IsIncentInterstitialReady ()) {
				if (UnityEngine.Random.Range (0, 10) >= 1) {
					ViewManager.VM.Adview.SetActive (true);
				} else {
					ViewManager.VM.Adview.SetActive (false);
				}
			} else {
				ViewManager.VM.Adview.SetActive (false);
			}
			if (!AppLovin.IsIncentInterstitialReady ()) {
				AppLovin.LoadRewardedInterstitial ();
			}
		}
	}

	/// <summary>
	/// Schedules an interstitial 2 to 4 seconds later. The rev parameter here hides the field of
	/// the same name and only controls whether the revive button appears. On Android and iPhone a
	/// coin flip picks FADCall or ADCall, and the revive button follows 0.5 s (Android) or 5.5 s
	/// (iPhone) after the ad. Other platforms only get ADCall and never the revive button.
	/// </summary>
	public void AdmobCall (bool rev) {
		float t = UnityEngine.Random.Range (2f, 4f);
		if (Application.platform == RuntimePlatform.Android) {
			if (UnityEngine.Random.Range (0, 2) == 0) {
				Invoke ("FADCall", t);
			} else {
				Invoke ("ADCall", t);
			}
			if (rev) {
				Invoke ("RevCall", t+0.5f);
			}
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			if (UnityEngine.Random.Range (0, 2) == 0) {
				Invoke ("FADCall", t);
			} else {
				Invoke ("ADCall", t);
			}
			if (rev) {
				Invoke ("RevCall", t+5.5f);
			}
		} else {
			Invoke ("ADCall", t);
		}
	}





	/// <summary>
	/// Matches event names by substring. Both hidden events close the ad state, and only the
	/// rewarded one grants the reward: a UIGold object set to 125–229 (the int Range excludes 230),
	/// or the item deletion chosen by UnityAdsdelete.
	/// </summary>
	private void onAppLovinEventReceived(string ev)
	{
		if (ev.Contains ("HIDDENINTER")) {
			ADViewClose ();
		}
		if (ev.Contains ("HIDDENREWARDED")) {
			ADViewClose ();
			if (coinget) {
				GameObject g = Instantiate (Resources.Load ("UIGold"), ViewManager.VM.AlretPanel.transform) as GameObject;
				g.transform.localScale = new Vector3 (1f, 1f, 1f);
				g.GetComponent<Object_UIGold> ().Setting (UnityEngine.Random.Range (125, 230));

				g.transform.localPosition = new Vector3 (0f, 0f, 0f);
				ViewManager.VM.ADdis ();
				ViewManager.VM.Adview.SetActive (false);
			} else {
				CharacterManager.CM.deleteitem (dmap,dit);
			}
		}
	}

	/// <summary>
	/// Shows the Audience Network interstitial when one has loaded and clears the flag so it is not
	/// shown twice. Otherwise it falls back to an AppLovin interstitial and requests a new Audience
	/// Network ad. The master role is handed off in both branches.
	/// </summary>
	void FADCall() {
		if (isfbLoad) {
			isfbLoad = false;
			ADstart ();
			if (PhotonNetwork.isMasterClient && (PhotonNetwork.otherPlayers.Length > 0)) {
				PhotonNetwork.SetMasterClient (PhotonNetwork.otherPlayers [UnityEngine.Random.Range (0, PhotonNetwork.otherPlayers.Length)]);
			}
			interstitialAd.Show ();
		} else {
			if (PhotonNetwork.isMasterClient && (PhotonNetwork.otherPlayers.Length > 0)) {
				PhotonNetwork.SetMasterClient (PhotonNetwork.otherPlayers [UnityEngine.Random.Range (0, PhotonNetwork.otherPlayers.Length)]);
			}
			AppLovin.ShowInterstitial ();
			if (!isfbLoad) {
				interstitialAd.LoadAd ();
			}
		}
	}

	/// <summary>
	/// Prefers AdMob. When AdMob is not ready, it shows a loaded Audience Network ad through
	/// FADCall or starts loading one, and always requests a new AdMob interstitial.
	/// </summary>
	void ADCall() {
		if (GoogleMobileAd.IsInterstitialReady) {
			if (PhotonNetwork.isMasterClient && (PhotonNetwork.otherPlayers.Length > 0)) {
				PhotonNetwork.SetMasterClient (PhotonNetwork.otherPlayers [UnityEngine.Random.Range (0, PhotonNetwork.otherPlayers.Length)]);
			}
			ADstart ();
			GoogleMobileAd.ShowInterstitialAd ();
		} else {
			if (isfbLoad) {
				FADCall ();
			} else {
				interstitialAd.LoadAd ();
			}
			GoogleMobileAd.LoadInterstitialAd();
		}
	}



	/// <summary>
	/// Unity Ads result callback. ADViewClose runs first for every result, so the ad state and the
	/// clock are restored even on skip or failure.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		ADViewClose ();
		switch (result)
		{
		case ShowResult.Finished:
			if (coinget) {
				GameObject g = Instantiate (Resources.Load ("UIGold"), ViewManager.VM.AlretPanel.transform) as GameObject;
				g.transform.localScale = new Vector3 (1f, 1f, 1f);
				g.GetComponent<Object_UIGold> ().Setting (UnityEngine.Random.Range (125, 230));

				g.transform.localPosition = new Vector3 (0f, 0f, 0f);
			} else {
				CharacterManager.CM.deleteitem (dmap,dit);
			}
			ViewManager.VM.ADdis ();
			ViewManager.VM.Adview.SetActive (false);
			break;
		case ShowResult.Skipped:
			ViewManager.VM.Info.addText ("Ad Cancle", 2f);
			break;
		case ShowResult.Failed:
			ViewManager.VM.Info.addText ("Ad Failed", 2f);
			break;
		}
	}

	void RevCall() {
		ReviveButton.SetActive (true);
	}


	/// <summary>
	/// Stores gold + SecretKey and updates the label at once; getGold subtracts the same offset, so
	/// 100 gold is stored as 100 + SecretKey.
	/// </summary>
	public void setGold(int gold) {
		EncryptPrefs.SetInt ("Gold", gold + StaticManager.SecretKey);
		EncryptPrefs.Save();
		ViewManager.VM.GoldText.text = gold.ToString ();
	}



	/// <summary>
	/// Blue team only: for 20 gold it destroys the current player object and has JoinPlayer respawn
	/// it through PlayChangeItem(2).
	/// </summary>
	public void ChangeHider () {
		if (Team == PunTeams.Team.blue) {
			if (GM.getGold () >= 20) {
				GM.addGold (-20);
				PhotonNetwork.Destroy (MyPlayer);
				MyPlayerFlag.GetComponent<JoinPlayer> ().PlayChangeItem (2);
				HiderChangerButton.SetActive (false);
			} else {
				ViewManager.VM.Info.addText (LangManager.LM.getLang ("needcoin"), 3f);
			}
		}
	}

	/// <summary>
	/// Guarded by rev, so it works once while rev stays set: for 30 gold it respawns through
	/// PlayChangeItem(4) and hides both paid buttons.
	/// </summary>
	public void ReviveHider () {
		if (!rev) {
			if (GM.getGold () >= 30) {
				rev = true;
				GM.addGold (-30);
				if (MyPlayer != null) {
					PhotonNetwork.Destroy (MyPlayer);
				}
				MyPlayerFlag.GetComponent<JoinPlayer> ().PlayChangeItem (4);
				ReviveButton.SetActive (false);
				HiderChangerButton.SetActive (false);
			} else {
				ViewManager.VM.Info.addText (LangManager.LM.getLang ("needcoin"), 3f);
			}
		}
	}

	public void ChatSend(string s) {
		string nick = EncryptPrefs.GetString ("Nick", "none");
		// Text or nicknames containing '[' are rejected so that they cannot inject colour tags.
		// For example, red player "Abc" sending "hi" produces "[FFA7A7]Abc[FFFFFF]:hi".
		if (!s.Contains("[") && !nick.Contains("[") && nick.Length >= 3 && MyPlayerFlag != null && s.Length > 0) {
			StringBuilder sb = new StringBuilder ();
			if (Team == PunTeams.Team.red) {
				sb.Append ("[FFA7A7]");
			} else if (Team == PunTeams.Team.blue) {
				sb.Append ("[B2CCFF]");
			} else {
				sb.Append ("[B7F0B1]");
			}
			sb.Append (nick);
			sb.Append ("[FFFFFF]");
			sb.Append (":");
			sb.Append (s);
			MyPlayerFlag.GetComponent<JoinPlayer> ().ChatSend (sb.ToString ());
		}
	}


	/// <summary>
	/// Positive amounts are doubled while Boost is on; costs are not. The restarted coroutine runs
	/// to its first yield before the new total is saved, so it starts from the old balance and
	/// counts the label up by one per fixed step. A negative aGold skips that loop, leaving the
	/// label at the final value set below.
	/// </summary>
	public void addGold(int add) {
		if ((add > 0) && Boost) {
			add = add * 2;
		}
		aGold = add;
		StopCoroutine ("LoadGoldView");
		StartCoroutine ("LoadGoldView");
		int a = this.getGold () + add;
		EncryptPrefs.SetInt ("Gold", a + StaticManager.SecretKey);
		EncryptPrefs.Save();
		ViewManager.VM.GoldText.text = a.ToString ();
	}

	public int getGold() {
		// A missing key returns the default SecretKey, which gives 0 gold.
		return EncryptPrefs.GetInt ("Gold", StaticManager.SecretKey) - StaticManager.SecretKey;
	}

	public void LoadLevelExp() {
		UILevel.Setting((float)getExp () / (float)nextExp (getLevel ()), "Lv."+getLevel());
	}

	/// <summary>
	/// Started by addExp before the new experience is saved, so it animates from the old exp and
	/// level. A sound plays at every multiple of 7. On reaching n it stops and spawns a UIGold
	/// object set to Range(8,15) plus the new level, capped at 50; reaching level 12 gives 20–26.
	/// </summary>
	IEnumerator LoadLevelExpView() {
		int exp = getExp();
		int Level = getLevel ();
		int n = nextExp(Level);
		while (aExp > 0) {
			aExp--;
			exp++;
			if (exp % 7 == 0) {
				SoundManager.SM.PlayAudio (SoundManager.SM.Expup);
			}
			if (exp >= n) {
				exp = 0;
				aExp = 0;
				n = nextExp (getLevel ());
				Level++;
				SoundManager.SM.PlayAudio (SoundManager.SM.LevelUp);
				GameObject go = Instantiate (Resources.Load ("UIGold"), ViewManager.VM.Game.transform) as GameObject;
				go.transform.localScale = new Vector3 (1f, 1f, 1f);
				int r = Level;
				if (r > 50) {
					r = 50;
				}
				go.GetComponent<Object_UIGold> ().Setting (UnityEngine.Random.Range (8, 15)+r);

				go.transform.localPosition = new Vector3 (0f, 0f, 0f);
			}
			UILevel.Setting((float)exp / (float)n, "Lv."+Level);
			yield return new WaitForFixedUpdate ();
		}
	}

	IEnumerator LoadGoldView() {
		int gold = getGold();
		while (aGold > 0) {
			aGold--;
			gold++;
			ViewManager.VM.GoldText.text = gold.ToString();
			yield return new WaitForFixedUpdate ();
		}
	}

	/// <summary>
	/// Stored with the same SecretKey offset as gold.
	/// </summary>
	public void addLevel(int l) {
		EncryptPrefs.SetInt ("Level", getLevel () + l + StaticManager.SecretKey);
	}

	public int getLevel() {
		// The default of SecretKey + 1 makes a fresh profile level 1.
		return EncryptPrefs.GetInt ("Level", StaticManager.SecretKey+1)-StaticManager.SecretKey;
	}

	public void setExp(int e) {
		EncryptPrefs.SetInt ("Exp", e);
	}

	public int getExp() {
		return EncryptPrefs.GetInt ("Exp", 0);
	}

	/// <summary>
	/// Experience needed to leave level lv: level 1 needs 70 and level 5 needs 150.
	/// </summary>
	private int nextExp(int lv) {
		return (lv * 20) + 50;
	}



	/// <summary>
	/// Gains at most one level per call, and stored experience then restarts at 0. For example, at
	/// level 1 with 60 exp, adding 15 reaches 75 ≥ 70: the level becomes 2 and exp is saved as 0,
	/// so the 5 left over is not kept.
	/// </summary>
	public void addExp(int e) {
		aExp = e;
		StopCoroutine ("LoadLevelExpView");
		StartCoroutine ("LoadLevelExpView");
		int a = getExp();
		int n = nextExp(getLevel());
		a = a + e;
		if (a >= n) {
			a = a - n;
			addLevel (1);
			setExp (0);
		} else {
			setExp (a);
		}
	}

	bool exit = false;

	/// <summary>
	/// Quitting needs two presses within 2 seconds; the first press shows a notice and exitex
	/// clears the flag afterwards.
	/// </summary>
	public void inExit () {
		if (!exit) {
			this.exit = true;
			ViewManager.VM.Info2.addText (LangManager.LM.getLang ("exit"), 2.5f);
			Invoke ("exitex", 2f);
		} else {
			PhotonNetwork.Disconnect();
			Application.Quit ();
		}
	}

	void exitex () {
		this.exit = false;
	}

	bool exitn = false;

	/// <summary>
	/// While a player object exists, leaving needs a second press within 2 seconds. It then shows
	/// an interstitial and charges 50 gold, or the whole balance when it is lower, so gold never
	/// goes negative. Without a player object, the flag and the UI state are reset at once with no
	/// charge.
	/// </summary>
	public void inMenu () {
		if (MyPlayer != null) {
			if (!exitn) {
				ViewManager.VM.Alert.addText (LangManager.LM.getLang ("mexitn"), 3.5f);
				this.exitn = true;
				Invoke ("exitnn", 2f);
			} else {
				if (MyPlayerFlag != null) {
					PhotonNetwork.Destroy (MyPlayer);
				}
				// Offline, the object is also removed with a plain Destroy.
				if (PhotonNetwork.offlineMode && MyPlayer != null) {
					Destroy (MyPlayer);
				}
				ViewManager.VM.Info.addText (LangManager.LM.getLang ("mexit"), 4f);
				AdmobCall (false);
				if (getGold () >= 50) {
					addGold (-50);
				}
				else if (getGold () > 0) {
					addGold (-getGold ());
				}

				PhotonNetwork.Destroy (MyPlayerFlag);
				if (PhotonNetwork.offlineMode && MyPlayerFlag != null) {
					Destroy (MyPlayerFlag);
				}
				ViewManager.VM.inMenu ();
				ViewManager.VM.Alert.DisAlret ();
				ViewManager.VM.Info.DisAlret ();
				ViewManager.VM.Info2.DisAlret ();
				ViewManager.VM.Count.dontCount ();
				Team = PunTeams.Team.none;
				Gamein = false;
				HiderChangerButton.SetActive (false);
				GM.LastTeam = PunTeams.Team.none;
			}
		} else {
			if (MyPlayerFlag != null) {
				PhotonNetwork.Destroy (MyPlayerFlag);
			}
			if (PhotonNetwork.offlineMode && MyPlayerFlag != null) {
				Destroy (MyPlayerFlag);
			}
			ViewManager.VM.inMenu ();
			ViewManager.VM.Alert.DisAlret ();
			ViewManager.VM.Info.DisAlret ();
			ViewManager.VM.Info2.DisAlret ();
			ViewManager.VM.Count.dontCount ();
			Team = PunTeams.Team.none;
			Gamein = false;
			HiderChangerButton.SetActive (false);
			GM.LastTeam = PunTeams.Team.none;
		}
	}

	void exitnn () {
		this.exitn = false;
	}



	public void inGame() {
		// Requires a selected character. The nickname and level are sent as instantiation data
		// with the new JoinPlayer, and any earlier JoinPlayer owned by this client is destroyed
		// first. Errors in that scan, such as a child without a PhotonView, are swallowed.
		if (CharacterManager.CM.SelectChar > 0) {
			object[] instanceData = new object[2];
			instanceData[0] = EncryptPrefs.GetString ("Nick", "none");
			instanceData[1] = getLevel ();
			this.NickName = (string)instanceData [0];
			try {
				for (int i=0;i<playerList.childCount;i++) {
					if (playerList.GetChild (i).GetComponent<PhotonView> ().isMine) {
						PhotonNetwork.Destroy (playerList.GetChild (i).gameObject);
					}
				}
			} catch (Exception e) {
				e.GetBaseException ();
			}
			GameObject newP = PhotonNetwork.Instantiate ("Player/JoinPlayer", new Vector3 (-24.5f, 0f, -7.5f), Quaternion.identity, 0, instanceData);
			newP.transform.parent = playerList;
			HiderChangerButton.SetActive (false);
			this.MyPlayerFlag = newP;
			Team = PunTeams.Team.none;
			JC.FC = fcamera;
			// Places the spectator camera 10 units high with a 45° downward pitch.
			fcamera.transform.position = new Vector3 (fcamera.transform.position.x, 10f, fcamera.transform.position.z);
			fcamera.transform.rotation = Quaternion.Euler (new Vector3 (45f, 0, 0));
			JC.setController (0);
			if (!Gamein) {
				if (this.GameStart!=null || this.GameReady!=null) {
					ViewManager.VM.Info.addDontVisibleText (LangManager.LM.getLang ("opserve"), 1f);
				}
			}
			ViewManager.VM.inGame();
			// When the master client's ID is 1 and this client's ID is above 100, this client
			// takes the master role.
			if (PhotonNetwork.masterClient.ID == 1) {
				if (PhotonNetwork.player.ID > 100) {
					PhotonNetwork.SetMasterClient (PhotonNetwork.player);
				}
			}
		} else {
			ViewManager.VM.Alert.addText (LangManager.LM.getLang ("charsel"), 5f);
		}
	}
	/// <summary>
	/// Only the master client should call this; it sends each player the "Play" RPC with 1 (counted
	/// in countPoli) or 2 (counted in countThife). The quota posicount is floor(0.15 × players +
	/// 2.6): 4 for 10 players and 5 for 20, with a 25% chance of one more above 15 players. While
	/// the quota is open, each player draws 1 with odds 1/2, or 1/3 from 20 players. In a list
	/// longer than 10, the last player visited is forced to 1 while the quota is still open. The
	/// walk direction is random.
	/// </summary>
	public void GameStartTeam() {
		int countPoli = 0;
		int countThife = 0;
		int count = playerList.childCount;
		int posicount = (int)(playerList.childCount*0.15f + 2.6f);
		if ((UnityEngine.Random.Range (0, 4) == 0) && playerList.childCount>15) {
			posicount++;
		}
		try {
			if (UnityEngine.Random.Range (0, 2) == 0) {
				for (int i=0;i<count;i++) {
					if (countPoli < posicount) {
						int n = 2;
						if (count >= 20) {
							n = UnityEngine.Random.Range(1, 4);
						} else {
							n = UnityEngine.Random.Range (1, 3);
						}
						if ((i == count - 1)&&(playerList.childCount>10)) {
							n = 1;
						}
						if (n == 1) {
							countPoli++;
							playerList.GetChild (i).GetComponent<PhotonView> ().RPC ("Play", PhotonTargets.All, 1);
						} else {
							countThife++;
							playerList.GetChild (i).GetComponent<PhotonView> ().RPC ("Play", PhotonTargets.All, 2);
						}
					} else {
						playerList.GetChild (i).GetComponent<PhotonView> ().RPC ("Play", PhotonTargets.All, 2);
						countThife++;
					}
				}
			} else {
				for (int i=count - 1;i>=0;i--) {
					if (countPoli < posicount) {
						int n = 2;
						if (count >= 20) {
							n = UnityEngine.Random.Range(1, 4);
						} else {
							n = UnityEngine.Random.Range (1, 3);
						}
						if ((i == 0)&&(playerList.childCount>10)) {
							n = 1;
						}
						if (n == 1) {
							countPoli++;
							playerList.GetChild (i).GetComponent<PhotonView> ().RPC ("Play", PhotonTargets.All, 1);
						} else {
							countThife++;
							playerList.GetChild (i).GetComponent<PhotonView> ().RPC ("Play", PhotonTargets.All, 2);
						}
					} else {
						playerList.GetChild (i).GetComponent<PhotonView> ().RPC ("Play", PhotonTargets.All, 2);
						countThife++;
					}
				}
			}
		} catch (Exception e) {
			e.GetBaseException ();
		}
		// Only on map types below 4: hiders are filled up to 15 (at most 10 per call), and AI for
		// the shortfall in posicount is added only when fewer than 10 players are present.
		if (MM.Type < 4) {
			if (countThife <= 15) {
				CreateAIHider (15 - countThife);
			}
			if (countPoli < posicount) {
				if (count < 10) {
					CreateAISeeker (posicount - countPoli);
				}
			}
		}
	}

	/// <summary>
	/// Spawns one more than requested, so a shortfall of 2 creates 3. They are room-owned scene
	/// objects placed at random in x -30..-23, z -14..-6.
	/// </summary>
	void CreateAISeeker (int count) {
		if (count > 0) {
			count += 1;
			for (int i=0;i<count;i++) {
				object[] instanceData = new object[7];
				instanceData [0] = LangManager.LM.getAINAME();
				instanceData [1] = UnityEngine.Random.Range (1, StaticManager.SkinCount);
				instanceData [2] = true;
				instanceData [3] = false;
				instanceData [4] = UnityEngine.Random.Range (1,30);
				instanceData [5] = false;
				instanceData [6] = UnityEngine.Random.Range (0.1f, 1f)+":"+UnityEngine.Random.Range (0.1f, 1f)+":"+UnityEngine.Random.Range (0.1f, 1f);
				PhotonNetwork.InstantiateSceneObject ("Player/AI",new Vector3 (UnityEngine.Random.Range(-23f,-30f), 1f, UnityEngine.Random.Range (-6f, -14f)), Quaternion.identity, 0, instanceData);
			}
		}
	}

	/// <summary>
	/// Capped at 10 per call. Field 1 is 1000 plus a random index from 1 to getItemCount(MM.Type) -
	/// 1, and each AI spawns within ±3 units of the map's hider point.
	/// </summary>
	void CreateAIHider (int count) {
		if (count > 10) {
			count = 10;
		}
		for (int i=0;i<count;i++) {
			object[] instanceData = new object[7];
			instanceData [0] = LangManager.LM.getAINAME();
			instanceData [1] = 1000+UnityEngine.Random.Range (1, StaticManager.getItemCount(MM.Type));
			instanceData [2] = true;
			instanceData [3] = false;
			instanceData [4] = UnityEngine.Random.Range (1,30);
			instanceData [5] = false;
			instanceData [6] = UnityEngine.Random.Range (0.1f, 1f)+":"+UnityEngine.Random.Range (0.1f, 1f)+":"+UnityEngine.Random.Range (0.1f, 1f);
			PhotonNetwork.InstantiateSceneObject ("Player/AI",MM.HiderPoint[MM.Type]+new Vector3 (UnityEngine.Random.Range(-3f,3f), 0f, UnityEngine.Random.Range (-3f, 3f)), Quaternion.identity, 0, instanceData);
		}
	}

	private void gameTimeSet () {
		if (this.GameStart != null) {
			// Remaining seconds are 204 minus the network seconds elapsed since GameStart's stored
			// time, so 50 elapsed gives 154 and a label of "150". A result above 500 becomes 0,
			// and anything between 204 and 500 is clamped to 204.
			GameTimes = 204 - ((int)(PhotonNetwork.time - (double)this.GameStart.GetComponent<PhotonView> ().instantiationData [0]));
			if (this.GameTimes > 500f) {
				this.GameTimes = 0f;
			} else if (this.GameTimes > 204f) {
				this.GameTimes = 204f;
			}
			if (this.GameTimes <= 4f) {
				this.TimeLabel.text = "0";
			} else {
				this.TimeLabel.text = ((int)(float)this.GameTimes - 4).ToString ();
			}
			if (this.GameTimes <= 125f) {
				min2 = true;
			} else {
				min2 = false;
			}
			if (this.GameTimes <= 50f) {
				min1 = true;
			} else {
				min1 = false;
			}
			timereset = true;
		}
	}

	/// <summary>
	/// Called about once a second by FixedUpdate. It plays the countdown sound between 15 and 4
	/// seconds left, syncs the clock until timereset is set, and after that announces two minutes
	/// at 125 and one minute at 51. The one-minute warning only follows the two-minute one.
	/// </summary>
	private void ManagerThread() {
		if (this.GameTimes <= 15f && this.GameTimes >= 4f) {
			if (this.timereset == true) {
				SoundManager.SM.CountSoundSound ();
			}
		}

		if (!timereset) {
			gameTimeSet ();
		} else {
			if (!min2) {
				if (this.GameTimes <= 125f) {
					this.min2 = true;
					ViewManager.VM.Alert.addText (LangManager.LM.getLang ("2min"), 6f);
				}
			} else if (!min1) {
				if (this.GameTimes <= 51f) {
					ViewManager.VM.Alert.addText (LangManager.LM.getLang ("1min"), 6f);
					ViewManager.VM.Info.addText (LangManager.LM.getLang ("1mininfo"), 6f);
					this.min1 = true;
				}
			}
		}


		if (this.Hider.childCount > 0) {
			this.LimitLabel.text = LangManager.LM.getLang("limitobject")+this.Hider.childCount;
		} else {
			this.LimitLabel.text = " ";
		}
		// For the red team, items are topped up to 2 while 5 < GameTimes < 64, and to 1 earlier in
		// the round; the joystick settings are shown only to players without a team.
		if (Team == PunTeams.Team.red) {
			if ((this.GameTimes > 5f) && (this.GameTimes < 64f)) {
				if (this.ItemManager.childCount < 2) {
					MM.ItemCreate ();
				}
			} else if (this.GameTimes > 5f) {
				if (this.ItemManager.childCount < 1) {
					MM.ItemCreate ();
				}
			}
			if (this.JoySet.activeInHierarchy) {
				this.JoySet.SetActive (false);
			}
		} else if (Team == PunTeams.Team.none) {
			if (!this.JoySet.activeInHierarchy) {
				this.JoySet.SetActive (true);
			}
		} else {
			if (this.JoySet.activeInHierarchy) {
				this.JoySet.SetActive (false);
			}
		}
		if (c >= 5) {

			// Master client only: the round is ended with gameEnd 4, and the map and the round
			// objects are destroyed, when at most one player is in the round while more are
			// listed, or when no human controls a seeker or hider.
			if (PhotonNetwork.isMasterClient) {
				if ((this.GameStart != null) || (this.GameReady != null)) {
					if (inGamePlayerCount <= 1 && playerList.childCount > 1) {
						if (this.GameStart != null) {
							this.GameStart.gameObject.GetComponent<PhotonView> ().RPC ("gameEnd", PhotonTargets.All, 4);
						}
						try {
							if (base.transform.childCount > 0) {
								PhotonNetwork.Destroy (base.transform.GetChild (0).gameObject);
							}
						} catch (Exception e) {
							e.GetBaseException ();
						}
						if (this.GameStart != null) {
							PhotonNetwork.Destroy (this.GameStart.gameObject);
						}
						if (this.GameReady != null) {
							PhotonNetwork.Destroy (this.GameReady.gameObject);
						}
					}
					int humans = 0;
					for (int i = 0; i < Seeker.childCount; i++) {
						if (!Seeker.GetChild (i).GetComponent<Player_Controller> ().AI) {
							humans++;
						}
					}
					for (int i = 0; i < Hider.childCount; i++) {
						if (!Hider.GetChild (i).GetComponent<Player_Controller> ().AI) {
							humans++;
						}
					}
					if (humans <= 0) {
						if (this.GameStart != null) {
							this.GameStart.gameObject.GetComponent<PhotonView> ().RPC ("gameEnd", PhotonTargets.All, 4);
						}
						try {
							if (base.transform.childCount > 0) {
								PhotonNetwork.Destroy (base.transform.GetChild (0).gameObject);
							}
						} catch (Exception e) {
							e.GetBaseException ();
						}
						if (this.GameStart != null) {
							PhotonNetwork.Destroy (this.GameStart.gameObject);
						}
						if (this.GameReady != null) {
							PhotonNetwork.Destroy (this.GameReady.gameObject);
						}
					}
				}
				if (PhotonNetwork.room != null) {
					if (PhotonNetwork.isMasterClient) {
						if (PhotonNetwork.room.visible && PhotonNetwork.room.playerCount > 1) {
							// The room's "open" property is set to "false" while a started round
							// has more than 54 seconds left, or whenever GameReady exists, and
							// back to "true" otherwise. This happens only for visible rooms with
							// more than one player.
							if ((this.GameTimes > 54f) && (this.GameStart != null) || (this.GameReady != null)) {
								object open;
								PhotonNetwork.room.customProperties.TryGetValue ("open", out open);
								if (((string)open).Equals("true")) {
									ExitGames.Client.Photon.Hashtable roomRemain = new ExitGames.Client.Photon.Hashtable ();
									roomRemain.Add ("open", "false");
									PhotonNetwork.room.SetCustomProperties (roomRemain);
								}
							} else {
								object open;
								PhotonNetwork.room.customProperties.TryGetValue ("open", out open);
								if (((string)open).Equals("false")) {
									ExitGames.Client.Photon.Hashtable roomRemain = new ExitGames.Client.Photon.Hashtable ();
									roomRemain.Add ("open", "true");
									PhotonNetwork.room.SetCustomProperties (roomRemain);
								}
							}
						}
					}
				}
			}
			c = 0;
			VerString ();
		} else {
			c++;
		}
	}


	public void VerString(){
		
		// Analytics counts 0 to 20, so the screen hit "Game-<platform>" and, for LangType 1 with
		// the chat visible, one of three fixed notices go out on every 21st call.
		if (Analytics < 20) {
			Analytics++;
		} else {
			Analytics = 0;
			StringBuilder s = new StringBuilder ();
			s.Append ("Game-");
			s.Append (Application.platform.ToString ());
			Manager.Client.SendScreenHit (s.ToString ());
			if (GM.UTL.gameObject.activeInHierarchy) {
				if (LangManager.LangType == 1) {
					int r = UnityEngine.Random.Range (0, 3);

					if (r == 0) {
						GM.UTL.Add ("[D1B2FF]*운영자는 게임내 활동을 하지 않습니다\n사칭에 속지마세요");
					} else if (r == 1) {
						GM.UTL.Add ("[D1B2FF]*숨는팀과 관전자의 대화는 술래에게 보이지 않습니다");
					} else {
						GM.UTL.Add ("[D1B2FF]*숨바꼭질은 서버점검이 없습니다");
					}
				}
			}
		}
		StringBuilder sb = new StringBuilder ();
		sb.Append ("Ping: ");
		sb.Append (PhotonNetwork.GetPing ());
		sb.Append ("ms");
		sb.Append (", ");
		sb.Append (Application.version);
		sb.Append (" Ver, ");
		if (PhotonNetwork.offlineMode) {
			sb.Append (LangManager.LM.getLang("single"));
		} else {
			sb.Append (Servername);
			sb.Append (" ");
			sb.Append (LangManager.LM.getLang ("Server"));
		}
		if (!PhotonNetwork.offlineMode) {
			sb.Append (", ");
			if (PhotonNetwork.connected && PhotonNetwork.room != null) {
				// Room names longer than 15 characters are shown as the public label instead of
				// the name. The trailing " X" marks an invisible room, and secretroom mirrors that
				// visibility.
				if (PhotonNetwork.room.name.Length > 15) {
					sb.Append ("[");
					sb.Append (LangManager.LM.getLang ("public"));
					sb.Append ("]");
					sb.Append (LangManager.LM.getLang ("room"));
				} else {
					sb.Append ("[");
					sb.Append (PhotonNetwork.room.name);
					sb.Append ("]");
					sb.Append (LangManager.LM.getLang ("room"));
				}
			}
			if (PhotonNetwork.room != null) {
				if (PhotonNetwork.room.visible) {
					sb.Append (" ");
					if (this.secretroom) {
						this.secretroom = false;
					}
				} else {
					sb.Append (" X");
					if (!this.secretroom) {
						this.secretroom = true;
					}
				}
			}
		}

		VerLabel.text = sb.ToString ();
	}


	void FixedUpdate() {
		// Runs ManagerThread about once per second by counting down mt by the fixed step.
		if (mt <= 0f) {
			ManagerThread ();
			mt = 1f;
		} else {
			mt -= Time.fixedDeltaTime;
		}
		if (PhotonNetwork.isMasterClient) {
			// Having no child means no map exists, so the master client generates one and clears
			// the round flags.
			if (base.transform.childCount <= 0) {
				MM.MapGeneration ();
				end = false;
				ready = false;
			} else if (this.GameStart == null) {
				// Creates GameWait stamped with the current network time. When one is already
				// present it is destroyed and ready is cleared, so this branch runs again.
				if (playerList.childCount > 0 && !ready) {
					ready = true;
					int a = (int)PhotonNetwork.time;
					object[] instanceData = new object[1];
					instanceData [0] = a;
					if (this.GameWait == null) {
						PhotonNetwork.InstantiateSceneObject ("GameWait", new Vector3 (0f, 0f, 0f), Quaternion.identity, 0, instanceData);
					} else {
						PhotonNetwork.Destroy (this.GameWait.gameObject);
						ready = false;
					}
				}
	
			} else if (this.GameStart != null) {
				// After an end, restartcall tears the round down about 9 seconds later; otherwise
				// a team with no members ends the round with code 1 for seekers or 2 for hiders.
				if (end) {
					restartcall (Time.fixedDeltaTime,9f);
				} else {
					ready = false;
					if (this.Seeker.childCount <= 0) {
						this.GameStart.gameObject.GetComponent<PhotonView> ().RPC ("gameEnd", PhotonTargets.All, 1);
						end = true;
					}
					if (this.Hider.childCount <= 0) {
						this.GameStart.gameObject.GetComponent<PhotonView> ().RPC ("gameEnd", PhotonTargets.All, 2);
						end = true;
					}

					// Before the round ends on time (code 3), the local clock is checked against
					// network time. A network value above 300 hands off the master role once. A
					// local clock that is 10 or more seconds behind is raised to the network
					// value, warning is counted and the master role is handed off, so the round
					// continues.
					if ((this.GameTimes <= 3f) && (this.timereset == true)) {
						if (!timechk) {
							int time = 204 - (int)(PhotonNetwork.time - (double)this.GameStart.GetComponent<PhotonView> ().instantiationData[0]);
							if (time > 300) {
								timechk = true;
								if (PhotonNetwork.otherPlayers.Length > 0) {
									PhotonNetwork.SetMasterClient (PhotonNetwork.otherPlayers [UnityEngine.Random.Range (0, PhotonNetwork.otherPlayers.Length)]);
								}
							}else if ((GameTimes + 10f) <= time) {
								warning++;
								GameTimes = time;
								if (PhotonNetwork.otherPlayers.Length > 0) {
									PhotonNetwork.SetMasterClient (PhotonNetwork.otherPlayers [UnityEngine.Random.Range (0, PhotonNetwork.otherPlayers.Length)]);
								}
							} else {
								this.GameStart.gameObject.GetComponent<PhotonView> ().RPC ("gameEnd", PhotonTargets.All, 3);
								end = true;
							}
						} else {
							this.GameStart.gameObject.GetComponent<PhotonView> ().RPC ("gameEnd", PhotonTargets.All, 3);
							end = true;
						}
					}

				}
			}
		}

		// Every client counts the round down locally between syncs; the label is floored at 0 for
		// the last 4 seconds.
		if ((this.GameTimes > 0f) && (this.timereset == true)) {
			this.GameTimes -= Time.fixedDeltaTime;
			if (this.GameTimes <= 4f) {
				this.TimeLabel.text = "0";
			} else {
				this.TimeLabel.text = ((int)(float)this.GameTimes - 4).ToString ();
			}
		}
	}

	/// <summary>
	/// Seconds accumulated by restartcall since the round ended.
	/// </summary>
	float tt = 0f;

	/// <summary>
	/// After l seconds of accumulated fixed steps, it destroys the map (the first child) and
	/// GameStart. FixedUpdate then finds no child and generates a new map.
	/// </summary>
	void restartcall (float t,float l) {
		this.tt += t;
		if (this.tt >= l) {
			this.tt = 0f;
			try {
				if (base.transform.childCount > 0) {
					PhotonNetwork.Destroy (base.transform.GetChild (0).gameObject);
				}
			} catch (Exception e) {
				e.GetBaseException ();
			}
			if (this.GameStart != null) {
				PhotonNetwork.Destroy (this.GameStart.gameObject);
			}
		}
	}
}
