/*
 * Keeps one object that lasts across scenes and wraps the ad, more-apps, rating and leaderboard
 * calls. Awake keeps the first instance and destroys later copies. Initialize sets up the
 * Chartboost, RevMob and Play Games services once, guarded by the static Init flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MasterCenter_IOS : MonoBehaviour {

	/// <summary>
	/// This flag is static, so setup stays done for the rest of the process even if a new master is
	/// created later.
	/// </summary>
	public static bool Init = false;
	
	private static MasterCenter_IOS master = null;

	public static MasterCenter_IOS Instance {							//-> Static Access
		get { return master; }
	}
	
	private RevMob revmob;
	private static readonly Dictionary<string, string> appIds = new Dictionary<string, string>(){ 
		{ "Android", "REVMOB_ANDROID_APP_ID" }, 
		{ "IOS", "REVMOB_IOS_APP_ID" }, 
	};

	private string URL_RATE = "https://itunes.apple.com/us/app/YOUR_APP/idYOUR_APP_ID?ls=1&mt=8";
	private string GameCenter_LeaderBoard = "LEADERBOARD_ID";

	void Awake() {
		// A second copy that loads with a later scene removes itself, leaving the first instance
		// as Instance.
		if(master != null) {
			Destroy(this.gameObject);
			return;
		}
		DontDestroyOnLoad(this.gameObject);
		master = this;
		Initialize();
	}

	private void Initialize() {
		if(!Init) {
			Init = true;
			
			ChartboostAndroid.init("CHARTBOOST_APP_ID", "CHARTBOOST_APP_SIGNATURE", true);
			ChartboostAndroid.cacheInterstitial(null);
			ChartboostAndroid.cacheMoreApps();
			
			revmob = RevMob.Start(appIds);
			PlayGameServices.enableDebugLog(true);
			PlayGameServices.init("PLAY_GAMES_CLIENT_ID", true, true, true);
			PlayGameServices.authenticate();
		}
	}
	
	/// <summary>
	/// Only waits the given time; the caller resumes after the yield.
	/// </summary>
	public IEnumerator WaitAndLogin(float waitTime) {
    	yield return new WaitForSeconds(waitTime);
    }

	public void ChartboostShowAd() {
		ChartboostAndroid.showInterstitial(null);
	}
	
	public void ShowAd() {
		if(revmob != null) {
			revmob.ShowFullscreen();
		}
		// The Chartboost interstitial is requested even when a RevMob fullscreen was also shown.
		ChartboostAndroid.showInterstitial(null);
	}
	
	public void MoreGamesPage() {
		ChartboostAndroid.showMoreApps();
	}
	
	/// <summary>
	/// revmob is only assigned by Initialize, so this needs that setup to have run first.
	/// </summary>
	public void OpenAdlink () {
		revmob.OpenAdLink ();
	}
	
	
	public void RateIt() {
		Application.OpenURL(URL_RATE);
	}
	
	public void Leaderboard_Publish(float score) {
		// The cast drops the fraction: a score of 12.9 submits 12.
		PlayGameServices.submitScore(GameCenter_LeaderBoard, (long)score);
	}
	
	public void Leaderboard_ShowLeaderboard() {
		PlayGameServices.showLeaderboards();
	}
	
	public void GameCenter() {
		PlayGameServices.showLeaderboard(GameCenter_LeaderBoard, GPGLeaderboardTimeScope.AllTime);
	}
}
