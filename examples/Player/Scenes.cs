// The game's scenes, built as the engine would load them: the project's own components on objects
// named after their parts, wired as the scenes wire them, with the inspector's numbers.
using System;
using System.Linq;
using UnityEngine;
using static Build;

public static class Scenes
{
	public const string Race = "carRace";
	public const string RickshawGarage = "rickshawGarage";
	public static readonly string[] All = { "mainMenufinal", "carMainMenu", RickshawGarage, Race, "carResult" };

	static readonly int[] Prices = { 0, 5000, 12000, 20000, 30000 };
	static readonly Vector2[] WheelB = Many(5, i => new Vector2(-0.62f + 0.02f * i, -0.2f - 0.01f * i));
	static readonly Vector2[] WheelF = Many(5, i => new Vector2(0.6f + 0.02f * i, -0.2f - 0.01f * i));
	static readonly float[] ShadowC = Many(5, i => -0.35f - 0.01f * i);
	static readonly string[] Decorations = { "back", "backBorder", "doorBorder", "Motif", "strips" };

	public static void Build(string level)
	{
		switch (level)
		{
			case "mainMenufinal": MainMenu(); break;
			case "carMainMenu": CarMainMenu(); break;
			case RickshawGarage: RickshawGarageScene(); break;
			case Race: RaceScene(); break;
			case "carResult": Result(); break;
			default: throw new ArgumentException("No scene named " + level);
		}
	}

	static void MainMenu()
	{
		Camera();
		Add<saveInfo>(Obj("saveInfo"));
		var bg = Add<tk2dSprite>(Obj("background"));
		Add<screenResolution>(bg.gameObject, s => s.bg = bg);
		var music = Obj("music");
		Add<AudioSource>(music, a => { a.clip = new AudioClip("menuMusic", 30); a.loop = true; });
		Add<RickshawSound>(music);

		var tutorialWindow = Obj("tutorialWindow", null, 0, 0, false);
		Add<tutorialWin>(Obj("tutorial"), t => t.tutorialWindow = tutorialWindow.transform);
		Add<squrebtn>(Obj("tutorialTick", tutorialWindow), s => s.tutorialWindow = tutorialWindow.transform);

		var splash = Obj("splash", null, 0, 0, false);
		var buttons = new[] { "garageBtn", "leaderboardBtn", "profileBtn", "storeBtn", "CselectionBtn", "rickGarageBtn" }.Select(n => Obj(n, splash)).ToArray();
		Add<backtoMenu>(buttons[0]);
		Add<backtoMenu>(buttons[4]);
		var hud = Obj("hud");
		Add<test2>(hud);

		var user = Obj("Username");
		var window = Obj("userNameWin", user);
		var status = Obj("statusobj", window, 0, 0, false);
		Add<Username>(user, u =>
		{
			u.userNameWin = window.transform;
			u.userNameText = Text("userNameText", window, "Please Enter a Username");
			u.statusobj = status.transform;
			u.statusText = Text("statusText", status);
			u.enterBtn = Obj("enterBtn", window).transform;
			u.skipBtn = Obj("skipBtn", window).transform;
			u.Swidth = 480; u.Sheight = 320;
		});
		Add<CheckingUser>(user, c =>
		{
			c.Btns = buttons.Take(4).Select(b => b.transform).ToArray();
			c.garageBtn = buttons[0].transform; c.leaderboardBtn = buttons[1].transform; c.profileBtn = buttons[2].transform;
			c.storeBtn = buttons[3].transform; c.CselectionBtn = buttons[4].transform;
			c.splash = splash.transform;
			c.splashhand = Obj("splashhand", splash).transform;
		});

		var panel = Obj("profilePanel", null, 0, 3.438278f);
		Add<profile>(panel, p => { p.buttons = buttons.Concat(new[] { Obj("profileBack", panel) }).Select(b => b.transform).ToArray(); p.RankCash = hud.transform; });
		Add<mainmenuRick>(Obj("menuRick", null, -4.47238f, -1.2f), r => r.speed = 4);

		var board = Obj("leaderboard");
		Add<LeaderBoard>(board, l => { l.playerName = Many(10, i => Text("name" + (i + 1), board)); l.playerScore = Many(10, i => Text("score" + (i + 1), board)); });

		var hidden = new[] { board.transform, hud.transform, bg.transform };
		var exitPopup = Obj("ExitPopup", null, 0, 0, false);
		Add<Exit>(Obj("exit"), e => { e.ExitPopup = exitPopup.transform; e.Tutorialwindow = tutorialWindow.transform; e.hideobj = hidden; });
		Add<ExitBtns>(exitPopup, e => { e.ExitPopup = exitPopup.transform; e.Tutorialwindow = tutorialWindow.transform; e.obj = hidden; });

		Add<InAppPurchase>(Obj("store"));
		Add<ScrollGui>(Obj("scrollList"), s => s.Items = new[] { "Engine", "Intake", "Nitro", "Turbo", "Wheels" });
		Add<Scroll>(Obj("scrollPanel"));
	}

	static void CarMainMenu()
	{
		Camera();
		var car = Obj("car");
		tk2dSprite layer1 = Sprite("layer1", car), layer2 = Sprite("layer2", car), shadow = Sprite("shadow", car), diskF = Sprite("diskF", car), diskB = Sprite("diskB", car);
		GameObject wheelB = Obj("wheel_B", car), wheelF = Obj("wheel_F", car);

		// The car selection: it comes first, so that its place is marked before the display starts.
		var selection = Obj("carSelection");
		var display = Obj("carDisplay");
		var popUp = Obj("PopUp", selection, 0, 0, false);
		Add<closebtn>(popUp, p => p.popupWin = popUp.transform);
		Add<CarSelection>(selection, s =>
		{
			s.wheelB = WheelB; s.wheelF = WheelF; s.CarValue = Prices;
			s.wheel_B = wheelB.transform; s.wheel_F = wheelF.transform;
			s.layer1 = layer1; s.layer2 = layer2; s.diskA = diskF; s.diskB = diskB;
			s.target = display; s.racetarget = selection; s.pricetarget = display; s.PopUp = popUp.transform;
		});
		var red = Text("carMoneyRed", display);
		var name = Text("carName", display);
		Add<CarwheelPos>(display, d =>
		{
			d.wheelB = WheelB; d.wheelF = WheelF; d.CarValue = Prices;
			d.wheel_B = wheelB.transform; d.wheel_F = wheelF.transform; d.sprite = layer1;
			d.carLayer1 = layer1; d.carLayer2 = layer2; d.carLayerShadow = shadow; d.carLayerShadowobj = shadow.transform;
			d.diskF = diskF; d.diskB = diskB; d.carName = name; d.carMoneyRed = red; d.carMoneyRedobj = red.transform;
		});
		Add<c>(Obj("arrows"), a =>
		{
			a.layer1 = layer1; a.layer2 = layer2; a.diskA = diskF; a.diskB = diskB; a.carLayerShadow = shadow;
			a.totalNo = Prices.Length; a.target = display; a.carName = name;
		});
		Add<carDiskColor>(Obj("carDisk"), d => d.carNo = "0");

		// The garage: the paint section shows first, the upgrade section behind it.
		var menuBack = Obj("menuBack");
		Add<BackButton>(menuBack);
		var paint = Obj("paintSection");
		var upgradeSection = Obj("upgradeSection", null, 0, 0, false);
		var resetOptions = Obj("resetbtnopt", paint, 0, 0, false);
		var applyBtn = Obj("applyBtn", paint);
		var costPaint = Text("costPaint", paint, "$ 500");
		var picker = Add<colorcho>(Obj("colorPicker", paint), c => { c.Sp = layer2; c.colorPicker = Plain(260, 260, new Color(0.2f, 0.4f, 0.8f, 1)); c.imageX = 20; c.imageY = 30; });
		Add<carPaint1>(paint, p =>
		{
			p.applyBtn = applyBtn.transform; p.upgradeSection = upgradeSection.transform; p.resetbtnopt = resetOptions.transform;
			p.costPaint = costPaint.transform; p.backBtn = Obj("menuBackBtn", paint).transform; p.colorPicker = picker.transform;
		});
		var paintPopUpObj = Obj("paintPopUp", null, 0, 0, false);
		Add<paintPopUp>(paintPopUpObj, p => p.popUp = paintPopUpObj.transform);
		Add<SavingRickshaw>(Obj("paintSaver"), s =>
		{
			s.restBtnOption = resetOptions.transform; s.carLayer2 = layer2; s.paintPopUp = paintPopUpObj.transform;
			s.paintRate = 500; s.applyBtn = applyBtn.transform; s.costPaint = costPaint.transform;
		});
		Add<paintbackbtn>(Obj("upgradeBack", upgradeSection), b => { b.targetObject = paint; b.targetObject2 = menuBack; });
		UpgradeParts(upgradeSection, layer2, null);
	}

	/// <summary>The part upgrades: the detail panel, a button for each part, and the buy button.</summary>
	static void UpgradeParts(GameObject section, tk2dSprite layer2, string tag)
	{
		var garage = Obj("garage", section);
		var dispPic = Sprite("dispPic", garage, 2);
		Add<GarageButton>(garage, g => { g.arrowsArray = Many(3, i => Sprite("arrow" + (i + 1), garage)); g.dispPic = dispPic; g.layer2 = layer2; });
		var parts = new[] { Tuple.Create("engineBtn", 2), Tuple.Create("intakeBtn", 4), Tuple.Create("nosBtn", 5), Tuple.Create("turboBtn", 6), Tuple.Create("wheelBtn", 7) };
		foreach (var p in parts) Add<carbuttonSelection>(Obj(p.Item1, section), b => { b.spriteId = p.Item2; b.targetObject = garage; });
		var popUp = Obj("upgradePopUp", section, 0, 0, false);
		Add<closebtn>(popUp, p => p.popupWin = popUp.transform);
		var popUpText = Text("popUpText", popUp);
		Action<upgradeButton> set = u => { u.sprite = dispPic; u.popUp = popUp.transform; u.popUpText = popUpText; u.targetObject = garage; };
		Add(tag == null ? Obj("upgradeBtn", section) : Tappable("upgradeBtn", section, 2.5f, -1.5f, "upgradeButton"), set);
		if (tag != null) Add(Tappable("startBtn", section, 3.2f, -1.5f, "StartButton"), set);
	}

	static void RickshawGarageScene()
	{
		var cam = Camera();
		var rick = Obj("rickshaw", null, -2, -0.8f);
		tk2dSprite front = Sprite("rickFront", rick), back = Sprite("rickBack", rick);
		var decor = Many(Decorations.Length, i => Sprite(Decorations[i], rick, 0, 0, 0, false));
		Add<Rickshaw>(rick, r => { r.rickF = front; r.rickB = back; r.RickParts = decor; });

		// The paint section: the colour buttons for the front and the back, and the two sliders.
		var paint = Obj("paintStuff", null, 0, 0, false);
		for (int i = 0; i < 24; i++)
		{
			int number = i % 12;
			var part = i < 12 ? front : back;
			Add<rickshawColorFront>(Tappable((i < 12 ? "front" : "back") + "Color" + number, paint, -3.6f + 0.4f * (number % 6), 2 - 0.4f * (i / 6), "ColorButton"), r => { r.rick = part; r.number = number; });
		}
		GameObject slider1 = Obj("slider1", paint, 1.15f, 1), slider2 = Obj("slider2", paint, 1.46f, 1);
		Obj("track1", paint, 1.15f, 1.8f); Obj("track2", paint, 1.46f, 1.8f);

		// The decorations: three options a row, each row with its arrows.
		var options = Obj("decorOptions");
		var rows = new[] { "backOption", "doorOption", "motifOption" };
		for (int r = 0; r < 3; r++)
		{
			var pics = new tk2dSprite[3];
			for (int k = 0; k < 3; k++)
			{
				var option = Tappable(rows[r] + (k + 1), options, 0.2f + 0.5f * k, 1.6f - 0.6f * r, "artButton");
				pics[k] = Sprite("pic", option, k);
				if (r == 0) Add<Back>(option, b => { b.backSprite = decor[0]; b.backBorderSprite = decor[1]; b.strip = decor[4]; });
				else if (r == 1) Add<Doorboders>(option, d => d.doorBorderSprite = decor[2]);
				else Add<Motifs>(option, m => m.motifsSprite = decor[3]);
			}
			foreach (var arrow in new[] { Tappable(rows[r] + "Up", options, 1.8f, 1.75f - 0.6f * r, "upButtons"), Tappable(rows[r] + "Down", options, 1.8f, 1.45f - 0.6f * r, "downButtons") })
			{
				arrow.AddComponent<AudioSource>();
				if (r == 0) Add<arrowButtonUpBack>(arrow, a => { a.sprite1 = pics[0]; a.sprite2 = pics[1]; a.sprite3 = pics[2]; a.totalNo = 6; });
				else if (r == 1) Add<UpArrowUpdates>(arrow, a => { a.sprite1 = pics[0]; a.sprite2 = pics[1]; a.sprite3 = pics[2]; a.totalNo = 6; });
				else Add<DownArrowUpades>(arrow, a => { a.sprite1 = pics[0]; a.sprite2 = pics[1]; a.sprite3 = pics[2]; a.totalNo = 6; });
			}
		}
		var decorStuff = Obj("decorStuff");
		Obj("decore", decorStuff);

		// The upgrade section: the rickshaw as saved, and the part upgrades.
		var upgrade = Obj("upgradeStuff", null, 0, 0, false);
		var saved = Obj("upgradeRick", upgrade, -2, -0.8f);
		Add<rickPaint>(saved, p => p.RickPaint = Many(Decorations.Length, i => Sprite(Decorations[i], saved)));
		UpgradeParts(upgrade, Sprite("carLayer2", upgrade), "upgradeButton");

		var menuBack = Obj("menuBack");
		Add<BackButton>(menuBack);
		var twoBtns = Obj("twoBtns", null, -0.9154477f, -2);
		GameObject reset = Obj("resetBtn", twoBtns, 0, 0, false), apply = Obj("applyBtn", twoBtns, 0.5f, 0, false);
		var resetOptions = Obj("resetbtnopt", null, 0, 0, false);
		var art = Obj("artButton", null, -3, -2);
		Add<tk2dSprite>(art);
		Add<ArtButton>(art, a =>
		{
			a.ColorPicker = paint.transform; a.button = art.AddComponent<tk2dButton>();
			a.resetBtn = reset.transform; a.applyBtn = apply.transform; a.twoBtns = twoBtns.transform; a.targetObjCar = rick.transform; a.hideThings = new Transform[0];
		});
		var garage = Obj("garageButton", null, -2.2f, -2);
		Add<tk2dSprite>(garage);
		Add<garageButton>(garage, g =>
		{
			g.RickshawPaintStuff = paint.transform; g.RickshawDecorStuff = decorStuff.transform; g.RickshawUpgradeStuff = upgrade.transform;
			g.Slider1 = slider1.transform; g.Slider2 = slider2.transform; g.rickBack = back; g.rickFront = front; g.Rickdecor = decor;
			g.button = garage.AddComponent<tk2dButton>(); g.Applybutton = apply.transform; g.resetbutton = reset.transform;
			g.twoBtns = twoBtns.transform; g.resetbtnopt = resetOptions.transform;
		});
		Add<touchtest>(cam, t => { t.slider = slider1.transform; t.slider2 = slider2.transform; t.paint = paint.transform; });
		var androidBack = Obj("androidBack");
		Add<andriodBackBtn>(androidBack, b => { b.target = androidBack; b.messageName = "back"; });
		Add<carPaint>(Obj("carPaint"), p => p.hideThings = new Transform[0]);
	}

	static void RaceScene()
	{
		Camera();
		// The opponent's car comes first: Computer reads its sprite id when it starts.
		var computerMarker = Obj("computerMarker", null, -1.73f, 2);
		var computerSmall = Add<computerSmallCar>(computerMarker);
		Add<smallCmpRick>(computerMarker);
		var computer = Obj("computer", null, 0, 0.5f);
		var computerCar = Obj("computerCar", computer);
		var playerCarObj = Obj("playerCar", null);
		var comWheels = Many(2, i => Add<carwheels>(Obj(i == 0 ? "comWheel_B" : "comWheel_F", computerCar), w => w.rate = -360));
		var computerCarSprites = Add<ComputerCar>(computerCar, cc => { cc.scCar = computerMarker; cc.pCar = playerCarObj; });
		Add<ComputerRickshaw>(Obj("computerRick", computer), r =>
		{
			r.smallRick = computerMarker;
			r.rickBack = Sprite("back", r.gameObject, 0, 0, 0, false); r.rickbackborder = Sprite("backBorder", r.gameObject, 0, 0, 0, false);
			r.rickdoorBorder = Sprite("doorBorder", r.gameObject, 0, 0, 0, false); r.rickMotif = Sprite("Motif", r.gameObject, 0, 0, 0, false);
			r.rickStrips = Sprite("strips", r.gameObject, 0, 0, 0, false);
		});
		Add<Computer>(computer, c =>
		{
			c.speed = 0; c.acc = 6; c.GearSpeed = new float[] { 0, 20, 40, 55, 65, 70 };
			c.engFac = c.turboFac = c.wheelfac = c.intakefac = c.nosFac = 0.5f; c.decisionPercentage = 50;
			c.nosPeriod = 1; c.nosSpeedAcc = 2; c.carsp = computerCarSprites.layer1;
			c.animObj = Obj("computerNitro", computer, 0, 0, false).transform;
		});
		Add<CompRickLift>(Obj("computerLift", computer), l => { l.speed = 1; l.stopAngle = 20; l.rotSpd = 5; });

		var player = Obj("player", null, 0, -0.5f);
		playerCarObj.transform.parent = player.transform;
		Add<AudioSource>(player);
		Add<PlayerCar>(playerCarObj, p =>
		{
			p.WheelB = WheelB; p.WheelF = WheelF; p.shadowC = ShadowC;
			p.Wheel_CmpB = comWheels[0].transform; p.Wheel_CmpF = comWheels[1].transform; p.carShadowComp = Obj("comShadow", computerCar).transform;
		});
		foreach (var w in new[] { "Wheel_B", "Wheel_F" }) Add<WheelRotation>(playerCarObj.transform.FindChild(w).gameObject, r => r.rate = -360);
		var rick = Obj("playerRick", player);
		Add<Rickshaw>(rick, r => r.RickParts = Many(Decorations.Length, i => Sprite(Decorations[i], rick, 0, 0, 0, false)));
		var gearStick = Obj("gearStick", null, 3, -2);
		Add<AudioSource>(gearStick);
		Add<rotate>(gearStick);
		var driver = Obj("driver", player);
		Add<RacingMan>(driver, r => r.sprite = Sprite("sprite", driver, 2));
		var idle = Obj("idleDriver", player);
		Add<mananimation>(idle, m => m.sprite = Sprite("sprite", idle, 2));
		Add<Rickshawlift>(Obj("playerLift", player), l => { l.speed = 1; l.stopAngle = 20; l.rotSpd = 5; });
		Add<RickSound>(Obj("rickSound", player));
		var startButton = Obj("startButton", null, 0, -1.5f, false);
		var nitroFlame = Obj("nitroFlame", player, -1, 0, false);
		Add<TimedObjectDestructor>(Obj("nitroBurst", nitroFlame), t => t.timeOut = 1.5f);
		var hud = Obj("hud");
		Add<Movement>(player, m =>
		{
			m.speed = 0; m.acc = 6; m.GearSpeed = new float[] { 0, 20, 40, 55, 65, 70 };
			foreach (var n in new[] { "blue", "green", "red", "greenInd", "redInd", "blueInd" }) typeof(Movement).GetField(n).SetValue(m, Obj(n, hud, 0, 0, false).transform);
			m.gearArray = Many(6, i => Obj(i == 0 ? "gearN" : "gear" + i, hud, 0, 0, i == 0).transform);
			m.waitingForComp = Obj("waitingForComp", hud, 0, 0, false).transform;
			m.smokeEffect = Obj("smokeEffect", player);
			m.smokeEffect.AddComponent<ParticleEmitter>();
			m.maxspeed = 36; m.displaySpeed = Text("displaySpeed", hud); m.timeText = Text("timeText", hud);
			m.nosBtn = Obj("nosBtn", hud, 0, 0, false).transform; m.Turbo = Obj("Turbo", hud, 0, 0, false).transform;
			m.sprite = Sprite("nitroDisplay", hud, 1);
			m.animObj = nitroFlame.transform; m.manAni = idle.transform; m.playBtn = startButton.transform;
			m.waitingtime = 1; m.clip = Many(7, i => new AudioClip("music" + i, i == 1 ? 2 : 1));
			m.engFac = m.turboFac = m.wheelfac = m.intakefac = m.nosFac = 0.5f; m.nosPeriod = 1.5f; m.nosSpeedAcc = 3;
			m.gearhandle = Sprite("gearhandle", hud, 23);
		});
		Add<speedometer>(Obj("needle", hud), s => s.rotSpd = 5);
		Add<GearIndi>(Obj("gearIndicator", hud), g => { g.speed = 3; g.gearStatus = new[] { "perfectShift", "goodShift", "badShift", "earlyShift" }.Select(n => Obj(n, hud, 0, 2.52f).transform).ToArray(); });
		Add<Signals>(Obj("signals"), s => s.startButton = startButton.transform);

		var track = Obj("trackStart", null, -1.73f, 2.2f);
		var playerMarker = Obj("playerMarker", null, -1.73f, 2);
		Add<playerSmallCar>(playerMarker);
		Add<smallplayerRick>(playerMarker);
		Add<Location>(playerMarker, l => { l.target = player.transform; l.target2 = track.transform; });
		Add<Location>(computerMarker, l => { l.target = computer.transform; l.target2 = track.transform; });
	}

	static void Result()
	{
		Camera();
		var rows = Obj("rows");
		Func<string, tk2dTextMesh> row = n => Text(n, rows);
		tk2dTextMesh playerTime = row("playerTime"), oppTime = row("oppTime"), raceBonus = row("raceBonus"), pShift = row("pShift"), gShift = row("gShift"), total = row("total");
		foreach (var t in new[] { playerTime, oppTime, raceBonus, pShift, gShift, total }) t.active = false;
		var savingData = Text("savingData", null, "saving data");
		Add<SavingDataBlink>(Obj("savingDataBlink"), s => { s.SavingDataText = savingData.transform; s.duration = 0.5f; });
		Add<ScorePoster>(Obj("ScorePoster"));
		var ad = Obj("AddDisplay");
		Add<AdDisplay>(ad);
		var levelUp = Obj("levelUpPopup", null, 0, 0, false);
		Add<ExitPopResult>(levelUp);
		var regUser = Obj("RegUser", null, 0, 0, false);
		Add<popUpBack>(regUser, p => p.popUp = levelUp.transform);
		var menubtn = Obj("menubtn", null, 0, 0, false);
		Add<backtoMenu>(menubtn);
		Add<resultScreenDisplay>(Obj("resultScreen"), r =>
		{
			r.playerTime = playerTime.transform; r.oppTime = oppTime.transform; r.raceBonus = raceBonus.transform;
			r.pShift = pShift.transform; r.gShift = gShift.transform; r.total = total.transform;
			r.restartbtn = Obj("restartbtn", null, 0, 0, false).transform; r.menubtn = menubtn.transform; r.sec = 0.3f;
			r.popUp = levelUp.transform; r.RegUser = regUser.transform; r.bg = Obj("bg", null, 0, 0, false).transform; r.AddDisplay = ad.transform;
		});
		Add<Results>(Obj("results"), r =>
		{
			r.playertimetext = playerTime; r.cmptimetext = oppTime; r.raceBonus = raceBonus; r.perfectShifts = pShift; r.goodShift = gShift; r.total = total;
			r.raceW = 1000; r.raceL = 200; r.pshiftRate = 300; r.gshiftRate = 100; r.speed = 3;
			r.rick = Obj("rick", null, -4, -1).transform; r.savingData = savingData.transform; r.dataStatus = Text("dataStatus", null);
		});
	}
}
