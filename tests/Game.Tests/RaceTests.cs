/*
 * Drives full races through scripted commands and single frames (SceneRunner.Step), asserting on
 * the player's Movement, the opponent's Computer, GUI objects and PlayerPrefs. StartRace, ShiftAt
 * and Finish each step frames until a condition holds or a frame cap runs out, then assert that
 * condition, so a stuck race fails instead of looping. Result seeds PlayerPrefs and loads the
 * result scene directly, so payout and level-up tests skip the race. Random.seed is fixed before
 * loads so the scene's random choices repeat between runs.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	static Movement Player { get { return Get<Movement>("player"); } }
	static Computer Opponent { get { return Get<Computer>("computer"); } }

	/// <summary>From the car selection: the free car is bought, the music plays, the start button is pressed, the lights go green.</summary>
	void StartRace(int seed = 1)
	{
		PlayerPrefs.SetInt("PlayerLevel", 1);
		Random.seed = seed;
		Run("load carMainMenu", "wait 0.1", "press carSelection buyCar", "wait 4", "press signals StartGame");
		// Allows up to 200 frames for the lights to turn green; the assert below turns a timeout
		// into a failure.
		for (int f = 0; f < 200 && !Signals.isready; f++) SceneRunner.Step();
		Assert.True(Signals.isready);
	}

	static void ShiftAt(shiftState grade)
	{
		// Waits up to 900 frames for the player to sit in the wanted grade with ok set, then
		// shifts.
		for (int f = 0; f < 900 && !(Player.state == grade && Player.ok); f++) SceneRunner.Step();
		Assert.Equal(grade, Player.state);
		Run("press player changeGear");
	}

	/// <summary>Frames until the result scene has loaded.</summary>
	static void Finish()
	{
		// Allows up to 3000 frames for the race scene to be left; the scene that follows must be
		// carResult.
		for (int f = 0; f < 3000 && Application.loadedLevelName == Scenes.Race; f++) SceneRunner.Step();
		Assert.Equal("carResult", Application.loadedLevelName);
	}

	[Fact]
	public void TheStartButtonShowsOnceTheMusicHasPlayedAndTheGreenLightSetsEverythingGoing()
	{
		PlayerPrefs.SetInt("PlayerLevel", 1);
		Run("load " + Scenes.Race, "wait 2");
		Assert.False(Active("startButton"));
		var idle = new System.Collections.Generic.HashSet<int>();
		// Over 30 frames the idle driver's sprite takes exactly the ids 2 and 3, so it alternates
		// before the start.
		for (int f = 0; f < 30; f++, SceneRunner.Step()) idle.Add(Get<mananimation>("idleDriver").sprite.spriteId);
		Assert.Equal(new[] { 2, 3 }, idle.OrderBy(i => i));
		Run("wait 1");
		Assert.True(Active("startButton"));
		Run("press signals StartGame");
		for (int f = 0; f < 200 && !Signals.isready; f++) SceneRunner.Step();
		Run("wait 0.4");
		Assert.False(Active("idleDriver"));
		Assert.True(Player.transform.position.x > 0);
		Assert.True(Opponent.transform.position.x > 0);
		Assert.NotEqual(0f, Host.Find("playerCar/Wheel_B").transform.rotation.z);
		Assert.NotEqual(0f, Host.Find("comWheel_B").transform.rotation.z);
		Assert.True(Host.Find("playerLift").transform.rotation.z > 0.05f);
		Assert.True(Host.Find("computerLift").transform.rotation.z > 0.05f);
	}

	[Theory]
	[InlineData(shiftState.Perfect, 0, "green", 2.5f)]
	[InlineData(shiftState.Good, 1, "blue", 1.5f)]
	[InlineData(shiftState.Bad, 2, "red", 0.5f)]
	[InlineData(shiftState.Early, 3, null, -0.3f)]
	public void EachShiftGradeGivesItsBoostIndicatorAndCount(shiftState grade, int indicator, string window, float boost)
	{
		StartRace();
		Run("wait 1");
		// This is the same wait as ShiftAt, inlined because the colour window must be checked and
		// the speed read before the press.
		for (int f = 0; f < 900 && !(Player.state == grade && Player.ok); f++) SceneRunner.Step();
		if (window != null) Assert.True(Active(window));
		float speed = Player.speed;
		Run("press player changeGear");
		// The indicator index 0 to 3 follows the grade order Perfect, Good, Bad, Early.
		Assert.Equal(indicator, GearIndi.index);
		Assert.Equal(3, Get<RacingMan>("driver").sprite.spriteId);
		Assert.Equal(2, Player.CurrentGear);
		Assert.True(Active("gear2"));
		Assert.False(Active("gear1"));
		Assert.False(Active("green") || Active("blue") || Active("red"));
		// Only a Perfect shift counts in noPshift and only a Good one in noGshift; Bad and Early
		// count in neither.
		Assert.Equal(grade == shiftState.Perfect ? 1 : 0, Player.noPshift);
		Assert.Equal(grade == shiftState.Good ? 1 : 0, Player.noGshift);
		Assert.Equal(60, Player.gearchnagespeed);
		Assert.Equal(60, speedometer.topSpeed);
		// Every grade except Early must leave increaseSp at the pre-shift speed plus its boost;
		// for example, speed 20 with a Perfect shift gives 22.5. Early must lower the speed
		// instead.
		if (grade == shiftState.Early) Assert.True(Player.speed < speed);
		else Assert.Equal(speed + boost, Player.increaseSp, 3);
		Run("wait 0.3");
		Assert.InRange(Host.Find("gearIndicator").GetComponent<GearIndi>().gearStatus[indicator].position.y, 1.37f, 1.39f);
		Assert.Equal(23, Get<rotate>("gearStick").gearPic.spriteId);
		Assert.NotEqual("0", Text("displaySpeed"));
		Assert.True(Host.Find("needle").transform.rotation.z < 0);
	}

	[Fact]
	public void NitroAddsItsSpeedOnceForItsPeriodAndTheUpgradesRaiseTheAcceleration()
	{
		foreach (var part in new[] { "Nos", "Engine", "Turbo", "Wheel", "Intake" }) PlayerPrefs.SetInt(part + "Level0", 3);
		StartRace();
		Assert.True(Active("nosBtn"));
		Assert.True(Active("Turbo"));
		// The expected acceleration is 6 + 4 * 2 * 0.5 = 10, against the base of 6 asserted at the
		// first levels.
		Assert.Equal(6 + 4 * 2 * 0.5f, Player.acc, 3);
		Assert.Equal(2f, Player.nosPeriod, 3);
		Run("wait 1");
		float speed = Player.speed;
		Run("press player changeNosDisp");
		// The first nitro adds 3 to 3.2 speed at once. The flame lasts the 2 s period, and a
		// second press after it adds at most 0.1.
		Assert.InRange(Player.speed - speed, 3, 3.2f);
		Assert.True(Active("nitroFlame"));
		Run("wait 2.1");
		Assert.False(Active("nitroFlame"));
		speed = Player.speed;
		Run("press player changeNosDisp");
		Assert.InRange(Player.speed - speed, 0, 0.1f);
	}

	[Fact]
	public void NitroPastTheRedMarkGivesNoBoostAndTakesNoneAway()
	{
		PlayerPrefs.SetInt("NosLevel0", 3);
		StartRace();
		// Bad is the red window; nitro pressed there lights no flame and changes the speed by at
		// most 0.1, both at the press and while nosActive stays set.
		for (int f = 0; f < 900 && Player.state != shiftState.Bad; f++) SceneRunner.Step();
		float speed = Player.speed;
		Run("press player changeNosDisp");
		Assert.False(Active("nitroFlame"));
		Assert.InRange(Player.speed - speed, 0, 0.1f);
		// The speed is re-read before every step, so the check after the loop compares only the
		// last two frames.
		for (int f = 0; f < 90 && Player.nosActive; f++) { speed = Player.speed; SceneRunner.Step(); }
		Assert.False(Player.nosActive);
		Assert.InRange(Player.speed - speed, 0, 0.1f);
	}

	[Fact]
	public void AtTheFirstLevelsThereIsNoNitroAndNoExtraAcceleration()
	{
		// NosLevel0 of 1, with PlayerLevel 1 from StartRace, hides the nitro button and the turbo
		// and keeps acc at 6.
		PlayerPrefs.SetInt("NosLevel0", 1);
		StartRace();
		Assert.False(Active("nosBtn"));
		Assert.False(Active("Turbo"));
		Assert.Equal(6f, Player.acc);
		float speed = Player.speed;
		Run("press player changeNosDisp");
		Assert.InRange(Player.speed - speed, 0, 0.1f);
	}

	[Fact]
	public void TheOpponentShiftsFiresNitroOnceAndTakesUpgradesByTheLevel()
	{
		PlayerPrefs.SetInt("totalUpgrades", 1);
		PlayerPrefs.SetInt("PlayerLevel", 2);
		Random.seed = 3;
		Run("load carMainMenu", "wait 0.1", "press carSelection buyCar", "wait 0.1");
		// perPart is 0.5 + 0.1 * carId. For carId 0 the accepted acc runs from 6 + 4 * 0.5 = 8 to
		// 6 + 8 * 0.5 = 10, with 0.001 slack on each side.
		float perPart = 0.5f + 0.1f * Opponent.carId;
		Assert.InRange(Opponent.acc, 6 + 4 * perPart - 0.001f, 6 + 8 * perPart + 0.001f);
		Run("wait 4", "press signals StartGame", "wait 20");
		Assert.Equal(5, Opponent.CurrentGear);
		// The log shows the opponent's nitro switched on and off exactly once within the 20 s.
		Assert.Single(Regex.Matches(Log.ToString(), "Nos is activated"));
		Assert.Single(Regex.Matches(Log.ToString(), "Time when Deactive"));
		// Markers map track x from 0 to 250 onto -1.73 to 1.73, so x = 125 gives 0. A marker may
		// sit up to 0.01 behind the computed point.
		Assert.InRange(-1.73f + 3.46f * Opponent.transform.position.x / 250 - Host.Find("computerMarker").transform.position.x, -0.001f, 0.01f);
		Assert.InRange(-1.73f + 3.46f * Player.transform.position.x / 250 - Host.Find("playerMarker").transform.position.x, -0.001f, 0.01f);
	}

	[Fact]
	public void AWinningRaceWaitsForTheOpponentSavesTheTimesAndGoesOnToTheResult()
	{
		StartRace();
		// Four perfect shifts take the player from gear 1 to gear 5. The loop then waits for x to
		// pass 250.
		foreach (var _ in Enumerable.Range(0, 4)) ShiftAt(shiftState.Perfect);
		for (int f = 0; f < 900 && Player.transform.position.x <= 250; f++) SceneRunner.Step();
		Run("wait 3.5");
		// 3.5 s later the player has stopped while the opponent is still racing, so the waiting
		// panel shows before the result loads.
		Assert.True(Player.speed <= 0);
		Assert.False(Computer.isComplete);
		Assert.True(Active("waitingForComp"));
		Finish();
		Assert.Equal(4f, PlayerPrefs.GetFloat("perfectShift"));
		Assert.True(PlayerPrefs.GetFloat("playerTime") < PlayerPrefs.GetFloat("cmpTime"));
		Run("wait 4");
		Assert.True(Active("results/win"));
		Run("press menubtn backfunc", "wait 0.1");
		Assert.Equal("carMainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ARaceWithoutShiftsIsLost()
	{
		StartRace();
		Finish();
		Run("wait 4");
		Assert.True(Active("results/lose"));
		Assert.False(Active("results/win"));
		// A loss still pays a race bonus of 200 at level 1 and counts the race without a win.
		Assert.Equal("+ $ 200", Text("raceBonus"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalRacesWon"));
		Assert.Equal(1, PlayerPrefs.GetInt("totalRaces"));
	}

	/// <summary>
	/// Writes a finished race's stats and loads carResult directly. A null username leaves the name
	/// unset.
	/// </summary>
	static void Result(float playerTime, int won, string username = "asha")
	{
		PlayerPrefs.SetInt("PlayerLevel", 2);
		PlayerPrefs.SetInt("totalRacesWon", won);
		PlayerPrefs.SetInt("totalMoney", 100);
		PlayerPrefs.SetFloat("playerTime", playerTime);
		PlayerPrefs.SetFloat("cmpTime", 21);
		PlayerPrefs.SetFloat("perfectShift", 3);
		PlayerPrefs.SetFloat("goodShift", 1);
		if (username != null) PlayerPrefs.SetString("username", username);
		Run("load carResult");
	}

	[Fact]
	public void AWinPaysTheBonusesTimesTheLevelAndTheRowsAppearOneAfterAnother()
	{
		Result(20, 0);
		Run("wait 1.5");
		Assert.True(Active("playerTime"));
		Assert.False(Active("total"));
		Assert.False(Active("menubtn"));
		// savingData flips within half a second, so it blinks while the rows appear.
		bool blink = Active("savingData");
		Run("wait 0.5");
		Assert.NotEqual(blink, Active("savingData"));
		Run("wait 2");
		Assert.True(Active("total"));
		Assert.True(Active("menubtn"));
		Assert.Equal("20 s ", Text("playerTime"));
		// At level 2 with 3 perfect shifts and 1 good shift: a 2000 race bonus, 1800 for the
		// perfect shifts (600 each) and 200 for the good one, 4000 in all. totalMoney goes from
		// 100 to 4100.
		Assert.Equal("+ $ 2000", Text("raceBonus"));
		Assert.Equal("+ $ 1800", Text("pShift"));
		Assert.Equal("+ $ 200", Text("gShift"));
		Assert.Equal("+ $ 4000", Text("total"));
		Assert.Equal(4100, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(4000, PlayerPrefs.GetInt("totalMoneyEarned"));
		Assert.Equal(3, PlayerPrefs.GetInt("totalPshifts"));
		Assert.Equal(1, PlayerPrefs.GetInt("totalRacesWon"));
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerLevel"));
		Assert.False(Active("levelUpPopup"));
	}

	[Fact]
	public void TheHundredAndFifthWinRaisesTheLevelAndShowsThePopupWhichCloses()
	{
		Result(20, 104);
		// 104 earlier wins plus this one make 105, raising the level from 2 to 3; up to 180 frames
		// are allowed for the popup to appear.
		for (int f = 0; f < 180 && !Active("levelUpPopup"); f++) SceneRunner.Step();
		Assert.Equal(3, PlayerPrefs.GetInt("PlayerLevel"));
		Assert.True(Active("levelUpPopup"));
		Run("press levelUpPopup backButton", "wait 0.2");
		Assert.False(Active("levelUpPopup"));
		Run("wait 4");
		Assert.False(Active("levelUpPopup"));
	}

	[Fact]
	public void ForAnUnregisteredPlayerTheLevelPopupFollowsTheRegisterPrompt()
	{
		// Without a username the registration prompt comes first, and the level-up popup only
		// appears once it is closed. Here 44 earlier wins also reach level 3.
		Result(20, 44, null);
		Run("wait 6");
		Assert.Equal(3, PlayerPrefs.GetInt("PlayerLevel"));
		Assert.True(Active("RegUser"));
		Assert.False(Active("levelUpPopup"));
		Run("press RegUser backButton", "wait 0.2");
		Assert.False(Active("RegUser"));
		Assert.True(Active("levelUpPopup"));
	}

	[Fact]
	public void TheCarsOnTheTrackShowTheSavedChoicesAndTheOpponentsMatchTheirSmallCopies()
	{
		PlayerPrefs.SetInt("selectedCarID", 2);
		PlayerPrefs.SetFloat("colR2", 0.5f);
		Run("load " + Scenes.Race, "wait 0.1");
		var car = Get<PlayerCar>("playerCar");
		Assert.Equal(2, car.layer1.spriteId);
		Assert.Equal(new Color(0.5f, 0, 0, 1), car.layer2.color);
		Assert.Equal(-0.58f, car.Wheel_B.localPosition.x, 3);
		Assert.Equal(-0.37f, car.carShadow.localPosition.y, 3);
		Assert.Equal(2, Get<playerSmallCar>("playerMarker").layer1.spriteId);
		Assert.Equal(new Color(0.5f, 0, 0, 1), Get<playerSmallCar>("playerMarker").layer2.color);

		var opponent = Get<ComputerCar>("computerCar");
		int id = opponent.layer1.spriteId;
		// The opponent's car is 2 or 3 depending on the seed, and its small marker must show the
		// same sprite and colour.
		Assert.InRange(id, 2, 3);
		Assert.Equal(id, Get<computerSmallCar>("computerMarker").layer1.spriteId);
		Assert.Equal(opponent.layer2.color, Get<computerSmallCar>("computerMarker").layer2.color);
		// The opponent's rear wheel x follows its sprite id as -0.62 + 0.02 * id, so id 2 gives
		// -0.58 and id 3 gives -0.56.
		Assert.Equal(-0.62f + 0.02f * id, car.Wheel_CmpB.localPosition.x, 3);
		Assert.Equal(Get<ComputerRickshaw>("computerRick").rickF.spriteId, Get<smallCmpRick>("computerMarker").rickF.spriteId);
		Assert.Equal(Get<ComputerRickshaw>("computerRick").rickB.spriteId, Get<smallCmpRick>("computerMarker").rickB.spriteId);
	}
}
