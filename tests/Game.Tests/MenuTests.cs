/*
 * Checks the main menu: the first-launch tutorial and its tick, the username window, the buttons
 * held back until a car is selected, the profile panel, the HUD and the exit popup opened by the
 * back key. Two tests run the player as separate processes sharing one prefs file, so what one
 * launch saves is read by the next. The rest run in-process with the prefs reset by the base
 * class.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// The menu buttons that stay hidden until selectedCar is set.
	/// </summary>
	static readonly string[] FirstFour = { "garageBtn", "leaderboardBtn", "profileBtn", "storeBtn" };
	/// <summary>
	/// Objects the exit popup hides and Cancel brings back.
	/// </summary>
	static readonly string[] HiddenByTheBackKey = { "leaderboard", "hud", "background" };

	[Fact]
	public void FirstLaunchShowsTheTutorialWhoseTickTogglesAndWhoseOkLetsTheUsernameWindowOpen()
	{
		Run("load mainMenufinal", "wait 0.5");
		Assert.True(Active("tutorialWindow"));
		Assert.False(Active("userNameWin"));
		// Each press toggles the tick's sqcolor child; the third leaves it on, so OK saves
		// tutorialShow as 1.
		Run("press tutorialTick SqurePressed");
		Assert.True(Active("tutorialTick/sqcolor"));
		Run("press tutorialTick SqurePressed");
		Assert.False(Active("tutorialTick/sqcolor"));
		Run("press tutorialTick SqurePressed", "press tutorialTick OkBtn", "wait 0.2");
		Assert.False(Active("tutorialWindow"));
		Assert.True(Active("userNameWin"));
		Assert.Equal(1, PlayerPrefs.GetInt("tutorialShow"));
	}

	[Fact]
	public void WithTheTickKeptTheNextLaunchSkipsTheTutorial()
	{
		var prefs = Path.GetTempFileName();
		// The first launch ticks and confirms; the second launch's listing has no tutorialWindow
		// and shows userNameWin under Username.
		Play(prefs, "load mainMenufinal\nwait 0.5\npress tutorialTick SqurePressed\npress tutorialTick OkBtn\n");
		var next = Play(prefs, "load mainMenufinal\nwait 0.5\nshow\n");
		Assert.DoesNotContain("tutorialWindow", next);
		Assert.Contains("Username/userNameWin\n", next);
	}

	[Fact]
	public void AfterAnOkWithoutTheTickTheNextLaunchShowsTheTutorialAgainButNotAReturnToTheMenu()
	{
		var prefs = Path.GetTempFileName();
		// OK without the tick closes the tutorial for this run, so reloading the menu in the same
		// process skips it, but nothing is saved and the next process shows it again.
		var first = Play(prefs, "load mainMenufinal\nwait 0.5\npress tutorialTick OkBtn\nload mainMenufinal\nwait 0.5\nshow\n");
		Assert.DoesNotContain("tutorialWindow", first);
		Assert.Contains("Username/userNameWin\n", first);
		var next = Play(prefs, "load mainMenufinal\nwait 0.5\nshow\n");
		Assert.Contains("tutorialWindow\n", next);
	}

	[Fact]
	public void AReturningPlayerGetsTheMenuWithoutTheWindowAndTheHintUntilACarIsBought()
	{
		// A named player who skipped the tutorial sees the splash with its hand hint and only the
		// car selection button.
		PlayerPrefs.SetString("username", "asha");
		PlayerPrefs.SetInt("tutorialShow", 1);
		Run("load mainMenufinal", "wait 0.2");
		Assert.False(Active("userNameWin"));
		Assert.True(Active("splash"));
		Assert.True(Active("splashhand"));
		Assert.True(Active("CselectionBtn"));
		foreach (var b in FirstFour) Assert.False(Active(b));

		PlayerPrefs.SetInt("selectedCar", 1);
		Run("load mainMenufinal", "wait 0.2");
		Assert.False(Active("splashhand"));
		foreach (var b in FirstFour) Assert.True(Active(b));
	}

	[Fact]
	public void TheProfilePanelDropsWithTheStatsAndGoesBackUp()
	{
		PlayerPrefs.SetString("username", "asha");
		PlayerPrefs.SetInt("tutorialShow", 1);
		PlayerPrefs.SetInt("selectedCar", 1);
		PlayerPrefs.SetInt("totalRacesWon", 1);
		PlayerPrefs.SetInt("totalRaces", 2);
		PlayerPrefs.SetInt("totalUpgrades", 3);
		PlayerPrefs.SetInt("totalPshifts", 4);
		PlayerPrefs.SetInt("totalMoneyEarned", 2200);
		// After 0.3 seconds garageBtn is already hidden while storeBtn still shows; after 3 more
		// seconds all six menu buttons are gone.
		Run("load mainMenufinal", "wait 1", "press profilePanel profilelauncher", "wait 0.3");
		Assert.False(Active("garageBtn"));
		Assert.True(Active("storeBtn"));
		Assert.False(Active("hud"));
		Run("wait 3");
		foreach (var b in new[] { "garageBtn", "leaderboardBtn", "profileBtn", "storeBtn", "CselectionBtn", "rickGarageBtn" }) Assert.False(Active(b));
		// The panel settles between 0.9 and about 0.98 in local y when dropped, and back between
		// about 3.44 and 3.6 once raised.
		Assert.InRange(Host.Find("profilePanel").transform.localPosition.y, 0.9f, 0.9787492f);
		// The stats come straight from the seeded prefs, with races shown as won over total, 1/2.
		Assert.Equal("1/2", Text("raceWon"));
		Assert.Equal("3", Text("upgrades"));
		Assert.Equal("4", Text("Pshift"));
		Assert.Equal("$ 2200", Text("Tcash"));
		Assert.Equal("asha", Text("Ptiltle"));
		Assert.Equal("Beginner", Text("Rank"));
		Assert.Equal("300 XP", Text("experience"));
		Assert.Equal("13500 XP", Text("experienceReq"));
		Assert.False(Active("menuRick"));

		Run("press profilePanel backbuttonpressed", "wait 2");
		foreach (var b in FirstFour) Assert.True(Active(b));
		Assert.InRange(Host.Find("profilePanel").transform.localPosition.y, 3.438278f, 3.6f);
	}

	[Fact]
	public void TheHudShowsCashAndTheRankWhichStartsAtBeginner()
	{
		PlayerPrefs.SetInt("totalMoney", 1234);
		Run("load mainMenufinal", "wait 0.1");
		// Loading with no PlayerLevel saved writes 1, and the HUD rereads the rank while running,
		// so level 2 shows Intermediate after a wait.
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerLevel"));
		Assert.Equal("CASH : 1234 $", Text("hud/money"));
		Assert.Equal("RANK : Beginner", Text("hud/rank"));
		PlayerPrefs.SetInt("PlayerLevel", 2);
		Run("wait 0.1");
		Assert.Equal("RANK : Intermediate", Text("hud/rank"));
	}

	[Fact]
	public void TheBackKeyOpensTheExitPopupWhoseCancelRestoresAndWhoseOkQuits()
	{
		Run("load mainMenufinal", "wait 0.5");
		var music = Get<AudioSource>("music");
		Assert.True(music.isPlaying);
		// The back key opens ExitPopup, hides the tutorial and the listed objects, and stops the
		// music.
		Run("key escape", "wait 0.1");
		Assert.True(Active("ExitPopup"));
		Assert.False(Active("tutorialWindow"));
		foreach (var o in HiddenByTheBackKey) Assert.False(Active(o));
		Assert.False(music.isPlaying);

		// On a first launch Cancel brings the tutorial back; the username window and the menu wait for its OK.
		Run("press ExitPopup CancelBtn", "wait 0.1");
		Assert.False(Active("ExitPopup"));
		foreach (var o in HiddenByTheBackKey) Assert.True(Active(o));
		Assert.True(music.isPlaying);
		Assert.True(Active("tutorialWindow"));
		Assert.False(Active("userNameWin"));
		Assert.False(Active("splash"));
		Run("press tutorialTick OkBtn", "wait 0.2");
		Assert.True(Active("userNameWin"));

		// Once the tutorial was closed, by OK this launch or by the tick before, Cancel leaves it shut.
		Run("key escape", "press ExitPopup CancelBtn", "wait 0.1");
		Assert.False(Active("tutorialWindow"));
		Assert.True(Active("userNameWin"));
		// Seeding a named player who kept the tick, then reloading, tests Cancel on a launch where
		// the tutorial never opened: the splash menu comes back.
		PlayerPrefs.SetString("username", "asha");
		PlayerPrefs.SetInt("tutorialShow", 1);
		PlayerPrefs.SetInt("tutorialShowOnLaunch", 0);
		Run("load mainMenufinal", "wait 0.2", "key escape", "press ExitPopup CancelBtn", "wait 0.1");
		Assert.False(Active("tutorialWindow"));
		Assert.True(Active("splash"));

		// OK does not quit at once; the quit request is set only after a further wait.
		Run("key escape", "press ExitPopup OkBtn");
		Assert.False(SceneRunner.QuitRequested);
		Run("wait 0.2");
		Assert.True(SceneRunner.QuitRequested);
	}
}
