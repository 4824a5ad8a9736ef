/*
 * Smoke tests. A scripted launch's show output lists objects with their sprite, colour and text,
 * and every scene in Scenes.All plays for ten seconds, with a server started, without any
 * exception being counted.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void ShowPrintsTheMenusObjectsWithTheirSpritesAndTexts()
	{
		var output = Play(Path.GetTempFileName(), "load mainMenufinal\nwait 1\nshow\n");
		Assert.Contains("hud/money text=\"CASH : 0 $\"", output);
		Assert.Contains("background sprite=0 RGBA(1, 1, 1, 1)", output);
		Assert.Contains("tutorialWindow\n", output);
		Assert.Contains("gui \"Item:Engine\"", output);
		Assert.DoesNotContain("userNameWin", output);
	}

	[Fact]
	public void EverySceneLoadsAndPlaysTenSecondsWithoutAnException()
	{
		StartServer();
		foreach (var scene in Scenes.All)
		{
			Run("load " + scene, "wait 10");
			Assert.Equal(scene, Application.loadedLevelName);
		}
		Assert.Equal(0, SceneRunner.Exceptions);
	}
}
