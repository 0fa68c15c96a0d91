using System.IO;
using pumpkin.display;
using pumpkin.events;
using UnityEngine;
using Xunit;

public class SkateTests
{
	// The menu as Start and Update's first frame leave it: stage, header, tab, quit clip, the
	// DESIDE_* codes, charName, the loading clip hidden, then the event and skate screens built.
	static ClothingShopMenu Menu()
	{
		Engine.ClearScene();
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "skate-" + Path.GetRandomFileName());
		var stage = new GameObject("camera").AddComponent<MovieClipOverlayCameraBehaviour>().stage;
		GameDataManager.SaveStore = new GameObject("db").AddComponent<zdb>();
		GameDataManager.language = "en";
		GameDataManager.userName = "";
		GameDataManager.kariName = "";
		GameDataManager.flgRankInfo = 0;
		GameDataManager.flgBoost = false;
		GameDataManager.eventTodayPark = 1;
		GameDataManager.scoreSunny = 0;
		ClothingShopMenu.setLoadingMC();
		ClothingShopMenu.hideLoadingDb();
		var m = new GameObject("menu").AddComponent<ClothingShopMenu>();
		m.stage = stage;
		ClothingShopMenu.displayWidth = 1136; ClothingShopMenu.displayHeight = 640;
		m.ratio = 1; m.tabWidth = 200; m.oneTabHeight = 180; m.oneHeadHeight = 60;
		m.header_bg = new MovieClip("swf/header_bg.swf:HeaderBg");
		m.header_status = new MovieClip("swf/header_status.swf:HeaderStatus");
		m.header_coin = new MovieClip("swf/header_coin.swf:HeaderCoin");
		m.header_sound = new MovieClip("swf/header_sound.swf:HeaderSound");
		m.covertop = new MovieClip("swf/covertop.swf:CoverTop");
		m.coverbottom = new MovieClip("swf/coverbottom.swf:CoverBottom");
		m.tab = new MovieClip("swf/tab.swf:Tab");
		m.quit = new MovieClip("swf/quit_alert.swf:Quit");
		m.x_quit = 378;
		m.flgQuit = 0;
		m.flgMotion = false;
		ClothingShopMenu.charName = "_ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789?!-. ";
		ClothingShopMenu.DESIDE_NONE = 0; ClothingShopMenu.DESIDE_TUTOR = 1; ClothingShopMenu.DESIDE_SUNNY = 2;
		ClothingShopMenu.DESIDE_NIGHT = 3; ClothingShopMenu.DESIDE_BIG = 4; ClothingShopMenu.DESIDE_SEA = 5;
		ClothingShopMenu.DESIDE_STEEL = 6; ClothingShopMenu.DESIDE_GARDEN = 7; ClothingShopMenu.DESIDE_UPPER = 8;
		ClothingShopMenu.DESIDE_FREE = 11; ClothingShopMenu.DESIDE_SCORE = 12; ClothingShopMenu.DESIDE_RANK = 13;
		ClothingShopMenu.DESIDE_TIMEATTACK = 20; ClothingShopMenu.DESIDE_ACROSS = 21; ClothingShopMenu.DESIDE_DOWNHILL = 22;
		ClothingShopMenu.desidePark = ClothingShopMenu.DESIDE_NONE;
		ClothingShopMenu.desideMode = ClothingShopMenu.DESIDE_NONE;
		ClothingShopMenu.FLG_YETBG = false;
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_SKATE_PARK_IN_INIT;
		m.initEventUI();
		m.deleteEventUI();
		m.initSkateUI();
		return m;
	}

	static void Tap(DisplayObject clip) => clip.dispatchEvent(new MouseEvent(MouseEvent.CLICK, 0, 0));

	// What Update does once the mode select has slid in (SEQ_SKATE_PARK_OUT, SEQ_SKATE_MODE_IN).
	static void ModeShown(ClothingShopMenu m, int seq)
	{
		m.flgMotion = false;
		ClothingShopMenu.SEQUENCE = seq;
	}

	[Fact]
	public void SunnyParkScoreAttackStartLeavesForThePark()
	{
		var m = Menu();
		Tap(m.stage.Find("ParkSelect/sunnypark"));
		Assert.Equal(ClothingShopMenu.SEQ_SKATE_PARK_SUNNY, ClothingShopMenu.SEQUENCE);
		Assert.True(ClothingShopMenu.FLG_YETBG);
		Assert.Equal(1, m.sunnypark.currentFrame);
		Tap(m.stage.Find("ParkSelect/sunnypark"));
		Assert.Equal(ClothingShopMenu.SEQ_SKATE_PARK_OUT, ClothingShopMenu.SEQUENCE);
		Assert.Equal(ClothingShopMenu.DESIDE_SUNNY, ClothingShopMenu.desidePark);
		Assert.True(m.park.isPlaying && m.park.currentFrame == 16);
		Assert.Equal(ClothingShopMenu.DESIDE_NONE, ClothingShopMenu.desideMode);

		ModeShown(m, ClothingShopMenu.SEQ_SKATE_MODE);
		Tap(m.stage.Find("ModeSelect/bmotion/score"));
		Tap(m.stage.Find("ModeSelect/bmotion/start"));
		Assert.Equal(ClothingShopMenu.SEQ_SKATE_MODE_OUT, ClothingShopMenu.SEQUENCE);
		Assert.Equal(ClothingShopMenu.DESIDE_SCORE, ClothingShopMenu.desideMode);
		Assert.Equal(14, m.mode.currentFrame);
	}

	[Fact]
	public void AParkUnderItsUnlockLineDoesNotStart()
	{
		var m = Menu();
		ClothingShopMenu.desidePark = ClothingShopMenu.DESIDE_NIGHT;
		ModeShown(m, ClothingShopMenu.SEQ_SKATE_MODE);
		GameDataManager.scoreSunny = 14999;
		m.toModeStart();
		Assert.Equal(ClothingShopMenu.SEQ_SKATE_MODE, ClothingShopMenu.SEQUENCE);
		Assert.Equal(ClothingShopMenu.DESIDE_NONE, ClothingShopMenu.desideMode);
		GameDataManager.scoreSunny = 15000;
		m.toModeStart();
		Assert.Equal(ClothingShopMenu.SEQ_SKATE_MODE_OUT, ClothingShopMenu.SEQUENCE);
		Assert.Equal(ClothingShopMenu.DESIDE_FREE, ClothingShopMenu.desideMode);
	}

	[Fact]
	public void NameReelsMakeTheKariNameTheRankingRequestSends()
	{
		var m = Menu();
		ClothingShopMenu.desidePark = ClothingShopMenu.DESIDE_SUNNY;
		ModeShown(m, ClothingShopMenu.SEQ_NAME);
		m.aryNameN[0].gotoAndStop(1);
		var press = new MouseEvent(MouseEvent.MOUSE_DOWN, 0, 0);
		m.stage.Find("SetName/up0").dispatchEvent(press);
		Assert.True(m.flgAryRollToB[0]);
		m.stage.Find("SetName/up0").dispatchEvent(new MouseEvent(MouseEvent.MOUSE_UP, 0, 0));
		Assert.False(m.flgAryRollToB[0]);
		m.stage.Find("SetName/down1").dispatchEvent(new MouseEvent(MouseEvent.MOUSE_DOWN, 0, 0));
		Assert.True(m.flgAryRollToSpace[1]);
		Assert.Equal(2, m.aryNameD[1].currentFrame);
		Assert.Equal(1, m.aryNameD[0].currentFrame);
		Tap(m.stage.Find("SetName/ok"));
		Assert.Equal("B.   ", GameDataManager.kariName);
		Assert.Equal(4, GameDataManager.flgRankInfo);
		Assert.Equal(ClothingShopMenu.x_loading, ClothingShopMenu.loading.x);
		Assert.False(m.flgAryRollToSpace[1]);
	}

	[Fact]
	public void RankingIsAskedForEveryParkButTheTutorial()
	{
		var m = Menu();
		ClothingShopMenu.desidePark = ClothingShopMenu.DESIDE_TUTOR;
		ModeShown(m, ClothingShopMenu.SEQ_SKATE_MODE);
		Tap(m.rank_btn);
		Assert.Equal(0, GameDataManager.flgRankInfo);
		Assert.NotEqual(ClothingShopMenu.x_loading, ClothingShopMenu.loading.x);
		m.toModeStart();
		Assert.Equal(ClothingShopMenu.DESIDE_TUTOR, ClothingShopMenu.desideMode);

		ClothingShopMenu.desidePark = ClothingShopMenu.DESIDE_SUNNY;
		ModeShown(m, ClothingShopMenu.SEQ_SKATE_MODE);
		Tap(m.rank_btn);
		Assert.Equal(4, GameDataManager.flgRankInfo);
		Assert.Equal(ClothingShopMenu.x_loading, ClothingShopMenu.loading.x);
	}

	[Fact]
	public void OnlyTheDaysEventStartsAndOffersTheBoost()
	{
		var m = Menu();
		m.deleteSkateUI();
		m.setEventUI();
		Assert.Equal(m.x_park, m.parkevent.x);
		Assert.Equal(10000, m.park.x);
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_EVENT_PARK_DEF;
		GameDataManager.eventTodayPark = 2;
		Tap(m.stage.Find("ParkSelectEvent/acrossthedeck"));
		Tap(m.stage.Find("ParkSelectEvent/acrossthedeck"));
		Assert.Equal(ClothingShopMenu.SEQ_EVENT_PARK_OUT, ClothingShopMenu.SEQUENCE);
		Assert.Equal(2, m.mode_bcmotion.currentFrame);

		ModeShown(m, ClothingShopMenu.SEQ_EVENT_MODE);
		Tap(m.boost);
		Assert.Equal(13, m.flgQuit);
		Assert.Equal(13, m.quit.currentFrame);
		Assert.Equal(ClothingShopMenu.SEQ_EVENT_MODE, m.preSeq);
		m.flgQuit = 0;
		ClothingShopMenu.SEQUENCE = ClothingShopMenu.SEQ_EVENT_MODE;
		m.toModeStart();
		Assert.Equal(ClothingShopMenu.SEQ_EVENT_MODE_OUT, ClothingShopMenu.SEQUENCE);
		Assert.Equal(ClothingShopMenu.DESIDE_ACROSS, ClothingShopMenu.desideMode);

		ClothingShopMenu.desidePark = ClothingShopMenu.DESIDE_TIMEATTACK;
		ClothingShopMenu.desideMode = ClothingShopMenu.DESIDE_NONE;
		ModeShown(m, ClothingShopMenu.SEQ_EVENT_MODE);
		Tap(m.boost);
		m.toModeStart();
		Assert.Equal(0, m.flgQuit);
		Assert.Equal(ClothingShopMenu.SEQ_EVENT_MODE, ClothingShopMenu.SEQUENCE);
	}
}
