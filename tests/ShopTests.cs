using System;
using System.IO;
using System.Linq;
using pumpkin.display;
using pumpkin.events;
using UnityEngine;
using Xunit;

/// <summary>
/// The shop screen's handlers (ClothingShopMenu.Shop.cs) on the shop part of the menu object,
/// built as Start and the first Update build it: a new player's data, the header, tab and quit
/// clips, then initShopUI and setShopUI, on SEQ_SHOP_DEF.
/// </summary>
public class ShopTests
{
	readonly ClothingShopMenu menu;

	public ShopTests()
	{
		Engine.ClearScene();
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "shoptests-" + Guid.NewGuid());
		AndroidPurchases.Reset();
		AdClient.StateOnADC = "Wait";
		UnityEngine.Random.InitState(3);
		var stage = new GameObject("camera").AddComponent<MovieClipOverlayCameraBehaviour>().stage;
		var data = new GameObject("data");
		GameDataManager.SaveStore = data.AddComponent<zdb>();
		var gdm = data.AddComponent<GameDataManager>();
		gdm.initConstData();
		var build = gdm.buildVariableData();
		while (build.MoveNext()) { }
		GameDataManager.userId = 7;
		GameDataManager.flgSale = 1;
		GameDataManager.flgPayInfo = -1;
		GameDataManager.flgReRegister = 0;
		ClothingShopMenu.setLoadingMC();
		ClothingShopMenu.hideLoadingDb();

		var go = new GameObject("menu");
		menu = go.AddComponent<ClothingShopMenu>();
		menu.Adc = go.AddComponent<AdClient>();
		go.AddComponent<BillingBehaviour>();
		var box = new GameObject("box_tex");
		box.AddComponent<Rigidbody>();
		box.AddComponent<Animation>();
		menu.box_model = box;
		menu.boxMat = new Material();
		var sound = new GameObject("SoundSelect");
		UiSoundPlayer.audioSource = sound.AddComponent<AudioSource>();
		menu.otoui = sound.AddComponent<UiSoundPlayer>();
		menu.stage = stage;
		menu.ratio = 1;
		ClothingShopMenu.displayWidth = 1136;
		ClothingShopMenu.displayHeight = 640;
		ClothingShopMenu.ajustTop = 0;
		menu.header_bg = new MovieClip("swf/header_bg.swf:HeaderBg");
		menu.header_status = new MovieClip("swf/header_status.swf:HeaderStatus");
		menu.header_sound = new MovieClip("swf/header_sound.swf:HeaderSound");
		menu.header_coin = new MovieClip("swf/header_coin.swf:HeaderCoin");
		menu.aryNumCoin = new[] { "1000000", "100000", "10000", "1000", "100", "10", "1" }.Select(n => (MovieClip)menu.header_coin.getChildByName("coin_num" + n)).ToArray();
		menu.covertop = new MovieClip("swf/covertop.swf:CoverTop");
		menu.coverbottom = new MovieClip("swf/coverbottom.swf:CoverBottom");
		menu.tab = new MovieClip("swf/tab.swf:Tab");
		menu.tab_shop = (MovieClip)menu.tab.getChildByName("tab_shop");
		menu.quit = new MovieClip("swf/quit_alert.swf:Quit");
		menu.x_quit = 378;
		menu.initShopUI();
		menu.setShopUI();
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_SHOP_DEF;
		ClothingShopMenu.flgItems = 0;
		ClothingShopMenu.gettingCoin = 0;
		menu.flgMotion = false;
		menu.flgQuit = 0;
		menu.listFirstTouchY = -10000;
	}

	static void Tap(DisplayObject clip, string type = MouseEvent.CLICK, float y = 0) => clip.dispatchEvent(new MouseEvent(type, 0, y));

	static void Coins(int n)
	{
		GameDataManager.setCoinFluct(n - GameDataManager.currentHaveCoin);
		BillingBehaviour.resetGoldCoin();
	}

	static int Owned() => GameDataManager.currentHaveShirts.length + GameDataManager.currentHaveCap.length + GameDataManager.currentHavePants.length
		+ GameDataManager.currentHaveBoard.length + GameDataManager.currentHaveShoes.length;

	[Fact]
	public void Box100WithEnoughCoinsPaysAndOpensTheBoxWhoseDrawAddsAnItemOfItsList()
	{
		Coins(150);
		int owned = Owned();
		Tap(menu.box100_get);
		Assert.Equal(50, GameDataManager.currentHaveCoin);
		Assert.Equal(50, AndroidPurchases.Instance.GoldCoins);
		Assert.Equal(1, GameDataManager.getboxCountHundred);
		Assert.Equal(new[] { 5, 10 }, new[] { menu.aryNumCoin[0].currentFrame, menu.aryNumCoin[1].currentFrame });
		Assert.Equal(3, ClothingShopMenu.flgItems);
		Assert.Equal(ClothingShopMenu.SEQ_SHOP_BOXSELECT_OUT, ClothingShopMenu.SEQUENCE);
		Assert.True(menu.box_select.isPlaying && menu.flgMotion);
		// SEQ_SHOP_GOT's draw for flgItems 3.
		int id = menu.random100Item();
		ClothingShopMenu.setDbGetBox(id);
		Assert.Equal(owned + 1, Owned());
		Assert.Contains((object)id, Enumerable.Range(0, GameDataManager.itemTex100Ary.length).Select(i => GameDataManager.itemTex100Ary[i]));
	}

	[Fact]
	public void BoxWithoutItsPriceInCoinsAlertsAndPaysNothing()
	{
		Coins(50);
		Tap(menu.box100_get);
		Assert.Equal(6, menu.flgQuit);
		Assert.Equal(6, menu.quit.currentFrame);
		Assert.Same(menu.stage, menu.quit.parent);
		Assert.Equal(50, GameDataManager.currentHaveCoin);
		Assert.Equal(0, GameDataManager.getboxCountHundred);
		Assert.Equal(ClothingShopMenu.SEQ_SHOP_DEF, ClothingShopMenu.SEQUENCE);
		// 999 coins are short of the 1000 box too; an open alert then keeps every button still.
		menu.flgQuit = 0;
		Coins(999);
		Tap(menu.box1000_get);
		Assert.Equal(6, menu.flgQuit);
		Coins(5000);
		Tap(menu.box1000_get);
		Assert.Equal(5000, GameDataManager.currentHaveCoin);
		Assert.Equal(0, GameDataManager.getboxCountThousand);
	}

	[Fact]
	public void RewardVideoThatFailsPaysNothing()
	{
		Coins(150);
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_SHOP_BOX100_CHANGE;
		Tap(menu.adc_panel);
		Assert.Equal("Failed", AdClient.StateOnADC);
		// Only SEQ_SHOP_DEF reads the result (its alert 40), so a chosen box goes back to it.
		Assert.Equal(ClothingShopMenu.SEQ_SHOP_DEF, ClothingShopMenu.SEQUENCE);
		Assert.Equal(150, GameDataManager.currentHaveCoin);
		Assert.Equal(150, AndroidPurchases.Instance.GoldCoins);
	}

	// SEQ_SHOP_COINSELECT's purchase steps, as Update runs them each frame.
	static void CoinSelectFrame(ClothingShopMenu menu)
	{
		if (ClothingShopMenu.gettingCoin > 0 && GameDataManager.userId != 0) if (BillingBehaviour.hasCoinPurchased(ClothingShopMenu.gettingCoin)) menu.sendPayData();
		if (GameDataManager.flgPayInfo == 0) { GameDataManager.flgPayInfo = -1; menu.completePayTask(); }
	}

	[Fact]
	public void PurchaseMarkedBoughtCreditsItsCoinsOnce()
	{
		Coins(150);
		Tap(menu.buycoin);
		Assert.Equal(0, ClothingShopMenu.flgItems);
		Assert.Equal(ClothingShopMenu.SEQ_SHOP_BOXSELECT_OUT, ClothingShopMenu.SEQUENCE);
		menu.flgMotion = false;
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_SHOP_COINSELECT;
		Tap(menu.coin_bar_b.getChildByName("amount"));
		Assert.Equal(new[] { "coin1100" }, AndroidPurchases.requested.ToArray());
		CoinSelectFrame(menu);
		Assert.Equal(150, GameDataManager.currentHaveCoin);
		AndroidPurchases.MarkPurchased("coin1100", "order-1");
		AndroidPurchases.Instance.GoldCoins += 1100;
		for (int i = 0; i < 3; i++) CoinSelectFrame(menu);
		Assert.Equal(1250, GameDataManager.currentHaveCoin);
		Assert.Equal(1250, AndroidPurchases.Instance.GoldCoins);
		Assert.Equal(0, ClothingShopMenu.gettingCoin);
		Assert.Equal(0, GameDataManager.currentBuyCoin);
	}

	[Fact]
	public void CoinBarAmountFollowsBarAndSaleAndAPlayerWithoutIdIsRegisteredFirst()
	{
		GameDataManager.flgSale = 3;
		GameDataManager.userId = 0;
		Tap(menu.coin_bar_d);
		Assert.Equal(7500, ClothingShopMenu.gettingCoin);
		Assert.Equal(7500, GameDataManager.currentBuyCoin);
		Assert.Equal(2, GameDataManager.flgReRegister);
		Assert.Equal(ClothingShopMenu.x_loading, ClothingShopMenu.loading.x);
		Assert.Empty(AndroidPurchases.requested.ToArray());
		// Under the loading clip the bars take no taps; registered, the purchase goes on.
		Tap(menu.coin_bar_a);
		Assert.Equal(7500, ClothingShopMenu.gettingCoin);
		ClothingShopMenu.hideLoadingDb();
		menu.connectStore();
		Assert.Equal(new[] { "coin7500" }, AndroidPurchases.requested.ToArray());
	}

	[Fact]
	public void SeeItemsMarksTheBoxFirstThenOpensItsListWithItsFirstItemInView()
	{
		Tap(menu.box100_see);
		Assert.Equal(ClothingShopMenu.SEQ_SHOP_BOX100_CHANGE, ClothingShopMenu.SEQUENCE);
		Assert.True(menu.box100.isPlaying && menu.flgMotion);
		Assert.Equal(0, ClothingShopMenu.flgItems);
		// SEQ_SHOP_BOX100_CHANGE's end: the box rests on frame 9.
		menu.box100.gotoAndStop(9);
		menu.flgMotion = false;
		Tap(menu.box100_see);
		Assert.Equal(1, ClothingShopMenu.flgItems);
		Assert.Equal(ClothingShopMenu.SEQ_SHOP_BOXSELECT_OUT, ClothingShopMenu.SEQUENCE);
		Assert.Equal(GameDataManager.itemTex100Ary.length, menu.items_list_tex.graphics.drawn.Count);
		int first = (int)GameDataManager.itemTex100Ary[0];
		Assert.Equal("ui/material/" + GameDataManager.viewItemTexAry[first], menu.items_list_tex.graphics.drawn[0].texture.name);
		Assert.Equal("ui/itemview/" + GameDataManager.viewItemTexAry[first], menu.items_view_item.graphics.drawn.Single().texture.name);
		Assert.Equal(2, menu.items_view_bg.currentFrame);

		menu.flgMotion = false;
		menu.box1000.gotoAndStop(9);
		Tap(menu.box1000_see);
		Assert.Equal(2, ClothingShopMenu.flgItems);
		Assert.Equal(GameDataManager.itemTex1000Ary.length, menu.items_list_tex.graphics.drawn.Count);
		Assert.Equal(3, menu.items_view_bg.currentFrame);
	}

	[Fact]
	public void ListScrollsWithADragWithinItsEndsAndATapShowsTheIconsItem()
	{
		ClothingShopMenu.flgItems = 2;
		menu.items_list_scroll.baseHeight = 2000;
		float bottom = (640 - menu.items_list.y) - 2000;
		var icon = menu.aryItemsIcon[5];
		Tap(icon, MouseEvent.MOUSE_DOWN, 400);
		Tap(icon, MouseEvent.MOUSE_MOVE, 300);
		Assert.Equal(-100, menu.items_list_scroll.y);
		Tap(icon, MouseEvent.MOUSE_MOVE, 500);
		Assert.Equal(0, menu.items_list_scroll.y);
		Tap(icon, MouseEvent.MOUSE_MOVE, -3000);
		Assert.Equal(bottom, menu.items_list_scroll.y);
		Tap(icon, MouseEvent.MOUSE_UP, -3000);
		Assert.Empty(menu.items_view_item.graphics.drawn);
		// A move after the finger is up does nothing; a press held still is a tap.
		Tap(icon, MouseEvent.MOUSE_MOVE, 0);
		Assert.Equal(bottom, menu.items_list_scroll.y);
		Tap(icon, MouseEvent.MOUSE_DOWN, 200);
		Tap(icon, MouseEvent.MOUSE_UP, 205);
		int id = (int)GameDataManager.itemTex1000Ary[5];
		Assert.Equal("ui/itemview/" + GameDataManager.viewItemTexAry[id], menu.items_view_item.graphics.drawn.Single().texture.name);
		Assert.Equal(3, menu.items_view_bg.currentFrame);
		Assert.Equal(bottom, menu.items_list_scroll.y);
		// The 100 box's list is shorter than the icons: a tap past its end shows nothing new.
		ClothingShopMenu.flgItems = 1;
		Tap(menu.aryItemsIcon[80], MouseEvent.MOUSE_DOWN, 200);
		Tap(menu.aryItemsIcon[80], MouseEvent.MOUSE_UP, 200);
		Assert.Equal(3, menu.items_view_bg.currentFrame);
	}

	[Fact]
	public void DrawnItemClosesOnATapOnlyOnceTheBoxMotionIsOver()
	{
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_SHOP_SEEITEMS;
		Tap(menu.items_view);
		Assert.Equal(ClothingShopMenu.SEQ_SHOP_SEEITEMS, ClothingShopMenu.SEQUENCE);
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_SHOP_GOT;
		menu.flgMotion = true;
		Tap(menu.items_view);
		Assert.Equal(ClothingShopMenu.SEQ_SHOP_GOT, ClothingShopMenu.SEQUENCE);
		menu.flgMotion = false;
		Tap(menu.items_view);
		Assert.Equal(ClothingShopMenu.SEQ_SHOP_SEEITEMS_OUT, ClothingShopMenu.SEQUENCE);
		Assert.True(menu.items_view.isPlaying && menu.items_view.currentFrame < 10);
	}
}
