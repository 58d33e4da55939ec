// Stand-in for the Chartboost ad SDK: no ad is served; each call writes one line naming itself.
using System;

public static class ChartboostAndroid {

	public static void init (string appId , string appSignature , bool option) {
		Console.WriteLine("ChartboostAndroid.init " + appId + " " + appSignature + " " + option);
	}

	public static void cacheInterstitial (string location) {
		Console.WriteLine("ChartboostAndroid.cacheInterstitial " + location);
	}

	public static void cacheMoreApps () {
		Console.WriteLine("ChartboostAndroid.cacheMoreApps");
	}

	public static void showInterstitial (string location) {
		Console.WriteLine("ChartboostAndroid.showInterstitial " + location);
	}

	public static void showMoreApps () {
		Console.WriteLine("ChartboostAndroid.showMoreApps");
	}
}
