using UnityEngine;
using Xunit;

/// <summary>The rules a trick's points and a run's result rest on (score.cs), in a started park.</summary>
public class ScoreRuleTests : GameTest
{
	score points;

	/// <summary>The park's code is read once the menu has started, since its Start sets the codes.</summary>
	void Park(System.Func<int> park)
	{
		StartMenu();
		EnterPark("ParkA", park(), ClothingShopMenu.DESIDE_SCORE);
		points = Find<score>("attach");
		Scenes.Run(10);
	}

	/// <summary>A trick whose plain points are `basePoints` (a spin of 4 × basePoints degrees, no distance or height).</summary>
	void Trick(float basePoints)
	{
		points.currentStPos = GameObject.Find("Skater").transform.position;
		points.maxH = 0;
		points.turn = basePoints * 4;
	}

	[Fact]
	public void BonusesApplyInTurnThenTheParkFactorThenBigAir()
	{
		Park(() => ClothingShopMenu.DESIDE_NIGHT);
		Trick(100);
		points.flgMethod = true;
		points.flgTail = true;
		points.addScore(1);
		// 100 → ×1.05 + 100 = 205 → ×1.05 + 200 = 415.25; the night park keeps it.
		Assert.Equal(415, points.addNum);
		Assert.False(points.flgMethod);
		Assert.Equal(0, points.turn);

		points.addScoreTotal();
		Trick(100);
		points.comboNum = 3;
		points.velRatio = 4;
		points.cntMoreRail = 2;
		points.flgSmooth = true;
		points.addScore(1);
		// ×1.3 (combo 3) ×1.2 (speed 4) ×1.6 (two more rails) ×1.1 (smooth) = 274.56
		Assert.Equal(275, points.addNum);

		Restart();
		Park(() => ClothingShopMenu.DESIDE_SUNNY);
		Trick(100);
		points.isBig = 1;
		points.addScore(1);
		// The sunny park's ×1.1 comes before its big-air 600, which is not scaled.
		Assert.Equal(710, points.addNum);
	}

	[Fact]
	public void OnlyAKeptLandingOfTenPointsOrMoreScores()
	{
		Park(() => ClothingShopMenu.DESIDE_NIGHT);
		Trick(100);
		points.isBig = 1;
		points.addScore(0);
		Assert.Equal(0, points.addNum);
		Assert.Equal(0, points.isBig);
		Assert.Equal(0, points.vcnt);

		Trick(50);
		points.addScore(1);
		Assert.Equal(50, points.addNum);
		// A trick under 10 points while one is still showing is dropped; the one showing stays.
		Trick(8);
		points.addScore(1);
		Assert.Equal(50, points.addNum);
		Assert.Equal(0, points.totalScore);
		// A real trick commits the one showing first.
		Trick(20);
		points.addScore(1);
		Assert.Equal(50, points.totalScore);
		Assert.Equal(20, points.addNum);
	}

	[Fact]
	public void TheSameRailPathTooOftenInACombosCutsThePointsToAThird()
	{
		Park(() => ClothingShopMenu.DESIDE_NIGHT);
		var rail = new Vector3(30, 1, 30);
		for (int run = 0; run < 3; run++)
		{
			Trick(300);
			points.railPoint = 6;
			points.setRutRail(rail, 0);
			points.comboNum = 3;
			points.addScore(1);
			points.addScoreTotal();
		}
		// 301 × 1.3 = 391.3; the third time two earlier paths match, so it is divided by 3.
		Assert.Equal(391 + 391 + 130, points.totalScore);
	}

	[Fact]
	public void ResultPaysCubesFromTheParkStockAndEachClassBonusOnce()
	{
		Park(() => ClothingShopMenu.DESIDE_SUNNY);
		var hud = Find<uniswf>("subcam");
		points.totalScore = 25000;
		points.cubeCnt = 5;
		points.setScoreResult();
		points.setCoinResult();
		// All five cubes: sunny 1 + band 1 (20000 to 29999) = 2 more.
		Assert.Equal(7, points.cubeCnt);
		hud.res_class.gotoAndStop(4);
		points.setDB();
		Assert.Equal(25000, GameDataManager.scoreSunny);
		Assert.Equal(70, GameDataManager.currentHaveCoin);
		Assert.Equal(50, GameDataManager.lastParkCoin);
		Assert.Equal(1, GameDataManager.gotBonus[1]);
		Assert.Equal(1, hud.isBonus);

		hud.isBonus = -1;
		points.totalScore = 20000;
		points.cubeCnt = 1;
		points.bonusCoinNum = 0;
		GameDataManager.decrementParkCoin(50);
		points.setDB();
		// Not a new best, the class bonus was had, and the park has no coins left.
		Assert.Equal(25000, GameDataManager.scoreSunny);
		Assert.Equal(70, GameDataManager.currentHaveCoin);
		Assert.Equal(-1, hud.isBonus);
	}
}
