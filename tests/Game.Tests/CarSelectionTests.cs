/*
 * Checks the car selection screen of carMainMenu. The arrows step through five cars, ids 0 to 4,
 * and wrap at both ends. Buying or picking a car writes the car prefs and loads the race, and a
 * car beyond the saved money shows a popup instead. Each test seeds PlayerPrefs before loading,
 * because the base class starts every test with none.
 */
using UnityEngine;
using Xunit;

public class CarSelectionTests : GameTest
{
	/// <summary>
	/// The index of the car on show, read from the sprite id of its body layer.
	/// </summary>
	static int Car { get { return Get<tk2dSprite>("car/layer1").spriteId; } }

	[Fact]
	public void TheArrowsStepThroughTheCarsOneAtATimeAndWrapAtBothEnds()
	{
		PlayerPrefs.SetInt("totalMoney", 6000);
		Run("load carMainMenu", "wait 0.1");
		Assert.Equal("9ff-GT9-R", Text("carName"));
		Run("press arrows carChnageRight");
		Assert.Equal(1, Car);
		// Changing the car also updates the wheel disk and the shadow to the same sprite id.
		Assert.Equal(1, Get<tk2dSprite>("car/diskF").spriteId);
		Assert.Equal(1, Get<c>("arrows").carLayerShadow.spriteId);
		Assert.Equal("Alfa Romeo 8C", Text("carName"));
		// With 6000 saved, car 1's 5000 price is affordable, so it shows in white with the price
		// tag and no lock.
		Assert.Equal("$ 5000", Text("carDisplay/carMoney"));
		Assert.Equal(Color.white, Get<tk2dTextMesh>("carDisplay/carMoney").color);
		// Switching cars also moves the back wheel; car 1 puts it at x -0.6, checked to 3
		// decimals.
		Assert.Equal(-0.6f, Host.Find("car/wheel_B").transform.localPosition.x, 3);
		Assert.True(Active("priceTag"));
		Assert.False(Active("carlock"));

		Run("press arrows carChnageRight");
		// Car 2 is beyond the 6000 held, so its price turns red and the lock replaces the price
		// tag.
		Assert.Equal(Color.red, Get<tk2dTextMesh>("carDisplay/carMoney").color);
		Assert.True(Active("carlock"));
		Assert.False(Active("priceTag"));
		// Three more presses go 2, 3, 4 and then wrap to 0.
		Run("press arrows carChnageRight", "press arrows carChnageRight", "press arrows carChnageRight");
		Assert.Equal(0, Car);
		Run("press arrows carChnageLeft");
		Assert.Equal(4, Car);
		Assert.Equal("Audi R8", Text("carName"));
		Run("press arrows carChnageLeft");
		Assert.Equal("Aston Martin", Text("carName"));
	}

	[Fact]
	public void BuyingACarPaysForItSelectsItAndStartsTheRace()
	{
		PlayerPrefs.SetInt("totalMoney", 6000);
		Run("load carMainMenu", "wait 0.1", "press arrows carChnageRight", "press carSelection buyCar");
		Assert.Equal(Scenes.Race, Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("car1Buy"));
		// 6000 minus the 5000 price leaves 1000, and car 1 becomes both selectedCarID and
		// selectedCar.
		Assert.Equal(1000, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(1, PlayerPrefs.GetInt("selectedCarID"));
		Assert.Equal(1, PlayerPrefs.GetInt("selectedCar"));
	}

	[Fact]
	public void ACarBeyondTheCashShowsThePopupAndChangesNothing()
	{
		PlayerPrefs.SetInt("totalMoney", 4000);
		Run("load carMainMenu", "wait 0.1", "press arrows carChnageRight", "press carSelection buyCar");
		Assert.True(Active("PopUp"));
		Assert.Equal("carMainMenu", Application.loadedLevelName);
		// 4000 is under the 5000 price, so money and ownership stay as they were and the scene
		// does not change.
		Assert.Equal(4000, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(0, PlayerPrefs.GetInt("car1Buy"));
		Run("press PopUp closePopUp");
		Assert.False(Active("PopUp"));
	}

	[Fact]
	public void PickingAnOwnedCarSelectsItAndStartsTheRace()
	{
		PlayerPrefs.SetInt("car0Buy", 1);
		PlayerPrefs.SetInt("car2Buy", 1);
		PlayerPrefs.SetInt("selectedCar", 1);
		Run("load carMainMenu", "wait 0.1");
		Assert.True(Active("UserSelectedCar"));
		Run("press arrows carChnageRight", "press arrows carChnageRight");
		// Car 2 is owned through car2Buy, so the bought shadow shows in place of the user tag.
		Assert.True(Active("Buyshadow"));
		Assert.False(Active("userTag"));
		Run("press carSelection carSelect");
		Assert.Equal(2, PlayerPrefs.GetInt("selectedCarID"));
		Assert.Equal(Scenes.Race, Application.loadedLevelName);
	}
}
