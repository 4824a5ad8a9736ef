/*
 * Tests menu behaviour and shared helper components by driving scenes with scripted commands
 * (load, wait, click, drag, press), then reading objects back through Get, Active and Host.Find.
 * Each test starts with a scene load, so anything set beforehand, such as PlayerPrefs or the
 * screen size, decides what that load builds.
 */
using UnityEngine;
using Xunit;

public class PartsTests : GameTest
{
	[Fact]
	public void ClickingAnItemOfTheScrolledListSelectsIt()
	{
		Run("load mainMenufinal", "wait 0.1", "show");
		Assert.Contains("gui \"Item:Engine\"", Shown.ToString());
		// The click at 100,98 lands on the third entry, so the list's selected index becomes 2 and
		// the shown item changes from Engine to Nitro.
		Run("click 100 98", "show");
		Assert.Equal(2, Get<ScrollGui>("scrollList").selected);
		Assert.Contains("gui \"Item:Nitro\"", Shown.ToString());
	}

	[Fact]
	public void AFingerDraggedUpMovesThePanelAndPastItsTopThePlayerHides()
	{
		Run("load mainMenufinal", "wait 0.1", "drag 3");
		Assert.Equal(0.1f, Host.Find("scrollPosition").transform.position.y, 3);
		Assert.True(Active("scrollPanel/player"));
		Run("drag 3");
		Assert.False(Active("scrollPanel/player"));
	}

	[Fact]
	public void OnlyA480By320ScreenShrinksTheBackground()
	{
		Run("load mainMenufinal", "wait 0.1");
		Assert.Equal(1f, Get<tk2dSprite>("background").scale.x);
		// The new size only takes effect at the next load; the first load at the default size
		// keeps scale 1.
		Screen.width = 480; Screen.height = 320;
		Run("load mainMenufinal", "wait 0.1");
		Assert.Equal(0.79f, Get<tk2dSprite>("background").scale.x);
		Assert.Equal(0.88f, Get<tk2dSprite>("background").scale.y);
	}

	[Fact]
	public void TheTimedDestructorRemovesItsObjectAfterTheTimeOutKeepingDetachedChildren()
	{
		PlayerPrefs.SetInt("PlayerLevel", 1);
		PlayerPrefs.SetInt("NosLevel0", 2);
		Run("load " + Scenes.Race, "wait 4", "press signals StartGame", "wait 5.1", "press player changeNosDisp", "wait 0.1");
		var burst = Get<TimedObjectDestructor>("nitroBurst");
		burst.detachChildren = true;
		new GameObject("spark").transform.parent = burst.transform;
		var puff = new GameObject("puff").AddComponent<TimedObjectDestructor>();
		new GameObject("ember").transform.parent = puff.transform;
		// At 1.2 s the burst still exists and by 1.5 s it is gone. With detachChildren set, its
		// child spark survives, while puff, left at its defaults, takes ember with it.
		Run("wait 1.2");
		Assert.True(Active("nitroBurst"));
		Run("wait 0.3");
		Assert.False(Active("nitroBurst"));
		Assert.False(Active("puff"));
		Assert.False(Active("ember"));
		Assert.True(Active("spark"));
	}

	[Fact]
	public void TheGuiHelpersTurnDesignCoordinatesIntoTheScreens()
	{
		Screen.width = 1600; Screen.height = 960;
		// On a 1600 by 960 screen each design value doubles: 100,48,200,96 becomes 200,96,400,192.
		// AutoResize(800, 480) gives Username the same factor of 2.
		var r = ScaledRect.scaledRect(100, 48, 200, 96);
		Assert.Equal(new[] { 200f, 96f, 400f, 192f }, new[] { r.x, r.y, r.width, r.height });
		Username.AutoResize(800, 480);
		r = Username.GetResizedRect(new Rect(10, 20, 30, 40));
		Assert.Equal(new[] { 20f, 40f, 60f, 80f }, new[] { r.x, r.y, r.width, r.height });
	}
}
