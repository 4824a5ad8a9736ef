/*
 * Checks the leaderboard against a loopback server that the test starts, or against the
 * unreachable address the base class sets when none is started. It covers registering a username
 * in mainMenufinal, the top-ten board shown there, and posting a finished race's score from
 * carResult. Each StartServer call also resets the prefs, so tests seed their prefs after it.
 */
using UnityEngine;
using Xunit;

public class LeaderboardTests : GameTest
{
	/// <summary>
	/// With tutorialShow at 1 the tutorial is skipped and the username window opens on load.
	/// </summary>
	void OpenUsernameWindow()
	{
		PlayerPrefs.SetInt("tutorialShow", 1);
		Run("load mainMenufinal", "wait 0.2");
		Assert.True(Active("userNameWin"));
	}

	[Fact]
	public void RegisteringANameStoresItAndOpensTheMenuAndATakenNameIsRefused()
	{
		var server = StartServer();
		OpenUsernameWindow();
		Run("type userNameText asha", "press Username EnterBtnPressed", "wait 0.2");
		Assert.Equal("asha", PlayerPrefs.GetString("username"));
		Assert.False(Active("userNameWin"));
		Assert.True(Active("splash"));

		// Setup again clears the prefs, including the stored username, while the server still
		// holds asha, so the same name is now refused as taken.
		Host.Setup(server.BaseUrl, null);
		OpenUsernameWindow();
		Run("type userNameText asha", "press Username EnterBtnPressed", "wait 0.2");
		Assert.Equal("Already Exits, Try again", Text("statusText"));
		Assert.True(Active("enterBtn"));
		Assert.True(Active("skipBtn"));
		Assert.False(PlayerPrefs.HasKey("username"));
	}

	[Fact]
	public void AnEmptyNameOrOneHoldingThePlaceholderWordsIsRefusedWithoutAsking()
	{
		StartServer();
		OpenUsernameWindow();
		// Each of these names gets the same refusal; name1 stays empty afterwards, so none of them
		// was registered on the server.
		foreach (var name in new[] { "", "Please Enter a Username", "superuser" })
		{
			Run("type userNameText " + name, "press Username EnterBtnPressed", "wait 0.2");
			Assert.Equal("Enter Valid Username", Text("statusText"));
			Assert.True(Active("enterBtn"));
		}
		Run("load mainMenufinal", "wait 0.2");
		Assert.Equal("", Text("name1"));
	}

	[Fact]
	public void WithTheServerDownOrAReplyThatIsNotXmlRegistrationSaysSoAndGivesTheButtonsBack()
	{
		foreach (var notXml in new[] { false, true })
		{
			// The first pass uses the unreachable address, and the second a server that answers
			// 200 with a body that is not XML; both give the same message, restore the buttons and
			// raise no exceptions.
			if (notXml) StartServer("Service Unavailable");
			OpenUsernameWindow();
			Run("type userNameText asha", "press Username EnterBtnPressed", "wait 0.2");
			Assert.Equal("Internet issue.........", Text("statusText"));
			Assert.True(Active("enterBtn"));
			Assert.True(Active("skipBtn"));
			Assert.False(PlayerPrefs.HasKey("username"));
		}
		Assert.Equal(0, SceneRunner.Exceptions);
	}

	[Fact]
	public void SkipOpensTheMenuWithoutAName()
	{
		OpenUsernameWindow();
		Run("press Username skipBtnPressed", "wait 0.1");
		Assert.False(Active("userNameWin"));
		Assert.True(Active("splash"));
		Assert.False(PlayerPrefs.HasKey("username"));
	}

	[Fact]
	public void TheBoardShowsTheTopTenBestFirstDownToTheLastOneFetched()
	{
		var server = StartServer();
		// Eleven players score 100 to 1100; best first puts p11 at the top and p2 tenth, and p1
		// falls off.
		for (int i = 1; i <= 11; i++) Post(server, "/v1/createPlayer", "p" + i, i * 100);
		Run("load mainMenufinal", "wait 0.2");
		Assert.Equal("1 : p11", Text("name1"));
		Assert.Equal("$ 1100", Text("score1"));
		Assert.Equal("10 : p2", Text("name10"));
		Assert.Equal("$ 200", Text("score10"));

		// A fresh server with a single player checks a board shorter than ten.
		server = StartServer();
		Post(server, "/v1/createPlayer", "solo", 50);
		Run("load mainMenufinal", "wait 0.2");
		Assert.Equal("1 : solo", Text("name1"));
		Assert.Equal("$ 50", Text("score1"));
	}

	/// <summary>
	/// Seeds a finished race at rank 1, with playerTime 20 under cmpTime 21; the result tests
	/// expect 1000 earned from it.
	/// </summary>
	static void RaceDone()
	{
		PlayerPrefs.SetInt("PlayerLevel", 1);
		PlayerPrefs.SetFloat("playerTime", 20);
		PlayerPrefs.SetFloat("cmpTime", 21);
	}

	[Fact]
	public void ARegisteredPlayersScoreIsSentAfterTheRaceThenTheButtonsShow()
	{
		var server = StartServer();
		Post(server, "/v1/createPlayer", "asha", 0);
		RaceDone();
		PlayerPrefs.SetString("username", "asha");
		Run("load carResult", "wait 4");
		Assert.True(Active("menubtn"));
		Assert.True(Active("restartbtn"));
		Assert.False(Active("RegUser"));
		// The 1000 earned is posted for asha and then tops the board on the menu.
		Assert.Contains("ScorePoster stand-in: PostScore, totalMoneyEarned 1000", Log.ToString());
		Assert.Contains("AdDisplay stand-in: ShowAddResult", Log.ToString());
		Run("load mainMenufinal", "wait 0.2");
		Assert.Equal("1 : asha", Text("name1"));
		Assert.Equal("$ 1000", Text("score1"));
	}

	[Fact]
	public void WithTheServerDownTheResultSaysSoAndStillShowsTheButtons()
	{
		RaceDone();
		PlayerPrefs.SetString("username", "asha");
		Run("load carResult", "wait 4");
		Assert.Equal("Network Issue...", Text("dataStatus"));
		Assert.True(Active("menubtn"));
		// The money is still credited locally when the post fails.
		Assert.Equal(1000, PlayerPrefs.GetInt("totalMoney"));
	}

	[Fact]
	public void AnUnregisteredPlayerIsAskedToRegisterInsteadOfSendingAScore()
	{
		RaceDone();
		Run("load carResult", "wait 4");
		Assert.True(Active("RegUser"));
		Assert.True(Active("menubtn"));
		// No request is logged as completed, because an unregistered player sends no score.
		Assert.DoesNotContain("request completed", Log.ToString());
	}
}
