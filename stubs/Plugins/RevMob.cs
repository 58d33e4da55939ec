// Stand-in for the RevMob ad SDK: no ad is served; each call writes one line naming itself.
using System;
using System.Collections.Generic;

public class RevMob {

	public static RevMob Start (Dictionary<string, string> appIds) {
		Console.WriteLine("RevMob.Start " + string.Join(" " , appIds.Values));
		return new RevMob();
	}

	public void ShowFullscreen () {
		Console.WriteLine("RevMob.ShowFullscreen");
	}

	public void OpenAdLink () {
		Console.WriteLine("RevMob.OpenAdLink");
	}
}
