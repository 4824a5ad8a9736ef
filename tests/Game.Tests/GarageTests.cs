/*
 * Checks the garage in carMainMenu: the paint section with its colour picker, and the upgrade
 * section opened from it. An upgrade raises a part's saved level, takes its price and stores the
 * next price, or is refused with a popup that names the missing rank or money. Applying paint
 * costs money and saves the colour in PlayerPrefs, and the saved colour then shows on the car
 * selection screen and on the race car.
 */
using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
	/// <summary>
	/// The colour that a click at 200,200 picks on the 800 by 480 screen set by the base class.
	/// </summary>
	static readonly Color Wheel = new Color(0.2f, 0.4f, 0.8f, 1);

	/// <summary>
	/// Seeds money and rank, then switches from the paint section to the upgrade section, which
	/// replaces the colour picker.
	/// </summary>
	void OpenUpgrades(int money, int level)
	{
		PlayerPrefs.SetInt("totalMoney", money);
		PlayerPrefs.SetInt("PlayerLevel", level);
		Run("load carMainMenu", "wait 0.1", "press paintSection gargeButtonPressed", "wait 0.1");
		Assert.True(Active("upgradeSection"));
		Assert.False(Active("colorPicker"));
	}

	[Fact]
	public void BuyingAnUpgradeTakesThePriceRaisesTheLevelAndSetsTheNextPrice()
	{
		OpenUpgrades(50000, 3);
		Assert.Equal("Engine", Text("garage/Text"));
		// The part buttons switch the label between parts; the engine is selected again before
		// buying.
		Run("press nosBtn buttonPressed");
		Assert.Equal("Nos", Text("garage/Text"));
		Run("press engineBtn buttonPressed");
		// Three engine upgrades cost 10000 in all out of 50000, leaving 40000, and set the next
		// price to 25000.
		for (int i = 0; i < 3; i++) Run("press upgradeBtn UpgradePressed");
		Assert.Equal(3, PlayerPrefs.GetInt("EngineLevel0"));
		Assert.Equal(25000, PlayerPrefs.GetInt("EngineRs0"));
		Assert.Equal(40000, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(3, PlayerPrefs.GetInt("totalUpgrades"));
		Assert.Equal("$ 25000", Text("garage/Rs"));
		Assert.Equal("3", Text("garage/Lev"));
		Assert.True(Get<GarageButton>("garage").arrowsArray[1].active);
		Run("press upgradeBtn UpgradePressed");
		// After the fourth purchase the price reads SOLD; a fifth press only shows the SOLD. popup
		// and leaves totalUpgrades at 4.
		Assert.Equal(" SOLD", Text("garage/Rs"));
		Run("press upgradeBtn UpgradePressed");
		Assert.Equal("SOLD.", Text("popUpText"));
		Assert.Equal(4, PlayerPrefs.GetInt("totalUpgrades"));
	}

	[Theory]
	[InlineData(0, 2, "EARN MONEY TO BUY.")]
	[InlineData(50000, 1, "RAISE YOUR  RANK TO UNLOCK.")]
	[InlineData(0, 1, "RAISE YOUR  RANK & MONEY TO BUY.")]
	public void ARefusedUpgradeSaysWhy(int money, int level, string message)
	{
		PlayerPrefs.SetInt("EngineLevel0", 2);
		PlayerPrefs.SetInt("EngineRs0", 10000);
		OpenUpgrades(money, level);
		// The seeded engine level needs 10000 and rank 2, so price and level turn red before any
		// press when money or rank falls short; with 50000 and rank 1 only the level is red.
		Assert.Equal(money < 10000 ? Color.red : Color.white, Get<tk2dTextMesh>("garage/Rs").color);
		Assert.Equal(level < 2 ? Color.red : Color.white, Get<tk2dTextMesh>("garage/Lev").color);
		Run("press upgradeBtn UpgradePressed");
		Assert.True(Active("upgradePopUp"));
		Assert.Equal(message, Text("popUpText"));
		// A refused upgrade leaves the level and the money as seeded.
		Assert.Equal(2, PlayerPrefs.GetInt("EngineLevel0"));
		Assert.Equal(money, PlayerPrefs.GetInt("totalMoney"));
	}

	[Fact]
	public void PaintingTheCarKeepsTheColourForTheCarSelectionAndTheRace()
	{
		PlayerPrefs.SetInt("totalMoney", 1000);
		Run("load carMainMenu", "wait 0.1", "click 200 200");
		Assert.Equal(Wheel, Get<tk2dSprite>("car/layer2").color);
		Run("press paintSaver Applycolor");
		// Applying takes 500, so 1000 becomes 500, and stores each channel, here green as 0.4
		// under colG0.
		Assert.Equal(500, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("colG0"));
		Assert.False(Active("applyBtn"));
		Run("press menuBack backToMenu", "wait 0.1");
		Assert.Equal("mainMenufinal", Application.loadedLevelName);
		Run("load carMainMenu", "wait 0.1");
		// The saved colour comes back when the screen reloads, and the race car's layer2 reads it
		// too.
		Assert.Equal(Wheel, Get<tk2dSprite>("car/layer2").color);
		Run("load " + Scenes.Race, "wait 0.1");
		Assert.Equal(Wheel, Get<PlayerCar>("playerCar").layer2.color);
	}

	[Fact]
	public void PaintBeyondTheCashShowsThePopupAndKeepsNothing()
	{
		PlayerPrefs.SetInt("totalMoney", 100);
		Run("load carMainMenu", "wait 0.1", "click 200 200", "press paintSaver Applycolor");
		Assert.True(Active("paintPopUp"));
		Assert.Equal(100, PlayerPrefs.GetInt("totalMoney"));
		// 100 is below the 500 price, so no colour key is written.
		Assert.False(PlayerPrefs.HasKey("colR0"));
		Run("press paintPopUp backButton", "wait 0.2");
		Assert.False(Active("paintPopUp"));
	}

	[Fact]
	public void ResetOffersTheLastOrTheOriginalColour()
	{
		// Only red is saved, so resetting to the last colour gives (1,0,0,1).
		PlayerPrefs.SetFloat("colR0", 1);
		Run("load carMainMenu", "wait 0.1", "click 200 200", "press paintSaver ResetColor");
		Assert.True(Active("resetbtnopt"));
		Run("press paintSaver ResetToLast", "wait 0.2");
		Assert.Equal(new Color(1, 0, 0, 1), Get<tk2dSprite>("car/layer2").color);
		Assert.False(Active("resetbtnopt"));
		// Resetting to the original restores white and saves it, so colG0 now reads 1.
		Run("press paintSaver ResetColor", "press paintSaver ResetToOriginal", "wait 0.2");
		Assert.Equal(Color.white, Get<tk2dSprite>("car/layer2").color);
		Assert.Equal(1f, PlayerPrefs.GetFloat("colG0"));
	}

	[Fact]
	public void TheSectionsSwitchBackAndForthAndTheUpgradeSectionGoesBackToTheMenu()
	{
		// With no money and rank 1, back returns to the colour picker, while backtomenue leaves
		// for mainMenufinal.
		OpenUpgrades(0, 1);
		Run("press upgradeBack back");
		Assert.False(Active("upgradeSection"));
		Assert.True(Active("colorPicker"));
		Run("press paintSection gargeButtonPressed", "press upgradeBack backtomenue", "wait 0.1");
		Assert.Equal("mainMenufinal", Application.loadedLevelName);
	}
}
