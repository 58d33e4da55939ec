// Stand-in for the Play Games sign-in and leaderboard SDK: nobody signs in and no score leaves the
// machine; each call writes one line naming itself.
using System;

public enum GPGLeaderboardTimeScope {
	AllTime , 
}

public static class PlayGameServices {

	public static void enableDebugLog (bool enable) {
		Console.WriteLine("PlayGameServices.enableDebugLog " + enable);
	}

	public static void init (string clientId , bool optionA , bool optionB , bool optionC) {
		Console.WriteLine("PlayGameServices.init " + clientId + " " + optionA + " " + optionB + " " + optionC);
	}

	public static void authenticate () {
		Console.WriteLine("PlayGameServices.authenticate");
	}

	public static void submitScore (string leaderboardId , long score) {
		Console.WriteLine("PlayGameServices.submitScore " + leaderboardId + " " + score);
	}

	public static void showLeaderboards () {
		Console.WriteLine("PlayGameServices.showLeaderboards");
	}

	public static void showLeaderboard (string leaderboardId , GPGLeaderboardTimeScope scope) {
		Console.WriteLine("PlayGameServices.showLeaderboard " + leaderboardId + " " + scope);
	}
}
