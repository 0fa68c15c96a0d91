/*
 * Each test enters a park through the menu and plays it by setting touches on the HUD's pads and
 * sending trigger contacts to the park's objects, with Scenes.Run between steps. The helpers keep
 * the entered scene's HUD, skater and score components in fields, so EnterSunnyScoreAttack (or a
 * test's own Find calls) must come before RideOff, Ollie or Expected. Expected works out the
 * trick's score from the score component's own fields and is read before the landing contact,
 * which is where the game adds the trick.
 */
using System;
using UnityEngine;
using pumpkin.display;
using Xunit;

/// <summary>A run in a park as a player plays it: touches on the pads, contacts with the park's objects.</summary>
public class ParkTests : GameTest
{
	/// <summary>
	/// Components of the scene now loaded; a test that loads the park again finds them again, as
	/// the tutorial's test does.
	/// </summary>
	uniswf hud;
	skater rider;
	score points;

	/// <summary>Score attack in the sunny park, chosen on the started menu.</summary>
	void EnterSunnyScoreAttack(Action built = null)
	{
		// The menu is started first, so the saved data is built or read before the park starts.
		StartMenu();
		EnterPark("ParkA", ClothingShopMenu.DESIDE_SUNNY, ClothingShopMenu.DESIDE_SCORE, built);
		hud = Find<uniswf>("subcam");
		rider = Find<skater>("attach");
		points = Find<score>("attach");
		Scenes.Run(10);
	}

	/// <summary>A finger on a pad, dx, dy from its centre (stage coordinates, y down); the pad's size on screen is its own times its scale.</summary>
	static void Touch(int finger, DisplayObject pad, float dx, float dy, TouchPhase phase)
	{
		// Touch positions count y up from the screen's bottom, so the stage's downward y is turned
		// over with Screen.height: a pad at y 500, 100 high at scale 1.2, on a 640-high screen
		// with dy 0 gives 640 - (500 + 60) = 80.
		Input.SetTouches(new Touch { fingerId = finger, position = new Vector2(pad.x + pad.width * pad.scaleX / 2 + dx, Screen.height - (pad.y + pad.height * pad.scaleY / 2 + dy)), phase = phase });
	}

	/// <summary>On the ground, pushing forward for a second, then the finger is lifted.</summary>
	void RideOff()
	{
		Scenes.Run(40);
		// A negative dy puts the finger a quarter of the pad's height above its centre, since
		// stage y grows downward; Began, then Stationary on later frames, is how a held touch is
		// given.
		Touch(0, hud.btn_push, 0, -hud.btnPushHeight / 4, TouchPhase.Began);
		Scenes.Run(1);
		Touch(0, hud.btn_push, 0, -hud.btnPushHeight / 4, TouchPhase.Stationary);
		Scenes.Run(30);
		Input.SetTouches();
		Scenes.Run(1);
	}

	/// <summary>An ollie held until its lift is spent, leaving the ground; dx from the pad's centre picks the grid's column.</summary>
	void Ollie(float dx = 0)
	{
		Touch(1, hud.btn_ollie, dx, 0, TouchPhase.Began);
		Scenes.Run(1);
		Assert.NotEqual(rider.TRIGGER_NO, rider.flgTrgOllie);  // the touch hit the pad
		// The test ends the ground contact itself, so the skater is off the ground while the lift
		// builds up.
		Contact("Exit", "Ground");
		// The touch is held as Stationary while frames run until ollieForceCnt reaches 22, then
		// lifted.
		Touch(1, hud.btn_ollie, dx, 0, TouchPhase.Stationary);
		while (rider.ollieForceCnt < 22) Scenes.Run(1);
		Input.SetTouches();
	}

	/// <summary>
	/// Runs frames until the skater's vertical speed is vy or less: 2.5 stops while it still rises,
	/// 0 at the top of the jump.
	/// </summary>
	void FallTo(float vy)
	{
		while (GameObject.Find("Skater").GetComponent<Rigidbody>().velocity.y > vy) Scenes.Run(1);
	}

	/// <summary>What score.addScore gives for the trick as it stands, as its rules say, in the sunny park.</summary>
	float Expected()
	{
		Vector3 end = GameObject.Find("Skater").transform.position;
		float lenX = Mathf.Floor(Mathf.Abs(end.x - points.currentStPos.x));
		float lenZ = Mathf.Floor(Mathf.Abs(end.z - points.currentStPos.z));
		// A maxH of 0 counts as no height gained, so lenH is 0 rather than the start's own height.
		float lenH = points.maxH == 0 ? 0 : Mathf.Floor(Mathf.Abs(points.maxH - points.currentStPos.y));
		// For example lenX 3, lenZ 4 and lenH 1, with turn and railPoint 0 and no combo or speed
		// factor, give (5 + 8) * 10 = 130, and the park's 1.1 below makes it 143.
		float sum = Mathf.Round((Mathf.Sqrt(lenX * lenX + lenZ * lenZ) + lenH * 8) * 10 + points.turn / 4 + points.railPoint / 6);
		// The combo and speed factors apply only when comboNum or velRatio is above 1.
		if (points.comboNum > 1) sum *= 1 + points.comboNum / 10;
		if (points.velRatio > 1) sum *= 1 + points.velRatio / 20;
		return Mathf.Round(sum * 1.1f);
	}

	[Fact]
	public void TrickLandedScoresWithItsSpeedAndParkBonusesThenJoinsTheTotal()
	{
		EnterSunnyScoreAttack();
		RideOff();
		Ollie(hud.btnPushWidth * 0.35f);  // the grid's right column, past the pad's unscaled 100
		Assert.Equal(rider.POS_OLLIE, rider.flgPos);
		Assert.Equal(rider.TRIGGER_OLLIERIGHT, rider.flgTrgOllie);
		// The score is worked out here, before the landing contact below adds the trick.
		FallTo(2.5f);
		Assert.True(points.velRatio > 1);
		float expected = Expected();
		Contact("Enter", "Ground");

		Assert.Equal(rider.POS_GROUND, rider.flgPos);
		Assert.True(expected >= 10);
		Assert.Equal(expected, points.addNum);
		Scenes.Run(70);
		Assert.Equal(expected, points.totalScore);
		Assert.Equal(0, points.addNum);
	}

	[Fact]
	public void ThePauseSizeThatTheParkStartedWithKeepsTheOllieAndPauseButtonsInPlace()
	{
		EnterSunnyScoreAttack();
		// The ollie pad's place and the pause button's x before the pause menu is used; the size
		// change below must leave them where they are.
		var at = (hud.btn_ollie.x, hud.btn_ollie.y, hud.btn_pause.x);
		Tap("PauseButton", "press");
		// After the press on the pause button, size M is chosen and confirmed, each as a release
		// on the pause clip's buttons.
		foreach (var button in new[] { "size", "bt_m", "bt_ok" }) Tap("Pause/" + button, "release");
		Assert.Equal((GameDataManager.btnSize, 1f), (hud.SIZE_M, Time.timeScale));
		Assert.Equal(at, (hud.btn_ollie.x, hud.btn_ollie.y, hud.btn_pause.x));
	}

	[Fact]
	public void ALandingKeepsTheHeadingThatThePushPadTurnedTheSkaterTo()
	{
		EnterSunnyScoreAttack();
		RideOff();
		// Read after RideOff, so this is the heading before any steering.
		float start = rider.Trans.eulerAngles.y;
		Touch(0, hud.btn_push, -hud.btnPushWidth / 4, 0, TouchPhase.Began);  // steering left
		Scenes.Run(1);
		Touch(0, hud.btn_push, -hud.btnPushWidth / 4, 0, TouchPhase.Stationary);
		Scenes.Run(20);
		Input.SetTouches();
		Scenes.Run(1);
		float heading = rider.Trans.eulerAngles.y;
		// The steering must move the heading by more than a degree, or the check after the landing
		// would show nothing.
		Assert.NotEqual(start, heading, 1f);
		Ollie();
		FallTo(0);
		Contact("Enter", "Ground");

		Assert.Equal(rider.POS_GROUND, rider.flgPos);
		Assert.Equal(heading, rider.Trans.eulerAngles.y, 1f);
	}

	[Fact]
	public void TheTutorialEndsOnALandingAfterItsCoinAndPaysItsFirstTimeBonusOnce()
	{
		MenuUp();
		Pick("ParkSelect/tutorial", ClothingShopMenu.SEQ_SKATE_MODE);
		Assert.Equal("Park_0", Application.loadedLevelName);
		// Two coins in score attack give 20, so a coin is 10: the first run's 2010 holds a 2000
		// first-time bonus, the second run's 2020 only the coin; the second run enters the
		// tutorial again with the mode kept from the first pick.
		foreach (int coins in new[] { 2010, 2020 })
		{
			if (coins > 2010) EnterPark("Park_0", ClothingShopMenu.DESIDE_TUTOR, ClothingShopMenu.desideMode);
			hud = Find<uniswf>("subcam");
			rider = Find<skater>("attach");
			Scenes.Run(10);
			Contact("Enter", "CoinModelA");
			Ollie();
			FallTo(0);
			Contact("Enter", "Ground");
			var clock = Find<timer>("attach");
			// Frames run until the timer's flgSetDB is nonzero, and only then are the coins read.
			Until(() => clock.flgSetDB != 0);
			Assert.Equal(coins, GameDataManager.currentHaveCoin);
		}
		Assert.True(GameDataManager.scoreTutor > 0);
	}

	[Fact]
	public void GrindAddsItsRailPointsAndItsRailToTheTrick()
	{
		EnterSunnyScoreAttack();
		RideOff();
		Ollie();
		Contact("Enter", "Rail");
		Assert.Equal(rider.POS_RAIL, rider.flgPos);
		// A rail entered from the air counts as a combo of one.
		Assert.Equal(1f, points.comboNum);
		// Twenty frames of Stay contact build up railPoint for the trick.
		for (int i = 0; i < 20; i++) { Contact("Stay", "Rail"); Scenes.Run(1); }
		Contact("Exit", "Rail");
		Assert.Equal(rider.POS_NO, rider.flgPos);
		Assert.True(points.railPoint > 0);
		// RailTrail's first entry is the rail's own position, read back as a Vector3.
		Assert.Equal(GameObject.Find("Rail").transform.position, (Vector3)points.RailTrail[0]);
		float expected = Expected();
		Contact("Enter", "Ground");

		Assert.Equal(expected, points.addNum);
		// The landing leaves railPoint at 0 and the trick's one rail in PrevRailTrail1.
		Assert.Equal(0, points.railPoint);
		Assert.Equal(1, points.PrevRailTrail1.length);
	}

	[Fact]
	public void ARailTurnedJustBelowZeroHoldsTheGrindOnItsLength()
	{
		EnterSunnyScoreAttack(() => GameObject.Find("Rail").transform.rotation = Quaternion.Euler(0, -2, 0));  // the engine reports 358
		RideOff();
		Ollie();
		Contact("Enter", "Rail");
		Contact("Stay", "Rail");
		Assert.Equal(rider.POS_RAIL, rider.flgPos);
		Assert.Equal(30f, GameObject.Find("Skater").transform.position.x);
	}

	[Fact]
	public void LandingOnABankFromAnOllieScoresAndRidesTheBank()
	{
		EnterSunnyScoreAttack();
		RideOff();
		Ollie();
		FallTo(2.5f);
		float expected = Expected();
		Contact("Enter", "BankA");

		Assert.Equal(rider.POS_BANK, rider.flgPos);
		Assert.Equal(expected, points.addNum);
		// On the bank the skater is tilted, so its rotation is no longer all zero.
		Assert.NotEqual(Vector3.zero, rider.Trans.eulerAngles);
		Contact("Exit", "BankA");
		Assert.Equal(rider.POS_NO, rider.flgPos);
	}

	[Fact]
	public void ScoreAttackResultSavesTheBestScoreAndCreditsTheCoins()
	{
		EnterSunnyScoreAttack();
		Contact("Enter", "CoinModelA");
		Contact("Enter", "CoinModelB");
		RideOff();
		Ollie();
		FallTo(2.5f);
		Contact("Enter", "Ground");
		Scenes.Run(70);
		float total = points.totalScore;
		Assert.True(total > 0);

		// The result's save is awaited on the timer's flgSetDB, with a game time of 200 as the
		// limit.
		var clock = Find<timer>("attach");
		while (clock.flgSetDB == 0 && Time.time < 200) Scenes.Run(1);

		Assert.Equal((int)total, GameDataManager.scoreSunny);
		Assert.Equal(20, GameDataManager.currentHaveCoin);
		Assert.Equal(80, GameDataManager.lastParkCoin);
		// Restart clears the loaded data and StartMenu reads the save again, so equal values show
		// they were written out.
		Restart();
		StartMenu();
		Assert.Equal((int)total, GameDataManager.scoreSunny);
		Assert.Equal(20, GameDataManager.currentHaveCoin);
	}

	[Fact]
	public void FallingIntoTheSeaParksWaterSplashesThenPutsTheSkaterBackNearWhereItFell()
	{
		MenuUp();
		GameDataManager.scoreBig = 15000;  // the big park's line: the sea park is open
		Pick("ParkSelect/seadeck", ClothingShopMenu.SEQ_SKATE_MODE, "free");
		Assert.Equal("parkD", Application.loadedLevelName);
		hud = Find<uniswf>("subcam");
		Until(() => !hud.flgOnLoadBundle, 5);
		Scenes.Run(10);
		var body = GameObject.Find("Skater");
		// The skater is taken off the ground and put below the water's level before the water
		// contact.
		Contact("Exit", "Ground");
		body.transform.position = new Vector3(50, -1, 100);
		Contact("Enter", "Water");

		// While the splash plays, its clip stands at the pause button's x.
		Assert.Equal(hud.x_pause, hud.waterout.x);
		// By frame 32 of the splash the skater has been put back, as the next assertion checks.
		Until(() => hud.getWateroutFrame() >= 32);
		Assert.Equal((42f, 108f), (body.transform.position.x, body.transform.position.z));
		body.transform.position = new Vector3(20, -1, 100);  // in again before the splash has ended
		Contact("Enter", "Water");
		Until(() => hud.getWateroutFrame() >= 32);
		Assert.Equal((15f, 112f), (body.transform.position.x, body.transform.position.z));
		// The splash is over when its clip is back at x 10000, and the park is still the loaded
		// scene.
		Until(() => hud.waterout.x == 10000);
		Assert.Equal("parkD", Application.loadedLevelName);
	}
}
