// Stand-ins for the ad SDKs: Unity Ads, AppLovin, AdMob (GoogleMobileAd) and Audience Network.
// No ad is fetched: an ad loads at once when asked, and a shown ad closes at once, watched to the
// end, calling back as the SDK does (AppLovin by sending onAppLovinEventReceived to its listener).
using System;
using UnityEngine;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		/// <summary>What a shown ad reports; a test may set another.</summary>
		public static ShowResult result = ShowResult.Finished;
		public static bool IsReady() { return true; }
		public static void Show(string placementId, ShowOptions options) { options.resultCallback(result); }
	}
}

public static class AppLovin {
	static string listener;
	static bool rewardedReady;
	public static void InitializeSdk() { }
	public static void SetSdkKey(string key) { }
	public static void SetUnityAdListener(string gameObjectName) { listener = gameObjectName; }
	public static bool HasPreloadedInterstitial() { return true; }
	public static void LoadRewardedInterstitial() { rewardedReady = true; }
	public static bool IsIncentInterstitialReady() { return rewardedReady; }
	public static void ShowRewardedInterstitial() {
		if (rewardedReady) {
			rewardedReady = false;
			Send("HIDDENREWARDED");
		}
	}
	public static void ShowInterstitial() { Send("HIDDENINTER"); }
	static void Send(string ev) {
		GameObject go = GameObject.Find(listener);
		if (go != null) {
			go.SendMessage("onAppLovinEventReceived", ev);
		}
	}
}

public static class GoogleMobileAd {
	public static bool IsInterstitialReady;
	public static event Action OnInterstitialClosed;
	public static void Init() { }
	public static void LoadInterstitialAd() { IsInterstitialReady = true; }
	public static void ShowInterstitialAd() {
		IsInterstitialReady = false;
		OnInterstitialClosed();
	}
}

namespace AudienceNetwork {
	public class InterstitialAd : IDisposable {
		public Action InterstitialAdDidLoad;
		public Action InterstitialAdDidClose;
		bool loaded;
		public InterstitialAd(string placementId) { }
		public void Register(GameObject go) { }
		public void LoadAd() {
			loaded = true;
			InterstitialAdDidLoad();
		}
		public bool Show() {
			if (!loaded) {
				return false;
			}
			loaded = false;
			InterstitialAdDidClose();
			return true;
		}
		public void Dispose() { }
	}
}
