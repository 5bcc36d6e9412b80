// Stand-in for the Android native plug-in: plain replacements for Google Play games sign-in,
// achievements and leaderboards, AdMob, Google Analytics, the share intent, the rate dialog,
// Facebook and Twitter. Nothing reaches a service: each call prints one line saying what the
// service was asked. Sign-in succeeds as the player named by PLAY_GAMES_PLAYER and fails without it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each class built on SA_Singleton gets one lazily made instance with its own listener table.
/// dispatch loops over a copy of the list, so a listener may remove itself while being called.
/// GooglePlayConnection.connect stores the player in GooglePlayManager first, then dispatches
/// connection_result_received and, on success, player_connected, all before connect returns. On a
/// device, the sign-in result arrives later, after the sign-in flow.
/// </summary>
public class EventDispatcher {
	Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

	List<Delegate> Listeners(string eventName){
		if (!listeners.ContainsKey(eventName)){
			listeners[eventName] = new List<Delegate>();
		}
		return listeners[eventName];
	}

	public void addEventListener(string eventName, EventHandlerFunction handler){
		Listeners(eventName).Add(handler);
	}

	public void addEventListener(string eventName, DataEventHandlerFunction handler){
		Listeners(eventName).Add(handler);
	}

	public void removeEventListener(string eventName, EventHandlerFunction handler){
		Listeners(eventName).Remove(handler);
	}

	public void removeEventListener(string eventName, DataEventHandlerFunction handler){
		Listeners(eventName).Remove(handler);
	}

	/// <summary>Calls the listeners of that name; the data ones get a CEvent with the data.</summary>
	public void dispatch(string eventName, object data = null){
		foreach (Delegate handler in Listeners(eventName).ToArray()){
			if (handler is EventHandlerFunction){
				((EventHandlerFunction)handler)();
			} else {
				((DataEventHandlerFunction)handler)(new CEvent(data));
			}
		}
	}
}

/// <summary>One instance, made on first use.</summary>
public class SA_Singleton<T> : EventDispatcher where T : class, new() {
	static T _instance;

	public static T instance {
		get {
			if (_instance == null){
				_instance = new T();
			}
			return _instance;
		}
	}
}

public enum GPConnectionState { STATE_UNINITIALIZED, STATE_CONNECTED, STATE_DISCONNECTED }

public enum GooglePlayConnectionCodes { SUCCESS, SIGN_IN_FAILED }

public class GooglePlayConnectionResult {
	public GooglePlayConnectionCodes code;
}

public class GooglePlayPlayer {
	public string name;
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection> {
	public static GPConnectionState state = GPConnectionState.STATE_UNINITIALIZED;
	public static bool IsDestroyed = false;

	public void connect(){
		string player = Environment.GetEnvironmentVariable("PLAY_GAMES_PLAYER");
		bool signedIn = !string.IsNullOrEmpty(player);
		Console.WriteLine("PlayGames: connect -> " + (signedIn ? "signed in as " + player : "sign-in failed"));
		state = signedIn ? GPConnectionState.STATE_CONNECTED : GPConnectionState.STATE_DISCONNECTED;
		if (signedIn){
			GooglePlayManager.instance.player = new GooglePlayPlayer { name = player };
		}
		GooglePlayConnectionResult result = new GooglePlayConnectionResult();
		result.code = signedIn ? GooglePlayConnectionCodes.SUCCESS : GooglePlayConnectionCodes.SIGN_IN_FAILED;
		dispatch("connection_result_received", result);
		if (signedIn){
			dispatch("player_connected");
		}
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager> {
	public GooglePlayPlayer player;
	List<string> achievements = new List<string>();
	Dictionary<string, int> scores = new Dictionary<string, int>();

	public void reportAchievement(string achievementId){
		Console.WriteLine("PlayGames: reportAchievement(" + achievementId + ")");
		if (!achievements.Contains(achievementId)){
			achievements.Add(achievementId);
		}
	}

	public void revealAchievement(string achievementId){
		Console.WriteLine("PlayGames: revealAchievement(" + achievementId + ")");
	}

	public void submitScore(string leaderboardId, int score){
		Console.WriteLine("PlayGames: submitScore(" + leaderboardId + ", " + score + ")");
		scores[leaderboardId] = score;
	}

	public void showAchievementsUI(){
		Console.WriteLine("PlayGames: showAchievementsUI [" + string.Join(", ", achievements) + "]");
	}

	public void showLeaderBoardsUI(){
		Console.WriteLine("PlayGames: showLeaderBoardsUI [" + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)) + "]");
	}
}

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics> {
	public void StartTracking(){
		Console.WriteLine("Analytics: StartTracking()");
	}

	public void SendView(string view){
		Console.WriteLine("Analytics: SendView(" + view + ")");
	}
}

public class GoogleMobileAdBanner {
	/// <summary>
	/// This starts true, so a banner counts as loaded as soon as it is created, whereas a real
	/// banner first loads its ad over the network.
	/// </summary>
	public bool IsLoaded = true;
	public bool IsOnScreen;

	public void Show(){
		Console.WriteLine("AdMob: banner Show()");
		IsOnScreen = true;
	}

	public void Hide(){
		Console.WriteLine("AdMob: banner Hide()");
		IsOnScreen = false;
	}
}

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController> {
	bool interstitialLoaded;

	public void Init(string adUnitId){
		Console.WriteLine("AdMob: Init(" + adUnitId + ")");
	}

	public void AddTestDevice(string deviceId){
		Console.WriteLine("AdMob: AddTestDevice(" + deviceId + ")");
	}

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size){
		Console.WriteLine("AdMob: CreateAdBanner(" + anchor + ", " + size + ")");
		return new GoogleMobileAdBanner();
	}

	public void SetInterstisialsUnitID(string adUnitId){
		Console.WriteLine("AdMob: SetInterstisialsUnitID(" + adUnitId + ")");
	}

	public void LoadInterstitialAd(){
		Console.WriteLine("AdMob: LoadInterstitialAd()");
		interstitialLoaded = true;
	}

	/// <summary>Shows only a loaded interstitial.</summary>
	public void ShowInterstitialAd(){
		Console.WriteLine("AdMob: ShowInterstitialAd() -> " + (interstitialLoaded ? "shown" : "none loaded"));
		interstitialLoaded = false;
	}
}

public static class AndroidRateUsPopUp {
	public static void Create(string title, string message, string url){
		Console.WriteLine("RateUsPopUp: Create(" + title + ", " + message + ", " + url + ")");
	}
}

public static class AndroidSocialGate {
	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern){
		Console.WriteLine("Share: StartShareIntent(" + caption + ", " + message + ", " + texture.width + "x" + texture.height + " screenshot, " + packageNamePattern + ")");
	}
}

public class SPFacebook : SA_Singleton<SPFacebook> {
	public void Init(){
		Console.WriteLine("Facebook: Init()");
	}
}

public class AndroidTwitterManager : SA_Singleton<AndroidTwitterManager> {
	public void Init(string consumerKey, string consumerSecret){
		Console.WriteLine("Twitter: Init(" + consumerKey + ", " + consumerSecret + ")");
	}
}
