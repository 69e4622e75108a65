/*
 * Runs the example program once with the console captured and checks that its output holds each
 * given fragment; two more tests drive the menu and selection scripts directly. The captured
 * writer is shared static state: the whole example text is saved when the class is first used, and
 * the constructor clears the writer before each test, so later tests see only their own output.
 * Preferences and scene objects are static too and carry over between tests.
 */
using UnityEngine;
using Xunit;

public class Jobs
{
	static System.IO.StringWriter said = new();
	/// <summary>
	/// Declared after said, so the writer exists when Example redirects the console into it.
	/// </summary>
	static string example = Example();

	static string Example ()
	{
		System.Console.SetOut(said);
		// Runs the top-level statements through the entry point; the static field keeps their
		// output for every test.
		typeof(Scenes).Assembly.EntryPoint.Invoke(null, new[] { new string[0] });
		return said.ToString();
	}

	public Jobs () => said.GetStringBuilder().Clear();

	[Theory]
	[InlineData("Ads screen MainMenu\n> music objects: 1, kept: True, wasInGamePlay: False")]
	[InlineData("Ads exit")]
	[InlineData("interstitial LevelSelection\nLoadLevel BusSelectionScene")]
	[InlineData("False\nLoadLevel BusSelectionScene")]
	[InlineData("shown: True, after a like: False")]
	[InlineData("id=com.example.offroad.cargo.truck\nAnalytics Like It")]
	[InlineData("SampleGamesStudio\nOpenURL market://search")]
	[InlineData("removeads not paid")]
	[InlineData("Ads init {}\nAds init \n")]
	[InlineData("Ads quit")]
	[InlineData("unlock not paid\nasd ?? 1\nLoadLevel LevelSelectionScene")]
	[InlineData("at Vector3 { x = 0, y = 0, z = 4 }")]
	[InlineData("trails: 8, arrow faces Vector3 { x = 20, y = 0, z = 10 }")]
	[InlineData("levels unlocked: 3")]
	public void ExampleShows (string lines) => Assert.Contains(lines, example);

	[Fact]
	public void PaidRemoveAdsHidesTheButtonFromNowOn ()
	{
		// The purchase goes to one menu and the check to a fresh one, so the test needs the paid
		// state to outlast a reload.
		Scenes.Menu().PurchaseSuccessful("");
		var menu = Scenes.Menu();
		Scenes.Run(1);
		Assert.False(menu.removeAdsButton.activeSelf);
		Assert.DoesNotContain("Ads screen", said.ToString());
	}

	[Fact]
	public void PaidUnlockOpensEveryPack ()
	{
		var selection = Scenes.Selection();
		Scenes.Run(1);
		selection.PurchaseSuccessful("");
		selection.Pack3.SendMessage("OnMouseDown");
		Assert.Equal(5, PlayerPrefs.GetInt("Levels Unlocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("Bus3"));
		Assert.Equal("LevelSelectionScene", Application.loadedLevelName);
	}
}
