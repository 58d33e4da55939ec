/*
 * Checks the MasterCenter_IOS singleton through the lines the plugin stubs write, with the console
 * swapped for a StringWriter and put back in finally.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MasterCenterTests {

	[Fact]
	public void One_persistent_instance_sets_up_once_publishes_a_truncated_score_and_opens_the_rate_link () {
		Engine.Reset();
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			MasterCenter_IOS first = new GameObject().AddComponent<MasterCenter_IOS>();
			MasterCenter_IOS second = new GameObject().AddComponent<MasterCenter_IOS>();
			Assert.Same(first , MasterCenter_IOS.Instance);
			Assert.True(first.gameObject);
			// The second instance's object is destroyed; a split into 2 parts means exactly one
			// init line.
			Assert.False(second.gameObject);
			Assert.Equal(2 , output.ToString().Split("ChartboostAndroid.init ").Length);

			first.Leaderboard_Publish(1234.9f);
			first.RateIt();
			// 1234.9 is expected to go out truncated to 1234.
			Assert.Contains("PlayGameServices.submitScore LEADERBOARD_ID 1234" + Environment.NewLine , output.ToString());
			Assert.Contains("Application.OpenURL https://" , output.ToString());
		}
		finally {
			Console.SetOut(console);
		}
	}
}
