using System;
using System.Collections;
using System.IO;
using System.Linq;
using pumpkin.display;
using pumpkin.events;
using UnityEngine;
using Xunit;

/// <summary>
/// The profile's texture list, its commands and the quit clip's answers, on a menu set up with the
/// clips that Start and initProfileUI make (those files join the build at the merge; the whole
/// flows through Start and Update are in ProfileFlowTests.cs.txt).
/// </summary>
public class ProfileTests : IDisposable
{
	readonly string dir = Path.Combine(Path.GetTempPath(), "profile-" + Guid.NewGuid().ToString("N"));
	readonly ClothingShopMenu m;
	readonly GameDataManager gdm;

	public ProfileTests()
	{
		Engine.ClearScene();
		Application.persistentDataPath = dir;
		AndroidPurchases.Reset();
		MovieClipOverlayCameraBehaviour.instance = null;
		new GameObject("camera").AddComponent<MovieClipOverlayCameraBehaviour>();
		var db = new GameObject("db");
		GameDataManager.SaveStore = db.AddComponent<zdb>();
		gdm = db.AddComponent<GameDataManager>();
		GameDataManager.paramHaveShirts = new float[31, 3];
		GameDataManager.tryEquipIndex = new int[5];
		GameDataManager.muteLevel = 2;
		gdm.initConstData();
		Run(gdm.buildVariableData());
		Run(gdm.setVariableData());
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_PROFILE_DEF;
		ClothingShopMenu.FLG_YET_SHIRTS = ClothingShopMenu.FLG_YET_RESET = false;
		ClothingShopMenu.setLoadingMC();
		ClothingShopMenu.hideLoadingDb();

		// What Start and initProfileUI make for the profile, header and quit clip.
		m = new GameObject("menu").AddComponent<ClothingShopMenu>();
		m.stage = MovieClipOverlayCameraBehaviour.instance.stage;
		m.ratio = 1;
		m.x_quit = 200;
		var sound = new GameObject("SoundSelect");
		UiSoundPlayer.audioSource = sound.AddComponent<AudioSource>();
		m.otoui = sound.AddComponent<UiSoundPlayer>();
		var head = new MovieClip("swf/header_status.swf:HeaderStatus");
		MovieClip[] Digits(MovieClip clip, string n, int count) => Enumerable.Range(0, count).Reverse().Select(i => (MovieClip)clip.getChildByName(n + (int)Math.Pow(10, i))).ToArray();
		m.aryNumPushHead = Digits(head, "push_num", 3);
		m.aryNumOllieHead = Digits(head, "ollie_num", 3);
		m.aryNumSpinHead = Digits(head, "spin_num", 3);
		m.aryNumCoin = Digits(new MovieClip("swf/header_coin.swf:HeaderCoin"), "coin_num", 7);
		m.quit = new MovieClip("swf/quit_alert.swf:Quit");
		Click(m.quit_yes = Child(m.quit, "yes"), m.toQuitYes);
		Click(m.quit_no = Child(m.quit, "no"), m.toQuitNo);
		Click(m.quit_ok = Child(m.quit, "ok"), m.toQuitOk);
		m.material_select = new MovieClip("swf/materialselect.swf:MaterialSelect");
		string[] digits = { "items", "p100", "p10", "p1", "o100", "o10", "o1", "s100", "s10", "s1" };
		foreach (var (kind, ary) in new[] { ("shirts", m.mat_shirts_ary), ("cap", m.mat_cap_ary), ("pants", m.mat_pants_ary), ("board", m.mat_board_ary), ("shoes", m.mat_shoes_ary) })
			for (int i = 0; i < 10; i++) ary[i] = Child(Child(m.material_select, kind), digits[i]);
		m.mat_shirts = Child(m.material_select, "shirts");
		Click(m.mat_shirts, m.toShirts);
		m.texture_select = new MovieClip("swf/textureselect.swf:TextureSelectShirts");
		m.tex_motion = Child(m.texture_select, "motion");
		m.tex_scroll = Child(m.tex_motion, "scroll");
		string[] texDigits = { "items", "p1", "p10", "p100", "o1", "o10", "o100", "s1", "s10", "s100" };
		for (int j = 0; j < 30; j++)
		{
			m.tex_btn_ary[j] = Child(m.tex_scroll, "texture" + j);
			m.tex_btn_ary[j].y = j * 120;
			for (int l = 0; l < 10; l++) m.tex_btn_param_ary[j, l] = Child(m.tex_btn_ary[j], texDigits[l]);
			m.tex_btn_ary[j].addEventListener(MouseEvent.MOUSE_DOWN, e => m.onPressTex(e));
			m.tex_btn_ary[j].addEventListener(MouseEvent.MOUSE_MOVE, e => m.onMoveTex(e));
			m.tex_btn_ary[j].addEventListener(MouseEvent.MOUSE_UP, e => m.onUpTex(e));
		}
		m.command_select = new MovieClip("swf/commandselect.swf:CommandSelect");
		m.com_motion = Child(m.command_select, "motion");
		Click(m.com_ok = Child(m.com_motion, "ok"), m.toComOk);
		Click(m.com_equip = Child(m.com_motion, "equip"), m.toComEquip);
		Click(m.com_recycle = Child(m.com_motion, "recycle"), m.toComRecycle);
		Click(m.com_sell = Child(m.com_motion, "sell"), m.toComSell);
		m.tab_profile = new MovieClip("swf/tab.swf:Tab/tab_profile");
		foreach (var c in new[] { m.material_select, m.texture_select, m.command_select }) m.stage.addChild(c);
	}

	public void Dispose() { if (Directory.Exists(dir)) Directory.Delete(dir, true); }

	static void Run(IEnumerator e) { while (e.MoveNext()) { } }
	static MovieClip Child(MovieClip c, string name) => (MovieClip)c.getChildByName(name);
	static void Click(MovieClip c, EventDispatcherCallback h) => c.addEventListener(MouseEvent.CLICK, h);
	static void Tap(MovieClip c) => c.dispatchEvent(new MouseEvent(MouseEvent.CLICK, 0, 0));
	static void Pick(MovieClip btn, float downY = 300, float upY = 302)
	{
		btn.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_DOWN, 50, downY));
		if (upY != downY) btn.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_MOVE, 50, upY));
		btn.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_UP, 50, upY));
	}
	int[] Frames(MovieClip[] clips) => clips.Select(c => c.currentFrame).ToArray();
	int[] Buttons(int n) => m.tex_btn_ary.Take(n).Select(b => b.currentFrame).ToArray();
	static zdb Reopened() { var z = new GameObject("db2").AddComponent<zdb>(); z.setDBKey("YOUR_DB_KEY"); return z; }

	/// <summary>Opens the shirts list and lets it arrive, as Update's profile states do.</summary>
	void OpenShirts()
	{
		Tap(m.mat_shirts);
		Assert.Equal(ClothingShopMenu.SEQ_PROFILE_MATERIAL_OUT, ClothingShopMenu.SEQUENCE);
		Assert.True(m.flgMotion);
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_PROFILE_TEXTURE;
		m.flgMotion = false;
	}

	[Fact]
	public void EquipSecondShirt_IsSavedAndTheHeaderShowsItsStats()
	{
		GameDataManager.addItemShirts(12);          // push 0, ollie 70, spin 0
		OpenShirts();
		Assert.Equal(new[] { 2, 1, 6 }, Buttons(3));

		Pick(m.tex_btn_ary[1]);
		Assert.Equal(new[] { 1, 2 }, Buttons(2));
		Assert.Equal(12, ClothingShopMenu.texID);
		Assert.True(ClothingShopMenu.FLG_YET_SHIRTS);
		Assert.Equal(new[] { 12, 13, 20 }, Frames(m.aryNumOllieHead)); // 230, marked higher than the worn 180

		Tap(m.com_equip);
		Assert.Equal(1, GameDataManager.currentEquipIndex[0]);
		Assert.Equal(1, Reopened().getInt("currentEquipIndex0"));
		Assert.Equal(new[] { 2, 3, 10 }, Frames(m.aryNumOllieHead));
		Assert.Equal(new[] { 7, 10, 21 }, Frames(m.mat_shirts_ary.Skip(4).Take(3).ToArray())); // the material shows ollie 70 too
	}

	[Fact]
	public void SellItem_Gives20CoinsAndDropsIt()
	{
		GameDataManager.addItemShirts(2);           // a 100-coin item
		OpenShirts();
		Tap(m.com_sell);
		Pick(m.tex_btn_ary[1]);
		Assert.Equal(4, m.tex_btn_ary[1].currentFrame);
		Tap(m.com_sell);
		Assert.Equal((2, 2, ClothingShopMenu.SEQ_QUIT), (m.quit.currentFrame, m.flgQuit, ClothingShopMenu.SEQUENCE));
		Assert.Same(m.stage, m.quit.parent);

		Tap(m.quit_yes);
		Assert.Equal(20, GameDataManager.currentHaveCoin);
		Assert.Equal(20, Reopened().getIntEnc("currentHaveCoin"));
		Assert.Equal(1, GameDataManager.currentHaveShirts.length);
		Assert.Equal(new[] { 2, 6 }, Buttons(2));
		Assert.Equal(ClothingShopMenu.SEQ_PROFILE_TEXTURE, ClothingShopMenu.SEQUENCE);
		Assert.Equal(0, m.flgQuit);
	}

	[Fact]
	public void MergeTwoItems_RaisesTheTargetUpToItsBasePlus50()
	{
		GameDataManager.addItemShirts(2);           // target: base 20, 20, 10
		GameDataManager.addItemShirts(3);           // source: 20 + 20 + 10 gives 1
		GameDataManager.addItemShirts(4);
		GameDataManager.paramHaveShirts[3, 0] = GameDataManager.paramHaveShirts[3, 1] = GameDataManager.paramHaveShirts[3, 2] = 2000;
		OpenShirts();

		void Merge(int target, int source)
		{
			Tap(m.com_recycle);
			Pick(m.tex_btn_ary[target]);
			Pick(m.tex_btn_ary[source]);
			Assert.Equal((5, 3), (m.tex_btn_ary[target].currentFrame, m.tex_btn_ary[source].currentFrame));
			Tap(m.com_recycle);
			Assert.Equal((4, 4), (m.quit.currentFrame, m.flgQuit));
			Tap(m.quit_yes);
		}
		Merge(1, 2);
		Assert.Equal(new float[] { 21, 21, 11 }, new[] { 0, 1, 2 }.Select(k => GameDataManager.paramHaveShirts[1, k]));
		Assert.Equal(3, GameDataManager.currentHaveShirts.length); // item 3 used up
		Assert.False(Reopened().getBool("isFirstRecycle"));

		Merge(1, 2);                                 // 6000 / 120 gives 50: over the cap
		Assert.Equal(new float[] { 70, 70, 60 }, new[] { 0, 1, 2 }.Select(k => GameDataManager.paramHaveShirts[1, k]));
		Assert.Equal(70, Reopened().getIntEnc("paramHaveShirts1_0"));
		Assert.Equal(2, GameDataManager.currentHaveShirts.length);
		Assert.Equal(1, m.com_motion.currentFrame);
	}

	[Fact]
	public void ChoosingRules_EquippedNeverSoldOrUsedUp_WorthlessNotSold_NoKeepsEverything()
	{
		GameDataManager.addItemShirts(2);
		GameDataManager.addItemShirts(3);
		GameDataManager.currentEquipIndex[0] = 1;   // item 0 (worth nothing) is not worn
		OpenShirts();
		Assert.Equal(new[] { 1, 2, 1 }, Buttons(3));

		Tap(m.com_sell);
		Assert.Equal(3, m.com_motion.currentFrame);
		Pick(m.tex_btn_ary[1]);
		Pick(m.tex_btn_ary[0]);
		Assert.Equal(new[] { 1, 2, 1 }, Buttons(3));
		Pick(m.tex_btn_ary[2]);
		Assert.Equal(new[] { 1, 2, 4 }, Buttons(3));
		Tap(m.com_sell);
		Tap(m.quit_no);
		Assert.Equal((ClothingShopMenu.SEQ_PROFILE_TEXTURE, 0, 3, 0), (ClothingShopMenu.SEQUENCE, m.flgQuit, GameDataManager.currentHaveShirts.length, GameDataManager.currentHaveCoin));
		Assert.Null(m.quit.parent);

		Tap(m.com_recycle);                         // the sale's mark goes
		Assert.Equal(2, m.com_motion.currentFrame);
		Assert.Equal(new[] { 1, 2, 1 }, Buttons(3));
		Pick(m.tex_btn_ary[1]);                     // the worn item may take stats
		Pick(m.tex_btn_ary[1]);
		Pick(m.tex_btn_ary[0]);
		Pick(m.tex_btn_ary[2]);                     // a second source replaces the first
		Assert.Equal(new[] { 1, 5, 3 }, Buttons(3));

		Tap(m.com_sell);
		Tap(m.com_sell);                            // nothing chosen: choosing stops
		Assert.Equal(1, m.com_motion.currentFrame);
		Assert.Equal(new[] { 1, 2, 1 }, Buttons(3));
		Tap(m.com_recycle);
		Pick(m.tex_btn_ary[0]);
		Tap(m.com_recycle);                         // a target alone asks nothing
		Assert.Equal((1, 0), (m.com_motion.currentFrame, m.flgQuit));
	}

	[Fact]
	public void DragScrollsWithinTheOwnedButtonsAndPicksNothing()
	{
		GameDataManager.addItemShirts(2);
		GameDataManager.addItemShirts(3);
		OpenShirts();
		Pick(m.tex_btn_ary[1], 300, 100);
		Assert.Equal((-200f, 0), (m.tex_scroll.y, GameDataManager.tryEquipIndex[0]));
		Pick(m.tex_btn_ary[2], 300, 0);
		Assert.Equal(-240f, m.tex_scroll.y);        // the last owned button's y
		Pick(m.tex_btn_ary[0], 0, 500);
		Assert.Equal(0f, m.tex_scroll.y);
		Assert.Equal(new[] { 2, 1, 1 }, Buttons(3));
	}

	[Fact]
	public void OkDropsTheTriedItem_AndOpeningStartsFromTheWornOne()
	{
		GameDataManager.addItemShirts(12);
		GameDataManager.tryEquipIndex[0] = 1;       // left over from an earlier visit
		OpenShirts();
		Assert.Equal(0, GameDataManager.tryEquipIndex[0]);
		Assert.Equal(new[] { 2, 1 }, Buttons(2));
		Pick(m.tex_btn_ary[1]);
		m.flgMotion = true;
		Tap(m.com_ok);
		Assert.Equal(1, GameDataManager.tryEquipIndex[0]);
		m.flgMotion = false;

		Tap(m.com_ok);
		Assert.Equal((0, 0), (GameDataManager.tryEquipIndex[0], GameDataManager.currentEquipIndex[0]));
		Assert.Equal(new[] { 1, 8, 10 }, Frames(m.aryNumOllieHead));
		Assert.True(ClothingShopMenu.FLG_YET_RESET);
		Assert.Equal((ClothingShopMenu.SEQ_PROFILE_TEXTURE_OUT, "", true), (ClothingShopMenu.SEQUENCE, m.flgMat, m.flgMotion));
		Assert.True(m.texture_select.isPlaying && m.texture_select.currentFrame == 1 && m.tab_profile.currentFrame == 12);
	}

	[Fact]
	public void QuitClip_OkClosesOnlyAlerts_NoOnlyQuestions()
	{
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_SHOP_COINSELECT;
		m.putOkAlert(9);
		Tap(m.quit_no);
		Assert.Equal((9, m.stage), (m.flgQuit, m.quit.parent));
		Tap(m.quit_ok);
		Assert.Equal((0, null, ClothingShopMenu.SEQ_SHOP_COINSELECT), (m.flgQuit, m.quit.parent, ClothingShopMenu.SEQUENCE));

		m.preSeq = ClothingShopMenu.SEQ_PROFILE_DEF;
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_QUIT;
		m.putOkAlert(1);                            // the question that Escape asks
		Tap(m.quit_ok);
		Assert.Equal(1, m.flgQuit);
		m.toQuitOff(null);
		Assert.Equal((0, null, ClothingShopMenu.SEQ_PROFILE_DEF), (m.flgQuit, m.quit.parent, ClothingShopMenu.SEQUENCE));
		Assert.False(Application.quitRequested);
	}
}
