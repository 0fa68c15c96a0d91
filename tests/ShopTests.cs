/*
 * Drives the shop through taps on named clips and runs of frames. It checks coins on both the
 * game-data side and the purchase side, box purchases and their price alert, a failing reward
 * video, an in-app coin purchase, the registration that comes before a sale purchase, and the item
 * list's taps and drag scrolling. The constructor brings up the shared menu with MenuUp, and each
 * test first seeds coins and opens the shop tab through Shop.
 */
using System.Linq;
using Xunit;

/// <summary>The shop screen through the started menu: a player's taps on its clips, then Update's frames.</summary>
public class ShopTests : GameTest
{
	readonly ClothingShopMenu m;

	public ShopTests() => m = MenuUp();

	/// <summary>The player holds that many coins (the billing side counts them too), then opens the shop tab.</summary>
	void Shop(int coins)
	{
		GameDataManager.setCoinFluct(coins);
		// The purchase side's count is reset after the coins are set, so both counts start equal
		// and can be compared after a purchase.
		BillingBehaviour.resetGoldCoin();
		Tap("Tab/tab_shop");
		Assert.Equal(ClothingShopMenu.SEQ_SHOP_DEF, ClothingShopMenu.SEQUENCE);
	}

	/// <summary>
	/// Flattens every owned id across the five categories into one array, so comparing it before
	/// and after a box purchase exposes the new item.
	/// </summary>
	static int[] Owned() => new[] { GameDataManager.currentHaveShirts, GameDataManager.currentHaveCap, GameDataManager.currentHavePants,
		GameDataManager.currentHaveBoard, GameDataManager.currentHaveShoes }.SelectMany(a => Enumerable.Range(0, a.length).Select(i => (int)a[i])).ToArray();

	[Fact]
	public void Box100With150Coins_Leaves50AndAddsAnItemOfItsList_AndATapBringsTheBoxesBack()
	{
		Shop(150);
		var owned = Owned().ToList();
		string Background() => UnityEngine.GameObject.Find("background").GetComponent<UnityEngine.Renderer>().material.mainTexture.name;
		Scenes.Run(1);
		Assert.Equal("texture/bg/shop", Background());
		Tap("BoxSelect/box100/getbox");
		Assert.Equal((50, 50, 1), (GameDataManager.currentHaveCoin, AndroidPurchases.Instance.GoldCoins, GameDataManager.getboxCountHundred));
		Scenes.Run(1);
		Assert.Equal("texture/bg/shop2dark", Background());
		Settle(ClothingShopMenu.SEQ_SHOP_GOT);
		Assert.Equal("texture/bg/shop", Background());
		var added = Owned().ToList();
		// Removing each earlier id once leaves only the new one, even when the box gave an id the
		// player already held.
		owned.ForEach(id => added.Remove(id));
		Assert.Contains((object)added.Single(), Enumerable.Range(0, GameDataManager.itemTex100Ary.length).Select(i => GameDataManager.itemTex100Ary[i]));

		Tap("SeeItemsView");
		Settle(ClothingShopMenu.SEQ_SHOP_DEF);
		Assert.Equal(m.x_box_select, m.box_select.x);
	}

	[Fact]
	public void BoxWithoutItsPrice_AlertsAndPaysNothing_UntilOkClosesTheAlert()
	{
		Shop(50);
		Tap("BoxSelect/box100/getbox");
		// With 50 coins the 100 box brings up alert frame 6 and leaves the coins and the box count
		// unchanged.
		Assert.Equal((6, 6, 50, 0), (m.flgQuit, m.quit.currentFrame, GameDataManager.currentHaveCoin, GameDataManager.getboxCountHundred));
		// While the alert is up no button takes a tap, and "no" does not close it.
		GameDataManager.setCoinFluct(950);
		// The coins now total 1000, yet the 1000 box tap is ignored while the alert is up, as the
		// unchanged 1000 shows.
		Tap("BoxSelect/box1000/getbox");
		Tap("Quit/no");
		Assert.Equal((6, 1000), (m.flgQuit, GameDataManager.currentHaveCoin));
		Tap("Quit/ok");
		Assert.Null(m.quit.parent);
		// Taking one coin leaves 999, one short of the 1000 box, so the alert comes back and the
		// shop stays in its default sequence.
		GameDataManager.setCoinFluct(-1);
		Tap("BoxSelect/box1000/getbox");
		Assert.Equal((6, 999, ClothingShopMenu.SEQ_SHOP_DEF), (m.flgQuit, GameDataManager.currentHaveCoin, ClothingShopMenu.SEQUENCE));
	}

	[Fact]
	public void RewardVideoThatFails_PaysNothing_EvenWithABoxChosen()
	{
		Shop(150);
		Tap("BoxSelect/box100/seeitems");
		Settle(ClothingShopMenu.SEQ_SHOP_BOX100_CHANGE);
		Tap("BoxSelect/adc");
		Scenes.Run(1);
		// After the failed video the ad client waits, alert frame 40 is up, and neither coin count
		// has changed.
		Assert.Equal(("Wait", 40, 150, 150), (AdClient.StateOnADC, m.flgQuit, GameDataManager.currentHaveCoin, AndroidPurchases.Instance.GoldCoins));
	}

	[Fact]
	public void PurchaseMarkedBought_CreditsItsCoinsOnce()
	{
		Shop(150);
		GameDataManager.userId = 7;                 // a player the server has numbered
		Tap("BoxSelect/buycoin");
		Settle(ClothingShopMenu.SEQ_SHOP_COINSELECT);
		Tap("CoinSelect/bar_b");
		Scenes.Run(3);
		// Only the 1100-coin product is requested, and nothing is credited until the purchase is
		// marked bought.
		Assert.Equal(new[] { "coin1100" }, AndroidPurchases.requested.ToArray());
		Assert.Equal(150, GameDataManager.currentHaveCoin);
		AndroidPurchases.MarkPurchased("coin1100", "order-1");
		// The purchase side's count is raised by hand. Three frames later both counts read 1250
		// and no coins are still pending.
		AndroidPurchases.Instance.GoldCoins += 1100;
		Scenes.Run(3);
		Assert.Equal((1250, 1250, 0), (GameDataManager.currentHaveCoin, AndroidPurchases.Instance.GoldCoins, ClothingShopMenu.gettingCoin));
	}

	[Fact]
	public void BarOnSale_WithoutAPlayerId_RegistersFirst_AndAFailedRegistrationDropsThePurchase()
	{
		Shop(0);
		GameDataManager.flgSale = 3;                // the server's sale answer
		Tap("BoxSelect/buycoin");
		Settle(ClothingShopMenu.SEQ_SHOP_COINSELECT);
		Tap("CoinSelect/bar_d");
		// The sale bar sets 7500 pending coins and re-registration state 2 and shows the loading
		// clip before any purchase is requested.
		Assert.Equal((7500, 2), (GameDataManager.currentBuyCoin, GameDataManager.flgReRegister));
		Assert.Equal(ClothingShopMenu.x_loading, ClothingShopMenu.loading.x);
		Until(() => m.flgQuit == 9);                // no server answers
		// With registration failed, the pending coins are cleared, no product was requested, and
		// the loading clip is moved away.
		Assert.Equal((0, 0), (ClothingShopMenu.gettingCoin, GameDataManager.currentBuyCoin));
		Assert.Empty(AndroidPurchases.requested);
		Assert.NotEqual(ClothingShopMenu.x_loading, ClothingShopMenu.loading.x);
	}

	[Fact]
	public void ItemList_OpensOnTheSecondTap_AndATapOnAnIconShowsItsItem_PastTheListNothing()
	{
		Shop(0);
		Tap("BoxSelect/box100/seeitems");
		Settle(ClothingShopMenu.SEQ_SHOP_BOX100_CHANGE);
		Tap("BoxSelect/box100/seeitems");
		Settle(ClothingShopMenu.SEQ_SHOP_SEEITEMS);
		// The list draws one icon for each entry of the 100 box's item list.
		Assert.Equal(GameDataManager.itemTex100Ary.length, m.items_list_tex.graphics.drawn.Count);
		string View() => m.items_view_item.graphics.drawn.Single().texture.name;
		Tap("SeeItemsList/motion/scroll/icon5");
		Assert.Equal("ui/itemview/" + GameDataManager.viewItemTexAry[(int)GameDataManager.itemTex100Ary[5]], View());
		// icon80 lies past the list, so the view keeps showing item 5.
		Tap("SeeItemsList/motion/scroll/icon80");
		Assert.Equal("ui/itemview/" + GameDataManager.viewItemTexAry[(int)GameDataManager.itemTex100Ary[5]], View());

		Drag("SeeItemsList/motion/scroll/icon1", -200);  // a drag scrolls and opens nothing
		// The drag distance divided by the menu's ratio gives the scroll offset.
		Assert.Equal(-200 / m.ratio, m.items_list_scroll.y, 3);
		Assert.Equal("ui/itemview/" + GameDataManager.viewItemTexAry[(int)GameDataManager.itemTex100Ary[5]], View());
		Drag("SeeItemsList/motion/scroll/icon1", -100000);  // the list's bottom stops at the screen's
		// A huge upward drag is clamped so that the list's bottom, scaled back by the ratio, meets
		// the display height. A huge downward drag stops the top at 0.
		Assert.Equal(ClothingShopMenu.displayHeight, m.items_list.y + (m.items_list_scroll.y + m.items_list_scroll.height) * m.ratio, 1);
		Drag("SeeItemsList/motion/scroll/icon1", 100000);
		Assert.Equal(0, m.items_list_scroll.y);
	}
}
