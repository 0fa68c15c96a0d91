using System;
using pumpkin.display;
using pumpkin.events;
using UnityEngine;
using Xunit;

/// <summary>
/// The profile and quit flows through the menu scene's own Start and Update, on a new player's
/// data with a second shirt (needs ClothingShopMenu.2/.3/.4/.Update in the build).
/// </summary>
public class ProfileFlowTests : GameTest
{
	readonly ClothingShopMenu m;
	readonly ClothingTexture wear;
	static Stage stage => MovieClipOverlayCameraBehaviour.instance.stage;

	public ProfileFlowTests()
	{
		StartMenu();
		GameDataManager.addItemShirts(12);
		m = Find<ClothingShopMenu>("Menu");
		wear = Find<ClothingTexture>("skater_wear");
		Until(() => GameDataManager.flgSetDB && m.flgInitUiAll && !m.flgMotion);
	}

	static void Steps(int n) => Scenes.Run(n);
	static void Until(Func<bool> done) { for (int i = 0; i < 300 && !done(); i++) Scenes.Run(1); Assert.True(done()); }
	void Tap(string path) => ((MovieClip)stage.Find(path)).dispatchEvent(new MouseEvent(MouseEvent.CLICK, 0, 0));
	void Pick(MovieClip btn)
	{
		btn.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_DOWN, 50, 300));
		btn.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_UP, 50, 300));
	}
	void Escape()
	{
		Input.SetKey(KeyCode.Escape, true);
		Steps(1);
		Input.SetKey(KeyCode.Escape, false);
	}
	void OpenShirts()
	{
		Tap("MaterialSelect/shirts");
		Until(() => ClothingShopMenu.SEQUENCE == ClothingShopMenu.SEQ_PROFILE_TEXTURE);
	}

	[Fact]
	public void EscapeThenNo_ReturnsToTheScreenItCameFrom()
	{
		Tap("Tab/tab_profile");
		Assert.Equal(ClothingShopMenu.SEQ_PROFILE_DEF, ClothingShopMenu.SEQUENCE);
		Assert.Equal(0f, m.skater_wear.transform.position.x);

		Escape();
		Assert.Equal((ClothingShopMenu.SEQ_QUIT, 1, 1), (ClothingShopMenu.SEQUENCE, m.flgQuit, m.quit.currentFrame));
		Tap("Quit/no");
		Steps(3);
		Assert.Equal((ClothingShopMenu.SEQ_PROFILE_DEF, 0), (ClothingShopMenu.SEQUENCE, m.flgQuit));
		Assert.Null(stage.Find("Quit"));

		OpenShirts();
		Escape();
		Tap("Quit/no");
		Steps(3);
		Assert.Equal(ClothingShopMenu.SEQ_PROFILE_TEXTURE, ClothingShopMenu.SEQUENCE);
		Assert.False(Application.quitRequested);
	}

	[Fact]
	public void EquipInTheList_DressesTheSkaterAndTheMaterials_AndTheTabGoesBack()
	{
		Tap("Tab/tab_profile");
		OpenShirts();
		Pick(m.tex_btn_ary[1]);
		Steps(1);
		Assert.Equal("texture/shirts/100/7_white", wear.MatShirts.mainTexture.name);
		Tap("CommandSelect/motion/equip");
		Assert.Equal("ui/material/shirts_l12", m.mat_shirts_ary[0].graphics.drawn[0].texture.name);

		Tap("Tab/tab_profile");
		Assert.Equal(ClothingShopMenu.SEQ_PROFILE_TEXTURE_OUT, ClothingShopMenu.SEQUENCE);
		Until(() => ClothingShopMenu.SEQUENCE == ClothingShopMenu.SEQ_PROFILE_DEF && !m.flgMotion);
		Assert.Equal(10000f, m.texture_select.x);
		Assert.Equal(m.x_material_select, m.material_select.x);
		Assert.Equal(1, GameDataManager.SaveStore.getInt("currentEquipIndex0"));
	}

	[Fact]
	public void ShopTab_FromATriedItem_PutsTheWornOneBack_AndClosesTheCoinSelect()
	{
		Tap("Tab/tab_profile");
		OpenShirts();
		Pick(m.tex_btn_ary[1]);
		Steps(1);
		Tap("Tab/tab_shop");
		Assert.Equal(ClothingShopMenu.SEQ_SHOP_DEF, ClothingShopMenu.SEQUENCE);
		Steps(1);
		Assert.Equal("texture/shirts/100/t_white", wear.MatShirts.mainTexture.name);
		Assert.Equal((1000f, 2, 1), (m.skater_wear.transform.position.x, m.tab_shop.currentFrame, m.tab_profile.currentFrame));
		Assert.Null(stage.Find("TextureSelectShirts"));

		Tap("BoxSelect/buycoin");
		Until(() => ClothingShopMenu.SEQUENCE == ClothingShopMenu.SEQ_SHOP_COINSELECT && !m.flgMotion);
		ClothingShopMenu.gettingCoin = 1000;
		Tap("Tab/tab_shop");
		Assert.Equal(0, ClothingShopMenu.gettingCoin);
		Until(() => ClothingShopMenu.SEQUENCE == ClothingShopMenu.SEQ_SHOP_DEF && !m.flgMotion);
		Assert.Equal(10000f, m.coin_select.x);
		Assert.Equal(m.x_box_select, m.box_select.x);
	}
}
