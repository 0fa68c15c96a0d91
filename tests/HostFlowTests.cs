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

	/// <summary>Taps the park twice (mark, pick), then the mode's buttons and start on the mode select.</summary>
	void Pick(string park, int modeSeq, params string[] modeTaps)
	{
		Tap(park);
		Tap(park);
		Until(() => ClothingShopMenu.SEQUENCE == modeSeq && !Find<ClothingShopMenu>("Menu").flgMotion);
		foreach (var mode in modeTaps) Tap("ModeSelect/bmotion/" + mode);
		Tap("ModeSelect/bmotion/start");
		Until(() => Application.loadedLevelName != "SelectArea");
	}

	void Pick(string park, string mode)
	{
		Menu();
		Pick("ParkSelect/" + park, ClothingShopMenu.SEQ_SKATE_MODE, mode);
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

	[Fact]
	public void TheDaysTimeAttackGivesItsItemAndTheResultsTapsLeadBackToTheMenu()
	{
		StartMenu();
		Menu();
		Tap("Tab/tab_event");
		Scenes.Run(40);
		Pick("ParkSelectEvent/timeattack", ClothingShopMenu.SEQ_EVENT_MODE);
		Assert.Equal("eventA", Application.loadedLevelName);
		Scenes.Run(180);
		foreach (var mark in new[] { "Event1", "Event2", "Event3", "Goal" }) Contact("Enter", mark);
		Scenes.Run(100);
		Tap("Result");
		Scenes.Run(30);
		Assert.Equal(103, ((MovieClipPlayer)stage.Find("Result")).currentFrame);
		Assert.Equal("ui/itemview/pants_l24", ((pumpkin.display.Sprite)stage.Find("SeeItemsView/motion/item")).graphics.drawn[0].texture.name);
		Tap("Result");
		Scenes.Run(150);
		Assert.Equal("SelectArea", Application.loadedLevelName);
	}
}
