/*
 * Each test starts the menu, picks a park or event with the player's taps through the base class's
 * helpers, then runs frames and checks which scene is loaded and what the game's static state
 * holds. The first follows a score attack in the sunny park to its result and back to the menu.
 * The second loads the garden's bundle from the build output's bundles folder, then from the save
 * folder, where the load is expected to fail. The third checks that only the day's event starts
 * and that the time attack's result shows its item.
 */
using System;
using System.IO;
using UnityEngine;
using pumpkin.swf;
using Xunit;

/// <summary>A park picked by a player's taps on the menu is the scene that the host builds.</summary>
public partial class HostTests
{
	[Fact]
	public void ScoreAttackPickedOnTheMenuBuildsTheSunnyParkAndItsResultTapsBackToTheMenu()
	{
		MenuUp();
		Pick("ParkSelect/sunnypark", ClothingShopMenu.SEQ_SKATE_MODE, "score");
		Assert.Equal(("ParkA", ClothingShopMenu.DESIDE_SCORE, "scoreattack"), (Application.loadedLevelName, ClothingShopMenu.desideMode, Find<uniswf>("subcam").mode));

		// 5500 frames carry the run on to its result clip, which is expected at frame 78 by then.
		Scenes.Run(5500);
		Assert.Equal(78, ((MovieClipPlayer)stage.Find("Result")).currentFrame);
		Tap("Result");
		Scenes.Run(40);
		Assert.Equal("SelectArea", Application.loadedLevelName);
	}

	[Fact]
	public void TheGardenLoadsItsBundleAndAMissingBundleGoesBackToTheMenu()
	{
		// BundleFolder is static, so this value is kept and put back at the end for the tests that
		// run after this one.
		string bundles = Scenes.BundleFolder = Path.Combine(AppContext.BaseDirectory, "bundles");
		MenuUp();
		GameDataManager.scoreSteel = 25000;
		Pick("ParkSelect/garden", ClothingShopMenu.SEQ_SKATE_MODE, "free");
		Assert.Equal("parkF", Application.loadedLevelName);
		var hud = Find<uniswf>("subcam");
		Scenes.Run(1);
		Assert.NotNull(stage.Find("LoadBundle"));
		// Each frame waits 5 ms, so the bundle's read, which runs on a task, has real time to
		// finish.
		Until(() => !hud.flgOnLoadBundle, 5);
		Scenes.Run(1);
		Assert.Null(stage.Find("LoadBundle"));
		Assert.False(ClothingShopMenu.flgBundleError);

		// The save folder holds no garden bundle, so this time the load fails and the game returns
		// to the menu.
		Scenes.BundleFolder = saveFolder;
		MenuUp();
		Pick("ParkSelect/garden", ClothingShopMenu.SEQ_SKATE_MODE, "free");
		Until(() => Application.loadedLevelName == "SelectArea", 5);
		Until(() => Menu.flgQuit != 0);  // the menu tells the player, once
		Assert.Equal((9, 9, false), (Menu.quit.currentFrame, Menu.flgQuit, ClothingShopMenu.flgBundleError));
		Tap("Quit/ok");
		Scenes.Run(5);
		Assert.Equal(0, Menu.flgQuit);
		Scenes.BundleFolder = bundles;
	}

	[Fact]
	public void OnlyTheDaysEventStartsAndTimeAttacksResultGivesItsItemThenTheMenu()
	{
		MenuUp();
		GameDataManager.eventTodayPark = 1;  // time attack's day
		Tap("Tab/tab_event");
		Settle(ClothingShopMenu.SEQ_EVENT_PARK_DEF);
		Mark("ParkSelectEvent/acrossthedeck", ClothingShopMenu.SEQ_EVENT_MODE);
		Tap("ModeSelect/bmotion/start");
		// Across the deck is not the day's event, so start leaves the menu in its mode select, as
		// the next assertion checks.
		Scenes.Run(20);
		Assert.Equal(ClothingShopMenu.SEQ_EVENT_MODE, ClothingShopMenu.SEQUENCE);
		Tap("Tab/tab_event");  // back to the list, across still marked
		Settle(ClothingShopMenu.SEQ_EVENT_PARK_ACROSS);
		Pick("ParkSelectEvent/timeattack", ClothingShopMenu.SEQ_EVENT_MODE);
		Assert.Equal("eventA", Application.loadedLevelName);
		Scenes.Run(180);
		// The three event marks and then the goal are touched in that order to finish the time
		// attack.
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
