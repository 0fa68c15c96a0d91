using System;
using System.IO;
using UnityEngine;
using pumpkin.swf;
using Xunit;

/// <summary>A park picked by a player's taps on the menu is the scene that the host builds.</summary>
public partial class HostTests
{
	ClothingShopMenu Menu()
	{
		var menu = Find<ClothingShopMenu>("Menu");
		Until(() => menu.flgInitUiAll && !menu.flgMotion);
		return menu;
	}

	/// <summary>Taps the park twice (mark, pick), then the mode and start on the mode select.</summary>
	void Pick(string park, string mode)
	{
		Menu();
		Tap("ParkSelect/" + park);
		Tap("ParkSelect/" + park);
		Until(() => ClothingShopMenu.SEQUENCE == ClothingShopMenu.SEQ_SKATE_MODE && !Find<ClothingShopMenu>("Menu").flgMotion);
		Tap("ModeSelect/bmotion/" + mode);
		Tap("ModeSelect/bmotion/start");
		Until(() => Application.loadedLevelName != "SelectArea");
	}

	[Fact]
	public void ScoreAttackPickedOnTheMenuBuildsTheSunnyParkAndItsResultTapsBackToTheMenu()
	{
		StartMenu();
		Pick("sunnypark", "score");
		Assert.Equal("ParkA", Application.loadedLevelName);
		Assert.Equal("scoreattack", Find<uniswf>("subcam").mode);

		Scenes.Run(5500);
		Assert.Equal(78, ((MovieClipPlayer)stage.Find("Result")).currentFrame);
		Tap("Result");
		Scenes.Run(40);
		Assert.Equal("SelectArea", Application.loadedLevelName);
	}

	[Fact]
	public void TheGardenLoadsItsBundleAndAMissingBundleGoesBackToTheMenu()
	{
		string bundles = Scenes.BundleFolder = Path.Combine(AppContext.BaseDirectory, "bundles");
		StartMenu();
		GameDataManager.scoreSteel = 25000;
		Pick("garden", "free");
		Assert.Equal("parkF", Application.loadedLevelName);
		var hud = Find<uniswf>("subcam");
		Scenes.Run(1);
		Assert.NotNull(stage.Find("LoadBundle"));
		Until(() => !hud.flgOnLoadBundle);
		Scenes.Run(1);
		Assert.Null(stage.Find("LoadBundle"));

		Scenes.BundleFolder = saveFolder;
		Scenes.Load("SelectArea");
		Pick("garden", "free");
		Until(() => Application.loadedLevelName == "SelectArea");
		Assert.True(ClothingShopMenu.flgBundleError);
		ClothingShopMenu.flgBundleError = false;
		Scenes.BundleFolder = bundles;
	}
}
