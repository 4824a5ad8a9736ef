/*
 * Exercises the rickshaw garage: the paint section, the decoration options and their arrow-cycled
 * pictures, the upgrade panel, and how the chosen rickshaw is saved to PlayerPrefs and a file. It
 * then checks that the saved rickshaw shows again in the race and on the next launch. Sprite reads
 * one object's sprite id; Pics collects the three option pictures of a row, such as backOption1 to
 * backOption3.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RickshawGarageTests : GameTest
{
	static int Sprite(string name) { return Get<tk2dSprite>(name).spriteId; }
	static int[] Pics(string row) { return Enumerable.Range(1, 3).Select(k => Sprite("decorOptions/" + row + k + "/pic")).ToArray(); }

	[Fact]
	public void ThePaintSectionColoursTheFrontAndTheBackAndMovesTheSliders()
	{
		Run("load rickshawGarage", "wait 0.1");
		Assert.False(Active("paintStuff"));
		Run("press artButton RickDecoreStuff");
		Assert.True(Active("paintStuff"));
		// While the paint section is open the art button shows the back sprite, and pressing it
		// again closes the section.
		Assert.Equal("backbtn", Get<tk2dButton>("artButton").buttonUpSprite);
		Run("touch frontColor3", "touch backColor11", "touch track1");
		Assert.Equal(3, Sprite("rickshaw/rickFront"));
		Assert.Equal(11, Sprite("rickshaw/rickBack"));
		Assert.Equal(1.8f, Host.Find("slider1").transform.position.y, 3);
		Assert.Equal(1f, Host.Find("slider2").transform.position.y, 3);
		Run("press artButton RickDecoreStuff", "wait 0.1");
		Assert.False(Active("paintStuff"));
	}

	[Fact]
	public void TouchingAnOptionPutsItsDecorationOnChangesItOrTakesItOffAndTheArrowsCycleTheOptions()
	{
		Run("load rickshawGarage", "wait 0.1", "touch backOption2");
		Assert.True(Active("rickshaw/back"));
		// An option sets a sprite id one below its number: backOption2 gives 1, backOption3 gives
		// the border 2, and doorOption2 replaces doorOption1 with 1. Touching the option already
		// worn takes it off.
		Assert.Equal(1, Sprite("rickshaw/back"));
		Run("touch backOption2");
		Assert.False(Active("rickshaw/back"));
		Run("touch backOption3", "touch doorOption1", "touch doorOption2", "touch motifOption3");
		Assert.Equal(2, Sprite("rickshaw/backBorder"));
		Assert.Equal(1, Sprite("rickshaw/doorBorder"));
		Assert.Equal(2, Sprite("rickshaw/Motif"));

		Run("touch backOptionUp");
		// Each arrow shifts a row by one and wraps. One Up from the start shows 1,2,3, while
		// stepping down below 0 wraps to 5, so two Downs give 5,0,1.
		Assert.Equal(new[] { 1, 2, 3 }, Pics("backOption"));
		Run("touch backOptionDown", "touch backOptionDown");
		Assert.Equal(new[] { 5, 0, 1 }, Pics("backOption"));
		Run("touch doorOptionDown", "touch motifOptionUp");
		Assert.Equal(new[] { 5, 0, 1 }, Pics("doorOption"));
		Assert.Equal(new[] { 1, 2, 3 }, Pics("motifOption"));
	}

	[Fact]
	public void TheGarageButtonOpensTheUpgradesFromEitherSectionWhereTouchesBuyAndTheBackKeyLeaves()
	{
		PlayerPrefs.SetInt("PlayerLevel", 1);
		Run("load rickshawGarage", "wait 0.1", "press garageButton gargeButtonPressed");
		Assert.True(Active("upgradeStuff"));
		Assert.False(Active("slider1"));
		// Each touch buys one upgrade, leaving the engine at level 2 and the upgrade total at 2.
		Run("touch upgradeBtn", "touch startBtn");
		Assert.Equal(2, PlayerPrefs.GetInt("EngineLevel0"));
		Assert.Equal(2, PlayerPrefs.GetInt("totalUpgrades"));
		Run("press garageButton gargeButtonPressed", "wait 0.1");
		Assert.False(Active("upgradeStuff"));

		Run("press artButton RickDecoreStuff", "press garageButton gargeButtonPressed", "wait 0.1");
		Assert.True(Active("upgradeStuff"));
		Assert.False(Active("paintStuff"));
		// Opened from the paint section, the upgrades hide it and move the button pair.
		Assert.Equal(-0.9154477f, Host.Find("twoBtns").transform.localPosition.x);
		Run("key escape", "wait 0.1");
		Assert.Equal("mainMenufinal", Application.loadedLevelName);
	}

	[Fact]
	public void TheRickshawIsSavedWhenTheUpgradesOpenAndTheRaceAndTheFileShowIt()
	{
		// A temporary data folder and prefs file isolate the saved rickshaw, and the same prefs
		// file carries it into the later launch started by Play.
		Application.dataPath = Directory.CreateTempSubdirectory().FullName;
		var prefs = Path.GetTempFileName();
		Host.Setup(NoServer, prefs);
		Run("load rickshawGarage", "wait 0.1", "press artButton RickDecoreStuff", "touch frontColor4", "touch backColor7",
			"press artButton RickDecoreStuff", "wait 0.1", "touch motifOption2", "press garageButton gargeButtonPressed", "wait 0.1");
		// Opening the upgrades writes the rickshaw to PlayerPrefs and updates the copy shown in
		// the upgrade panel.
		Assert.Equal(4, PlayerPrefs.GetInt("RickshawFrontcol"));
		Assert.Equal("true", PlayerPrefs.GetString("Motifstatus"));
		Assert.Equal("false", PlayerPrefs.GetString("backstatus"));
		Assert.True(Active("upgradeRick/Motif"));
		Assert.Equal(1, Sprite("upgradeRick/Motif"));
		Assert.False(Active("upgradeRick/back"));

		Run("press menuBack saveRickshawStat");
		// The file starts with front colour 4 and back colour 7, followed by 0 and false.
		Assert.Equal(new[] { "4", "7", "0", "false" }, File.ReadAllLines(Path.Combine(Application.dataPath, "r.txt")).Take(4));

		Run("load " + Scenes.Race, "wait 0.1");
		Assert.Equal(4, Sprite("playerRick/rickF"));
		Assert.Equal(7, Sprite("playerMarker/rickB"));
		Assert.True(Active("playerRick/Motif"));
		Assert.Equal(1, Sprite("playerRick/Motif"));
		Assert.False(Active("playerRick/strips"));

		// The next launch's garage opens on the kept rickshaw, and opening the upgrades keeps it for the race.
		Application.Quit();
		var next = Play(prefs, "load rickshawGarage\nwait 0.1\nshow\npress garageButton gargeButtonPressed\nwait 0.1\nload " + Scenes.Race + "\nwait 0.1\nshow\n");
		foreach (var shown in new[] { "rickshaw/rickFront sprite=4 ", "rickshaw/rickBack sprite=7 ", "rickshaw/Motif sprite=1 ", "playerRick/rickF sprite=4 ", "playerRick/rickB sprite=7 ", "playerRick/Motif sprite=1 " })
			Assert.Contains(shown, next);
		Assert.DoesNotContain("rickshaw/strips", next);
	}
}
