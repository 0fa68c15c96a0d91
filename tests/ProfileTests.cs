/*
 * Each test gets a fresh menu from the constructor, which xUnit runs once for each test, and
 * drives the profile screen with taps: owning shirts, opening their list, picking, equipping,
 * selling, merging, and the escape key's quit clip. Results are read from the frames of the menu's
 * clips and from GameDataManager's static fields. One test restarts and starts the menu again to
 * show that an equip was saved.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The profile screen and the quit clip through the started menu: a player's taps, then Update's frames.</summary>
public class ProfileTests : GameTest
{
	readonly ClothingShopMenu m;

	public ProfileTests() => m = MenuUp();

	/// <summary>The player owns these shirts besides the first (worn, worth nothing) and opens the shirts list.</summary>
	static void Shirts(params int[] ids)
	{
		// The shirts are added before the list opens, so it is built with them in it.
		foreach (var id in ids) GameDataManager.addItemShirts(id);
		Tap("Tab/tab_profile");
		Tap("MaterialSelect/shirts");
		Settle(ClothingShopMenu.SEQ_PROFILE_TEXTURE);
	}

	/// <summary>
	/// Taps the shirt at position j in the list, 0 being the first shirt, the one worn at the
	/// start.
	/// </summary>
	static void Pick(int j) => Tap("TextureSelectShirts/motion/scroll/texture" + j);
	/// <summary>
	/// The digits of the header's ollie figure, as the frames of its number clips.
	/// </summary>
	int[] Ollie() => m.aryNumOllieHead.Select(c => c.currentFrame).ToArray();
	int[] Buttons() => m.tex_btn_ary.Take(3).Select(b => b.currentFrame).ToArray();
	/// <summary>
	/// The three stat values of owned shirt j, row j of paramHaveShirts.
	/// </summary>
	static float[] Stats(int j) => new[] { 0, 1, 2 }.Select(k => GameDataManager.paramHaveShirts[j, k]).ToArray();

	[Fact]
	public void EquipSecondShirt_IsSavedAndTheHeaderShowsItsStats_WhileOkDropsAShirtOnlyTried()
	{
		Shirts(12);                                 // ollie 70 against the first shirt's 20
		Pick(1);
		Assert.Equal(new[] { 12, 13, 20 }, Ollie()); // 230, marked higher than the worn 180
		Tap("Tab/tab_profile");
		Settle(ClothingShopMenu.SEQ_PROFILE_DEF);
		Assert.Equal(new[] { 1, 8, 10 }, Ollie());
		// Leaving the list without equipping keeps the first shirt worn, and the header goes back
		// to its figures.
		Assert.Equal(0, GameDataManager.currentEquipIndex[0]);

		Tap("MaterialSelect/shirts");
		Settle(ClothingShopMenu.SEQ_PROFILE_TEXTURE);
		Pick(1);
		Tap("CommandSelect/motion/equip");
		Assert.Equal(new[] { 2, 3, 10 }, Ollie());
		Restart();
		// The equip index is wiped before the menu starts again, so a 1 can only come from the
		// save.
		GameDataManager.currentEquipIndex = new int[5];
		StartMenu();
		Assert.Equal(1, GameDataManager.currentEquipIndex[0]);
	}

	[Fact]
	public void ADragScrollsTheShirtsToTheLastOwnedAndPicksNone()
	{
		Shirts(2, 12, 5);
		Drag("TextureSelectShirts/motion/scroll/texture0", -200);
		// A drag of -200 on the stage moves the scroll by -200 / ratio in the clip's own units,
		// checked to 3 decimal places.
		Assert.Equal(-200 / m.ratio, m.tex_scroll.y, 3);
		Assert.Equal(new[] { 2, 1, 1 }, Buttons());
		Drag("TextureSelectShirts/motion/scroll/texture0", -100000);
		// Four shirts are owned, so a long drag upward stops with the fourth button, the last, at
		// the top: the scroll's y is minus that button's y.
		Assert.Equal(-m.tex_btn_ary[3].y, m.tex_scroll.y);
		Drag("TextureSelectShirts/motion/scroll/texture0", 100000);
		// A long drag the other way stops at 0, the start of the list.
		Assert.Equal(0, m.tex_scroll.y);
	}

	[Fact]
	public void TheIdComesOnTheMaterialsScreenAndLeavesWithIt()
	{
		Tap("Tab/tab_profile");
		// The id clip waits at x 10000 and reaches x_uid after ten frames of the screen.
		Assert.Equal(10000, m.uid.x);
		Scenes.Run(10);
		Assert.Equal(m.x_uid, m.uid.x);
		Assert.Equal(new[] { 10, 11, 11, 11, 11, 11, 11 }, m.aryNumUid.Select(c => c.currentFrame));  // id 0: no server at the first start
		Tap("MaterialSelect/shirts");
		Settle(ClothingShopMenu.SEQ_PROFILE_TEXTURE);
		Assert.Equal(10000, m.uid.x);
		Tap("Tab/tab_profile");
		Settle(ClothingShopMenu.SEQ_PROFILE_DEF);
		Scenes.Run(10);
		Assert.Equal(m.x_uid, m.uid.x);
	}

	[Fact]
	public void SellItem_Gives20Coins()
	{
		Shirts(2);                                  // an item of the 100 box
		Tap("CommandSelect/motion/sell");
		// The first sell tap enters sell, the pick marks shirt 1, and the second sell tap brings
		// up the quit clip at frame 2 to confirm.
		Pick(1);
		Tap("CommandSelect/motion/sell");
		Assert.Equal((2, 2), (m.quit.currentFrame, m.flgQuit));
		Tap("Quit/yes");
		Assert.Equal((20, 1, ClothingShopMenu.SEQ_PROFILE_TEXTURE), (GameDataManager.currentHaveCoin, GameDataManager.currentHaveShirts.length, ClothingShopMenu.SEQUENCE));
	}

	[Fact]
	public void MergeTwoItems_RaisesTheTargetUpToItsBasePlus50()
	{
		Shirts(2, 3, 4);                            // target: base 20, 20, 10; sources 3 (gives 1) and 4
		// Shirt 3's stats are set to 2000 each, 6000 in all, so merging it gives more than the cap
		// allows.
		for (int k = 0; k < 3; k++) GameDataManager.paramHaveShirts[3, k] = 2000;
		// Each round merges the shirt at position 2 into the one at position 1: the first round
		// uses up the shirt with id 3, which moves the one with id 4 and its 2000s into position 2
		// for the second round.
		for (int i = 0; i < 2; i++)
		{
			Tap("CommandSelect/motion/recycle");
			Pick(1);
			Pick(2);
			Tap("CommandSelect/motion/recycle");
			Assert.Equal((4, 4), (m.quit.currentFrame, m.flgQuit));
			Tap("Quit/yes");
			if (i == 0) Assert.Equal(new float[] { 21, 21, 11 }, Stats(1));
		}
		Assert.Equal(new float[] { 70, 70, 60 }, Stats(1)); // 6000 / 120 gives 50: over the cap
		// Two of the four shirts have been used up.
		Assert.Equal(2, GameDataManager.currentHaveShirts.length);
	}

	[Fact]
	public void TheWornItemIsNeverSoldOrUsedUp_NorAWorthlessOneSold()
	{
		Shirts(2, 3);
		// Shirt 1 is equipped, so the worn shirt and the worthless first one are different shirts
		// for the checks below.
		Pick(1);
		Tap("CommandSelect/motion/equip");          // the first shirt, worth nothing, is no longer worn
		Tap("CommandSelect/motion/sell");
		Pick(1);
		Pick(0);
		Assert.Equal(new[] { 1, 2, 1 }, Buttons());
		Tap("CommandSelect/motion/recycle");
		Pick(0);
		Pick(1);
		Assert.Equal(new[] { 5, 2, 1 }, Buttons());
	}

	[Fact]
	public void EscapeThenNo_ReturnsToTheScreenItCameFrom()
	{
		Shirts();
		// The escape key is pressed, a frame runs, and then the key is released, as a player's key
		// would give it.
		Program.Command(new[] { "escape", "down" });
		Scenes.Run(1);
		Program.Command(new[] { "escape", "up" });
		Assert.Equal((ClothingShopMenu.SEQ_QUIT, 1), (ClothingShopMenu.SEQUENCE, m.flgQuit));
		Tap("Quit/ok");                             // only an alert closes with OK
		Assert.Equal(1, m.flgQuit);
		Tap("Quit/no");
		Scenes.Run(3);
		Assert.Equal((ClothingShopMenu.SEQ_PROFILE_TEXTURE, 0, false), (ClothingShopMenu.SEQUENCE, m.flgQuit, Application.quitRequested));
		// The quit clip is taken off the stage, not only hidden.
		Assert.Null(m.quit.parent);
	}
}
