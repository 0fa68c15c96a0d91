using UnityEngine;
using Xunit;

/// <summary>The skate screen through the started menu: a player's taps on its clips, then Update's frames.</summary>
public class SkateTests : GameTest
{
	/// <summary>A park tapped twice (marked, then picked): the mode select comes in.</summary>
	static void PickPark(string park) => Mark("ParkSelect/" + park, ClothingShopMenu.SEQ_SKATE_MODE);

	[Fact]
	public void NightParkUnderTheSunnyLineDoesNotStart_AtTheLineItDoes()
	{
		MenuUp();
		GameDataManager.scoreSunny = 14999;
		PickPark("nightroof");
		Tap("ModeSelect/bmotion/start");
		Scenes.Run(20);
		Assert.Equal((ClothingShopMenu.SEQ_SKATE_MODE, ClothingShopMenu.DESIDE_NONE), (ClothingShopMenu.SEQUENCE, ClothingShopMenu.desideMode));
		GameDataManager.scoreSunny = 15000;
		Tap("ModeSelect/bmotion/start");
		Until(() => Application.loadedLevelName != "SelectArea");
		Assert.Equal(("ParkB", ClothingShopMenu.DESIDE_FREE), (Application.loadedLevelName, ClothingShopMenu.desideMode));
	}

	/// <summary>
	/// A first start against the server on that port: it numbers the player, who picks English,
	/// scores 500 in the sunny park and asks for its ranking; name entry comes in.
	/// </summary>
	static void NameEntry(int port)
	{
		Scenes.ServerURL = "http://127.0.0.1:" + port + "/";
		StartMenu();
		Until(() => MovieClipOverlayCameraBehaviour.instance.stage.Find("SelectLanguage") != null, 20);
		Tap("SelectLanguage/english");
		Until(() => Menu.flgInitUiAll && !Menu.flgMotion);
		GameDataManager.scoreSunny = 500;
		PickPark("sunnypark");
		Tap("ModeSelect/bmotion/rank");
		Settle(ClothingShopMenu.SEQ_NAME, 20);
	}

	[Fact]
	public void NameReels_GiveTheKariNameThatTheRankingRequestSends()
	{
		var server = GameServer.Start(8133, null);
		try
		{
			NameEntry(8133);
			// Held, the first reel steps on at the press and again in Update; the second steps
			// back from the space.
			Tap("SetName/up0", "press");
			Scenes.Run(8);
			Tap("SetName/up0", "release");
			Scenes.Run(8);
			Tap("SetName/down1");
			Tap("SetName/ok");
			Assert.Equal(("C.", 4), (GameDataManager.kariName, GameDataManager.flgRankInfo));
			Settle(ClothingShopMenu.SEQ_RANK, 20);
			Assert.StartsWith("1,0,1,C.,500,", GameDataManager.rankingText);  // the server kept the name it was sent
		}
		finally { server.Stop(); }
	}

	[Fact]
	public void ARankingRequestThatTimedOutDoesNotFailTheNext()
	{
		var server = GameServer.Start(8135, null);
		var silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);  // takes the request, never answers
		silent.Start();
		try
		{
			NameEntry(8135);
			var data = Find<GameDataManager>("GameData");
			data.ServerURL = "http://127.0.0.1:" + ((System.Net.IPEndPoint)silent.LocalEndpoint).Port + "/";
			Tap("SetName/down1");
			Tap("SetName/ok");
			Until(() => GameDataManager.flgRankInfo == 0);  // 5 s of game time, then the alert
			Tap("Quit/ok");
			data.ServerURL = "http://127.0.0.1:8135/";
			Tap("SetName/ok");
			Settle(ClothingShopMenu.SEQ_RANK, 20);
		}
		finally { server.Stop(); silent.Stop(); }
	}

	[Fact]
	public void ABlankNameIsNotRegistered_TheAlertKeepsThePlayerOnNameEntry()
	{
		var server = GameServer.Start(8134, null);
		try
		{
			NameEntry(8134);
			Tap("SetName/down0");  // the first reel's A back to the space: every reel blank
			Tap("SetName/ok");
			Until(() => GameDataManager.flgRankInfo == 0, 20);
			Assert.Equal((9, ClothingShopMenu.SEQ_NAME, ""), (Menu.quit.currentFrame, ClothingShopMenu.SEQUENCE, GameDataManager.userName));
		}
		finally { server.Stop(); }
	}
}
