using System;
using System.IO;
using UnityEngine;
using pumpkin.swf;
using Xunit;

/// <summary>The start: scenes built by the example as the program builds them, driven by its commands.</summary>
public partial class HostTests : IDisposable
{
	readonly string save = Path.Combine(Path.GetTempPath(), "host-tests-" + Guid.NewGuid().ToString("N"));

	public HostTests()
	{
		Application.persistentDataPath = save;
		Directory.CreateDirectory(save);
		Application.quitRequested = false;
		GameDataManager.flgOnGame = false;
		Time.time = 0;
		Scenes.BundleFolder = Path.Combine(AppContext.BaseDirectory, "bundles");
	}

	public void Dispose()
	{
		Engine.ClearScene();
		ClothingShopMenu.desidePark = ClothingShopMenu.DESIDE_NONE;
		ClothingShopMenu.desideMode = ClothingShopMenu.DESIDE_FREE;
		GameDataManager.flgOnGame = false;
		Input.SetTouches();
		Directory.Delete(save, true);
	}

	static void Type(params string[] lines)
	{
		foreach (var line in lines) Program.Command(line.Split(' '));
	}

	[Fact]
	public void ScoreAttackInTheSunnyParkScoresALandedOllieAndEndsWithTheResult()
	{
		// The menu's data manager loads the save first, as on every start; then the park is chosen.
		Scenes.Load("SelectArea");
		Type("frames 10");
		ClothingShopMenu.desidePark = ClothingShopMenu.DESIDE_SUNNY;
		ClothingShopMenu.desideMode = ClothingShopMenu.DESIDE_SCORE;
		ClothingShopMenu.displayWidth = Screen.width;
		ClothingShopMenu.displayHeight = Screen.width / 1.666f;
		Assert.Equal("ParkA", Scenes.Load("parka"));
		var hud = (uniswf)GameObject.Find("subcam").GetComponent("uniswf");
		var score = (score)GameObject.Find("attach").GetComponent("score");
		Type("frames 10");
		Assert.Equal("scoreattack", hud.mode);
		Assert.NotNull(MovieClipOverlayCameraBehaviour.instance.stage.Find("Score"));

		// Push, then ollie off the ground and land on it again while falling.
		float pushX = hud.btn_push.x + hud.btn_push.width / 2, pushY = Screen.height - (hud.btn_push.y + hud.btn_push.height / 4);
		float ollieX = hud.btn_ollie.x + hud.btn_ollie.width / 2, ollieY = Screen.height - (hud.btn_ollie.y + hud.btn_ollie.height / 2);
		Type($"touch 0 {pushX} {pushY} began", "frames 30", $"touch 1 {ollieX} {ollieY} began", "frames 3", "trigger exit Ground",
			"frames 3", $"touch 1 {ollieX} {ollieY} ended", "frames 30", "trigger enter Ground", "frames 100");
		Assert.True(score.totalScore > 0);

		// The three minutes run out; the result's taps lead back to the menu.
		Scenes.Run(5500);
		var result = (MovieClipPlayer)MovieClipOverlayCameraBehaviour.instance.stage.Find("Result");
		Assert.Equal(78, result.currentFrame);
		Type("tap Result", "frames 40");
		Assert.Equal("SelectArea", Application.loadedLevelName);
	}

	[Fact]
	public void TheSeaParkLoadsItsBundleAndAMissingBundleGoesBackToTheMenu()
	{
		ClothingShopMenu.desidePark = ClothingShopMenu.DESIDE_SEA;
		Scenes.Load("parkD");
		var hud = (uniswf)GameObject.Find("subcam").GetComponent("uniswf");
		Type("frames 1");
		Assert.NotNull(MovieClipOverlayCameraBehaviour.instance.stage.Find("LoadBundle"));
		Until(() => !hud.flgOnLoadBundle);
		Type("frames 1");
		Assert.False(hud.flgOnLoadBundle);
		Assert.Null(MovieClipOverlayCameraBehaviour.instance.stage.Find("LoadBundle"));

		Scenes.BundleFolder = save;
		Scenes.Load("parkD");
		Until(() => Application.loadedLevelName != "parkD");
		Assert.True(ClothingShopMenu.flgBundleError);
		Assert.Equal("SelectArea", Application.loadedLevelName);
		ClothingShopMenu.flgBundleError = false;
	}

	[Fact]
	public void AFirstStartTakesItsIdFromTheServerAndASecondStartReadsTheSave()
	{
		var server = GameServer.Start(8131, null);
		try
		{
			Scenes.ServerURL = "http://127.0.0.1:8131/";
			GameDataManager.userId = 0;
			Scenes.Load("SelectArea");
			Until(() => MovieClipOverlayCameraBehaviour.instance.stage.Find("SelectLanguage") != null);
			Assert.Equal(1, GameDataManager.userId);
			Type("tap SelectLanguage/english", "frames 1");
			Assert.True(GameDataManager.flgSetDB);
			Assert.Equal(1, new zdb().getInt("userId"));

			// A second start (the statics are the new process's) reads the save and updates.
			GameDataManager.flgOnGame = GameDataManager.flgSetDB = false;
			GameDataManager.userId = 0;
			Scenes.Load("SelectArea");
			Until(() => GameDataManager.flgSetDB);
			Assert.Equal(1, GameDataManager.userId);
			Assert.Null(MovieClipOverlayCameraBehaviour.instance.stage.Find("SelectLanguage"));
		}
		finally { server.Stop(); }
	}

	/// <summary>Frames until a file or network read has come in (it takes real time).</summary>
	static void Until(Func<bool> done)
	{
		for (int i = 0; i < 1000 && !done(); i++) { System.Threading.Thread.Sleep(10); Type("frames 1"); }
	}

}
