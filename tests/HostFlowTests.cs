using System;
using UnityEngine;
using Xunit;

// Needs the menu's own code (ClothingShopMenu.2/.3/.4/.Update): rename to HostFlowTests.cs once merged.
public partial class HostTests
{
	/// <summary>A first start against the server stand-in, with English chosen: the menu is up.</summary>
	void StartMenu()
	{
		Scenes.ServerURL = "http://127.0.0.1:8132/";
		GameDataManager.userId = 0;
		Scenes.Load("SelectArea");
		Until(() => MovieClipOverlayCameraBehaviour.instance.stage.Find("SelectLanguage") != null);
		Type("tap SelectLanguage/english", "frames 60");
	}

	[Fact]
	public void AParkChosenOnTheMenuIsBuiltByItsNameWhateverItsCase()
	{
		var server = GameServer.Start(8132, null);
		try
		{
			StartMenu();
			var menu = (ClothingShopMenu)GameObject.Find("Menu").GetComponent("ClothingShopMenu");
			foreach (var (park, scene) in new[] { (ClothingShopMenu.DESIDE_SUNNY, "ParkA"), (ClothingShopMenu.DESIDE_GARDEN, "parkF") })
			{
				ClothingShopMenu.desidePark = park;
				ClothingShopMenu.desideMode = ClothingShopMenu.DESIDE_SCORE;
				ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_SKATE_MODE_OUT;
				menu.mode.gotoAndStop(23);
				Type("frames 1");
				Assert.Equal(scene, Application.loadedLevelName);
				Assert.Equal("scoreattack", ((uniswf)GameObject.Find("subcam").GetComponent("uniswf")).mode);
				Scenes.Load("SelectArea");
				Type("frames 60");
				menu = (ClothingShopMenu)GameObject.Find("Menu").GetComponent("ClothingShopMenu");
			}
		}
		finally { server.Stop(); }
	}

	[Fact]
	public void TheRankingWithANameListsTheScoreTheServerKept()
	{
		var server = GameServer.Start(8132, null);
		try
		{
			StartMenu();
			ClothingShopMenu.desidePark = ClothingShopMenu.DESIDE_SUNNY;
			GameDataManager.scoreSunny = 500;
			GameDataManager.kariName = "ABCDE";
			GameDataManager.flgRankInfo = 4;
			Until(() => GameDataManager.flgRankInfo == 2);
			var row = new string(Array.ConvertAll(GameDataManager.rankingAllIndex[..21], i => ClothingShopMenu.charName[i]));
			Assert.Equal("1    ABCDE500  " + DateTime.Now.ToString("MMddyy"), row);
			Assert.Equal("ABCDE", GameDataManager.userName);
		}
		finally { server.Stop(); GameDataManager.scoreSunny = 0; GameDataManager.userName = ""; }
	}
}
