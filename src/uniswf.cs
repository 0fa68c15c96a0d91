/*
 * Runs the in-game overlay UI for a skating run: it builds the SWF movie clips, places them on the
 * overlay stage, and turns touch input into the skater's push and ollie triggers. Awake picks a
 * mode string from ClothingShopMenu.desideMode. Start then loads the clips, scales them from the
 * display size and attaches them to the stage according to that mode. Update runs each frame. It
 * drives the overlays for loading, the ad fade, the countdown, combos, pause freezes and the
 * tutorial, and then polls up to two touches. The methods below are called from gameplay code to
 * show scores, records, coins, results and bonuses.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using pumpkin.display;
using pumpkin.events;
using pumpkin.swf;
using Object = UnityEngine.Object;

[System.Serializable]
public class uniswf : MonoBehaviour
{
	/// <summary>
	/// When false, Start attaches mouse listeners to the push and ollie buttons. When true, as
	/// Awake sets it, Update's touch polling is the only source of push and ollie input, and Update
	/// clears both triggers when no finger is down.
	/// </summary>
	public bool flgDevice;

	/// <summary>
	/// One of "scoreattack", "tutorial", "timeattack", "across", "downhill" or "freeride". Awake
	/// sets it, and it decides which HUD clips are added to the stage, how they are placed, and
	/// which display methods return early.
	/// </summary>
	public string mode;

	public admob AD;

	/// <summary>
	/// Once above zero, it advances by one each Update and goes back to 0 after passing 30.
	/// </summary>
	public int escCount;

	// UI
	public AudioSource speakerAudioSource;

	/// <summary>
	/// Touch positions are stored with y flipped (Screen.height minus the touch y), so they can be
	/// compared directly with clip x/y in isButtonRnage. Update resets all four positions to 0 at
	/// the start of each polled frame.
	/// </summary>
	public float TouchPrimaryX;

	public float TouchSecondaryX;

	public float TouchPrimaryY;

	public float TouchSecondaryY;

	/// <summary>
	/// Names what the primary finger (fingerId 0) is holding: "push", "ollie" or empty. A second
	/// finger may not claim the same button while this slot holds it.
	/// </summary>
	public string PrimaryTouchType;

	public string SecondaryTouchType;

	/// <summary>
	/// Panel scale, derived in Start from the display height and the tab clip's height. Most HUD
	/// clips, the pause screen and the tutorial use this scale.
	/// </summary>
	public float pratio;

	/// <summary>
	/// Control scale for the push, ollie, longpush and pause buttons. It equals pratio times 0.7
	/// for SIZE_S, 0.85 for SIZE_M, or 1 for SIZE_L.
	/// </summary>
	public float cratio;

	/// <summary>
	/// Copied from ClothingShopMenu in Start. Horizontal layout uses these values, while most
	/// vertical placement uses Screen.height.
	/// </summary>
	public float dispW;

	public float dispH;

	public MovieClip btn_push;

	public MovieClip btn_ollie;

	public MovieClip longpush;

	/// <summary>
	/// On-screen size of the push button (unscaled size times cratio). switchTrg uses it to find
	/// the button centre, and switchTrgOllie uses it as the grid size for the ollie button as well.
	/// </summary>
	public float btnPushWidth;

	public float btnPushHeight;

	/// <summary>
	/// Centre x for overlays. A clip counts as shown when its x equals this value and as hidden
	/// when its x is 10000, and Update compares against both values.
	/// </summary>
	public float x_pause;

	public float x_result;

	public float x_tutorial;

	public float x_items_view;

	/// <summary>
	/// Chooses the setBonus branch. Awake sets it to -1, which matches no branch and lets
	/// isEventBonus decide.
	/// </summary>
	public int isBonus;

	/// <summary>
	/// Only consulted by setBonus when isBonus matches none of its listed values.
	/// </summary>
	public int isEventBonus;

	/// <summary>
	/// Names the bonus animation that setBonus started; empty means none. While it is set, Update
	/// counts up flgPauseCnt and freezes time at a per-name threshold, and the no-touch reset of
	/// the skater triggers is skipped.
	/// </summary>
	public string flgPauseAnm;

	/// <summary>
	/// Measured in 60ths of a second (deltaTime times 60). It stops growing once Time.timeScale is
	/// 0, because deltaTime is then 0.
	/// </summary>
	public float flgPauseCnt;

	/// <summary>
	/// Tutorial frame that putTutorWindow stores. Update jumps to it once the background intro has
	/// reached frame 15.
	/// </summary>
	public int tut_frm;

	/// <summary>
	/// Counts Update calls while the tutorial shows frame 9. The window closes when the count
	/// passes 50.
	/// </summary>
	public int okcnt;

	public int tut_phase;

	/// <summary>
	/// Set on pause and on bonus freezes, and cleared on resume. This class only writes it.
	/// </summary>
	public bool flgSeMute;

	/// <summary>
	/// Set on mouse-down over the tutorial, so that onTutorialUp only acts on a release that
	/// followed a press on the same clip.
	/// </summary>
	public bool flgTapTutor;

	// パネル系
	public MovieClip scorePanel;

	public MovieClip addcoin;

	public MovieClip addcoinnum;

	public MovieClip addscore;

	public MovieClip addscorebig;

	public MovieClip combination;

	public MovieClip comboNum;

	public MovieClip comboText;

	public MovieClip time;

	public MovieClip record;

	public MovieClip countdown;

	public MovieClip waterout;

	public MovieClip fallout;

	public MovieClip btn_pause;

	public MovieClip btn_adend;

	public MovieClip adbg;

	public MovieClip load_bundle;

	public MovieClip loadingbar;

	// ポーズ系
	public MovieClip pause;

	public MovieClip tips;

	public MovieClip btn_restart;

	public MovieClip btn_interrupt;

	public MovieClip btn_size;

	public MovieClip bt_s;

	public MovieClip bt_m;

	public MovieClip bt_l;

	public MovieClip bt_def;

	public MovieClip bt_pro;

	public MovieClip bt_ok;

	/// <summary>
	/// Holds one of SIZE_S, SIZE_M or SIZE_L. Start overwrites it from GameDataManager.btnSize, the
	/// size buttons change it while the pause menu is open, and onBtnSizeOK saves it.
	/// </summary>
	public int flgSize;

	public int flgButtonType;

	/// <summary>
	/// Awake assigns these constants, which are compared against values stored by GameDataManager.
	/// SIZE_S is 2, SIZE_M is 1 and SIZE_L is 0.
	/// </summary>
	public int SIZE_S;

	public int SIZE_M;

	public int SIZE_L;

	/// <summary>
	/// TYPE_DEF is 1 and TYPE_PRO is 0. They select push-button frame 3 or frame 1.
	/// </summary>
	public int TYPE_DEF;

	public int TYPE_PRO;

	// チュートリアル
	public MovieClip tutorial;

	public MovieClip tutor_bg;

	// リザルト
	public MovieClip result;

	public MovieClip scorecoin;

	public MovieClip res_class;

	public MovieClip res_num_score10000;

	public MovieClip res_num_score1000;

	public MovieClip res_num_score100;

	public MovieClip res_num_score10;

	public MovieClip res_num_score1;

	public MovieClip res_num_score10t;

	public MovieClip res_num_score1t;

	public MovieClip res_num_coin100;

	public MovieClip res_num_coin10;

	public MovieClip res_num_coin1;

	public MovieClip res_bonus;

	public MovieClip res_new;

	public MovieClip res_ptc;

	public MovieClip allcoin;

	public MovieClip res_num_bcoin100;

	public MovieClip res_num_bcoin10;

	public MovieClip res_num_bcoin1;

	public MovieClip num_cube100;

	public MovieClip num_cube10;

	public MovieClip num_cube1;

	public MovieClip num_score10000;

	public MovieClip num_score1000;

	public MovieClip num_score100;

	public MovieClip num_score10;

	public MovieClip num_score1;

	public MovieClip num_add10000;

	public MovieClip num_add1000;

	public MovieClip num_add100;

	public MovieClip num_add10;

	public MovieClip num_add1;

	public MovieClip num_addbig10000;

	public MovieClip num_addbig1000;

	public MovieClip num_addbig100;

	public MovieClip num_addbig10;

	public MovieClip num_addbig1;

	public MovieClip bigair;

	public MovieClip bigairbig;

	public MovieClip num_time100;

	public MovieClip num_time10;

	public MovieClip num_time1;

	public MovieClip num_rec1;

	public MovieClip num_rec10;

	public MovieClip num_rec100;

	public MovieClip num_rec1000;

	public MovieClip num_rec10000;

	public MovieClip num_rec_total1;

	public MovieClip num_rec_total10;

	public MovieClip num_rec_total100;

	public MovieClip num_rec_total1000;

	public MovieClip num_rec_total10000;

	public MovieClip items_view;

	public MovieClip items_view_item;

	public MovieClip items_view_bg;

	public MovieClip items_view_num1_push;

	public MovieClip items_view_num10_push;

	public MovieClip items_view_num100_push;

	public MovieClip items_view_num1_ollie;

	public MovieClip items_view_num10_ollie;

	public MovieClip items_view_num100_ollie;

	public MovieClip items_view_num1_spin;

	public MovieClip items_view_num10_spin;

	public MovieClip items_view_num100_spin;

	/// <summary>
	/// Each digit array lists its clips with the most significant digit first. Index 0 of a
	/// five-digit array is the ten-thousands place, and the setters write their arguments in that
	/// same order. A digit d from 1 to 9 maps to frame d and 0 maps to frame 10; some positions use
	/// frame 11 instead.
	/// </summary>
	public MovieClip[] aryNumCube;

	public MovieClip[] aryNumScore;

	public MovieClip[] aryNumAdd;

	public MovieClip[] aryNumAddBig;

	public MovieClip[] aryNumTime;

	public MovieClip[] aryNumRec;

	public MovieClip[] aryNumRecTotal;

	public MovieClip[] aryResNumCoin;

	public MovieClip[] aryResNumBCoin;

	public MovieClip[] aryResNumScore;

	public MovieClip[] aryNumPushView;

	public MovieClip[] aryNumOllieView;

	public MovieClip[] aryNumSpinView;

	/// <summary>
	/// Holds the three coin digits given to setCube until setCoinNum reads them after the addcoin
	/// animation. setCoinNum then rewrites zeros in it as frame numbers.
	/// </summary>
	public UnityScript.Lang.Array coinAry;

	/// <summary>
	/// Gap around the bottom corner buttons, as a fraction of each button's scaled size.
	/// </summary>
	public float margin;

	/// <summary>
	/// Counts Update frames in which adbg sits on frame 31 while the ad is awaited. Past 100, the
	/// manual end button is added.
	/// </summary>
	public int cntAdShowing;

	/// <summary>
	/// In across mode this is the whole number of units the skater's x position is past 66, and
	/// never less than 0.
	/// </summary>
	public float distance;

	/// <summary>
	/// Shared by the across distance and by setSpinRecord. setResultScore reads them back as the
	/// result digits in across mode.
	/// </summary>
	public int DistanceDigit10000;

	public int DistanceDigit1000;

	public int DistanceDigit100;

	public int DistanceDigit10;

	public int DistanceDigit1;

	/// <summary>
	/// Digits of spinSum, computed in setRecordTotal. setResultScore shows them as the downhill
	/// result.
	/// </summary>
	public int SpinTotalDigit10000;

	public int SpinTotalDigit1000;

	public int SpinTotalDigit100;

	public int SpinTotalDigit10;

	public int SpinTotalDigit1;

	/// <summary>
	/// The last spin value shown by setSpinRecord. setRecordTotal adds it to spinSum.
	/// </summary>
	public float SpinScore;

	public float spinSum;

	/// <summary>
	/// Each flag allows one setRecordTotal call, used in order 1, 2, 3. Clearing the third flag
	/// also ends the run.
	/// </summary>
	public bool TotalTrigger1;

	public bool TotalTrigger2;

	public bool TotalTrigger3;

	/// <summary>
	/// Set by adStart. While it is true, Update either waits for the ad to close or leaves at once
	/// when ads are off.
	/// </summary>
	public bool flgWaitFadeToAd;

	/// <summary>
	/// putLongPush and hideLongPush only raise these flags. Update carries out the stage changes on
	/// its next run and clears the flags.
	/// </summary>
	public bool flgPutLongPush;

	public bool flgHideLongPush;

	/// <summary>
	/// While true, Update shows the load_bundle overlay and moves the loading bar to frame
	/// progress. When it turns false, Update takes the overlay down and finishes setup for the
	/// park.
	/// </summary>
	public bool flgOnLoadBundle;

	public int progress;

	// attach script
	public GameObject attach;

	public score scoreval;

	public timer timerval;

	public skaterCamera skatercameraval;

	public skater skaterval;

	/// <summary>
	/// Assigned only when the load overlay is removed in Update. After that, on sea and across
	/// parks, Update moves it a little every frame.
	/// </summary>
	public Transform seaTr;

	/// <summary>
	/// The array is created here so that setCube can replace it and setCoinNum can index it.
	/// </summary>
	public uniswf()
	{
		coinAry = new UnityScript.Lang.Array();
	}

	/// <summary>
	/// Unity calls Awake before Start, so mode, the size and type constants and the ad object all
	/// exist before Start reads them.
	/// </summary>
	public virtual void Awake()
	{
		scoreval = attach.GetComponent<score>();
		timerval = attach.GetComponent<timer>();
		skatercameraval = attach.GetComponent<skaterCamera>();
		skaterval = attach.GetComponent<skater>();
		
		Time.timeScale = 1;
		
		// The interstitial is created and loaded here so it is ready by the time adStart fades to
		// it.
		AD = ((GetComponent("admob") as admob));
		AD.CreateAndLoadInterstitial();
		flgDevice = true;
		// Any desideMode value not listed here falls through to "freeride".
		if(ClothingShopMenu.desideMode == ClothingShopMenu.DESIDE_SCORE)
		{
			mode = "scoreattack";
		}
		else if(ClothingShopMenu.desideMode == ClothingShopMenu.DESIDE_TUTOR)
		{
			mode = "tutorial";
		}
		else if(ClothingShopMenu.desideMode == ClothingShopMenu.DESIDE_TIMEATTACK)
		{
			mode = "timeattack";
		}
		else if(ClothingShopMenu.desideMode == ClothingShopMenu.DESIDE_ACROSS)
		{
			mode = "across";
		}
		else if(ClothingShopMenu.desideMode == ClothingShopMenu.DESIDE_DOWNHILL)
		{
			mode = "downhill";
		}
		else
		{
			mode = "freeride";
		}
		isBonus = -1;
		isEventBonus = -1;
		flgPauseAnm = string.Empty;
		flgPauseCnt = 0;
		flgSeMute = true;
		flgTapTutor = false;
		// Start replaces these defaults with the saved values in GameDataManager.
		SIZE_S = 2;
		SIZE_M = 1;
		SIZE_L = 0;
		flgSize = SIZE_L;
		TYPE_DEF = 1;
		TYPE_PRO = 0;
		flgButtonType = TYPE_DEF;
		progress = 1;
		// On other parks setSpeaker is not called here. Update calls it once the load_bundle
		// overlay closes.
		if(ClothingShopMenu.desidePark < ClothingShopMenu.DESIDE_BIG || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_TIMEATTACK)
		{
			setSpeaker();
		}
	}

	/// <summary>
	/// Start runs after Awake, so it can read mode. Each getChildByName lookup depends on child
	/// names inside the SWF files, and a missing name gives null, which fails at the first later
	/// use. The tab clip is loaded only so its height can set the scale.
	/// </summary>
	public virtual void Start()
	{
		if(mode == "scoreattack")
		{
			// Only score attack places coins.
			CoinSpawner.setCoin();
		}
		MovieClip tab = new MovieClip("swf/tab.swf:Tab");
		btn_push = new MovieClip("swf/btn_push.swf:BtnPush");
		btn_ollie = new MovieClip("swf/btn_ollie.swf:BtnOllie");
		scorePanel = new MovieClip("swf/score.swf:Score");
		addscore = new MovieClip("swf/addscore.swf:Addscore");
		addscorebig = new MovieClip("swf/addscore_big.swf:Addscore");
		combination = new MovieClip("swf/combination.swf:Combination");
		// comboNum and comboText are nested children. They must be looked up after combination
		// exists, and setCombination and Update drive them separately from it.
		comboNum = combination.getChildByName("comboNum") as MovieClip;
		comboText = comboNum.getChildByName("text") as MovieClip;
		time = new MovieClip("swf/time.swf:Time");
		record = new MovieClip("swf/record.swf:Record");
		countdown = new MovieClip("swf/countdown.swf:CountDown");
		pause = new MovieClip("swf/pause.swf:Pause");
		btn_pause = new MovieClip("swf/btn_pause.swf:PauseButton");
		btn_adend = new MovieClip("swf/btn_adend.swf:AdendButton");
		tips = pause.getChildByName("tips") as MovieClip;
		btn_restart = pause.getChildByName("restart") as MovieClip;
		btn_interrupt = pause.getChildByName("interrupt") as MovieClip;
		btn_size = pause.getChildByName("size") as MovieClip;
		bt_s = pause.getChildByName("bt_s") as MovieClip;
		bt_m = pause.getChildByName("bt_m") as MovieClip;
		bt_l = pause.getChildByName("bt_l") as MovieClip;
		bt_def = pause.getChildByName("bt_def") as MovieClip;
		bt_pro = pause.getChildByName("bt_pro") as MovieClip;
		bt_ok = pause.getChildByName("bt_ok") as MovieClip;
		waterout = new MovieClip("swf/waterout.swf:Waterout");
		fallout = new MovieClip("swf/blackout.swf:Blackout");
		adbg = new MovieClip("swf/adbg.swf:Adbg");
		load_bundle = new MovieClip("swf/load_bundle.swf:LoadBundle");
		loadingbar = load_bundle.getChildByName("bar") as MovieClip;
		// Only the longpush and tutorial clips have separate SWFs per language. unloadSkateTexture
		// must unload the same pair.
		if(GameDataManager.language == "jp")
		{
			longpush = new MovieClip("swf/longpush.swf:Longpush");
			tutorial = new MovieClip("swf/tutorial.swf:Tutorial");
		}
		else
		{
			longpush = new MovieClip("swf/longpush_us.swf:Longpush");
			tutorial = new MovieClip("swf/tutorial_us.swf:Tutorial");
		}
		tutor_bg = tutorial.getChildByName("bg") as MovieClip;
		result = new MovieClip("swf/result.swf:Result");
		scorecoin = result.getChildByName("scorecoin") as MovieClip;
		res_class = result.getChildByName("calss") as MovieClip;
		res_num_score10000 = scorecoin.getChildByName("num_score10000") as MovieClip;
		res_num_score1000 = scorecoin.getChildByName("num_score1000") as MovieClip;
		res_num_score100 = scorecoin.getChildByName("num_score100") as MovieClip;
		res_num_score10 = scorecoin.getChildByName("num_score10") as MovieClip;
		res_num_score1 = scorecoin.getChildByName("num_score1") as MovieClip;
		res_num_score10t = scorecoin.getChildByName("num_score10t") as MovieClip;
		res_num_score1t = scorecoin.getChildByName("num_score1t") as MovieClip;
		res_num_coin10 = scorecoin.getChildByName("num_coin10") as MovieClip;
		res_num_coin100 = scorecoin.getChildByName("num_coin100") as MovieClip;
		res_num_coin1 = scorecoin.getChildByName("num_coin1") as MovieClip;
		res_bonus = result.getChildByName("bonus") as MovieClip;
		res_new = scorecoin.getChildByName("record") as MovieClip;
		res_ptc = scorecoin.getChildByName("ptc") as MovieClip;
		allcoin = scorecoin.getChildByName("allcoin") as MovieClip;
		res_num_bcoin100 = allcoin.getChildByName("num_bcoin100") as MovieClip;
		res_num_bcoin10 = allcoin.getChildByName("num_bcoin10") as MovieClip;
		res_num_bcoin1 = allcoin.getChildByName("num_bcoin1") as MovieClip;
		addcoin = scorePanel.getChildByName("addcoin") as MovieClip;
		addcoinnum = addcoin.getChildByName("addnum") as MovieClip;
		num_cube100 = scorePanel.getChildByName("num_cube100") as MovieClip;
		num_cube10 = scorePanel.getChildByName("num_cube10") as MovieClip;
		num_cube1 = scorePanel.getChildByName("num_cube01") as MovieClip;
		num_score10000 = scorePanel.getChildByName("num_score10000") as MovieClip;
		num_score1000 = scorePanel.getChildByName("num_score01000") as MovieClip;
		num_score100 = scorePanel.getChildByName("num_score00100") as MovieClip;
		num_score10 = scorePanel.getChildByName("num_score00010") as MovieClip;
		num_score1 = scorePanel.getChildByName("num_score00001") as MovieClip;
		num_add10000 = addscore.getChildByName("num_add10000") as MovieClip;
		num_add1000 = addscore.getChildByName("num_add01000") as MovieClip;
		num_add100 = addscore.getChildByName("num_add00100") as MovieClip;
		num_add10 = addscore.getChildByName("num_add00010") as MovieClip;
		num_add1 = addscore.getChildByName("num_add00001") as MovieClip;
		num_addbig10000 = addscorebig.getChildByName("num_add10000") as MovieClip;
		num_addbig1000 = addscorebig.getChildByName("num_add01000") as MovieClip;
		num_addbig100 = addscorebig.getChildByName("num_add00100") as MovieClip;
		num_addbig10 = addscorebig.getChildByName("num_add00010") as MovieClip;
		num_addbig1 = addscorebig.getChildByName("num_add00001") as MovieClip;
		bigair = addscore.getChildByName("bigair") as MovieClip;
		bigairbig = addscorebig.getChildByName("bigair") as MovieClip;
		num_time100 = time.getChildByName("num_time100") as MovieClip;
		num_time10 = time.getChildByName("num_time010") as MovieClip;
		num_time1 = time.getChildByName("num_time001") as MovieClip;
		num_rec1 = record.getChildByName("num_1") as MovieClip;
		num_rec10 = record.getChildByName("num_10") as MovieClip;
		num_rec100 = record.getChildByName("num_100") as MovieClip;
		num_rec1000 = record.getChildByName("num_1000") as MovieClip;
		num_rec10000 = record.getChildByName("num_10000") as MovieClip;
		num_rec_total1 = record.getChildByName("to_1") as MovieClip;
		num_rec_total10 = record.getChildByName("to_10") as MovieClip;
		num_rec_total100 = record.getChildByName("to_100") as MovieClip;
		num_rec_total1000 = record.getChildByName("to_1000") as MovieClip;
		num_rec_total10000 = record.getChildByName("to_10000") as MovieClip;
		items_view = new MovieClip("swf/seeitems_view.swf:SeeItemsView");
		MovieClip motion = items_view.getChildByName("motion") as MovieClip;
		items_view_item = motion.getChildByName("item") as MovieClip;
		items_view_bg = motion.getChildByName("bg") as MovieClip;
		items_view_num1_push = motion.getChildByName("num1_push") as MovieClip;
		items_view_num10_push = motion.getChildByName("num10_push") as MovieClip;
		items_view_num100_push = motion.getChildByName("num100_push") as MovieClip;
		// Index 0 of each view array is the hundreds digit, matching the three values that
		// paramToFrameView returns in setViewParam.
		aryNumPushView = new MovieClip[] {items_view_num100_push, items_view_num10_push, items_view_num1_push};
		items_view_num1_ollie = motion.getChildByName("num1_ollie") as MovieClip;
		items_view_num10_ollie = motion.getChildByName("num10_ollie") as MovieClip;
		items_view_num100_ollie = motion.getChildByName("num100_ollie") as MovieClip;
		aryNumOllieView = new MovieClip[] {items_view_num100_ollie, items_view_num10_ollie, items_view_num1_ollie};
		items_view_num1_spin = motion.getChildByName("num1_spin") as MovieClip;
		items_view_num10_spin = motion.getChildByName("num10_spin") as MovieClip;
		items_view_num100_spin = motion.getChildByName("num100_spin") as MovieClip;
		aryNumSpinView = new MovieClip[] {items_view_num100_spin, items_view_num10_spin, items_view_num1_spin};
		aryNumCube = new MovieClip[] {num_cube100, num_cube10, num_cube1};
		aryNumScore = new MovieClip[] {num_score10000, num_score1000, num_score100, num_score10, num_score1};
		aryNumAdd = new MovieClip[] {num_add10000, num_add1000, num_add100, num_add10, num_add1};
		aryNumAddBig = new MovieClip[] {num_addbig10000, num_addbig1000, num_addbig100, num_addbig10, num_addbig1};
		aryNumTime = new MovieClip[] {num_time100, num_time10, num_time1};
		aryNumRec = new MovieClip[] {num_rec10000, num_rec1000, num_rec100, num_rec10, num_rec1};
		aryNumRecTotal = new MovieClip[] {num_rec_total10000, num_rec_total1000, num_rec_total100, num_rec_total10, num_rec_total1};
		aryResNumCoin = new MovieClip[] {res_num_coin100, res_num_coin10, res_num_coin1};
		aryResNumBCoin = new MovieClip[] {res_num_bcoin100, res_num_bcoin10, res_num_bcoin1};
		aryResNumScore = new MovieClip[] {res_num_score10000, res_num_score1000, res_num_score100, res_num_score10, res_num_score1};
		flgButtonType = GameDataManager.btnType;
		// TYPE_PRO shows push-button frame 1, and any other value shows frame 3, the same frames
		// that onBtnTypePro and onBtnTypeDef use.
		if(flgButtonType == TYPE_PRO)
		{
			btn_push.gotoAndStop(1);
		}
		else
		{
			btn_push.gotoAndStop(3);
		}
		// gotBonus[8] wins over gotBonus[0]. isLongPush later treats ollie frame 1, where neither
		// is set, as the case that needs the long-push hint.
		if(GameDataManager.gotBonus[8] == 1)
		{
			btn_ollie.gotoAndStop(3);
		}
		else if(GameDataManager.gotBonus[0] == 1 && GameDataManager.gotBonus[8] == 0)
		{
			btn_ollie.gotoAndStop(2);
		}
		else
		{
			btn_ollie.gotoAndStop(1);
		}
		scorePanel.gotoAndStop(1);
		addcoin.gotoAndStop(1);
		addscore.gotoAndStop(1);
		addscorebig.gotoAndStop(1);
		bigair.gotoAndStop(1);
		bigairbig.gotoAndStop(1);
		combination.gotoAndStop(1);
		comboNum.gotoAndStop(1);
		comboText.gotoAndStop(1);
		time.gotoAndStop(1);
		// The record clip's frame sets its layout per mode: 2 for across, 3 for downhill, 1
		// otherwise. Update returns downhill to frame 3 after the record animation passes frame
		// 20.
		if(mode == "across")
		{
			record.gotoAndStop(2);
		}
		else if(mode == "downhill")
		{
			record.gotoAndStop(3);
		}
		else
		{
			record.gotoAndStop(1);
		}
		countdown.gotoAndStop(1);
		pause.gotoAndStop(1);
		// tips
		int tipNum = 1;
		// Parks map to tip frames 1 to 8, and non-Japanese languages add 10. For example, the
		// night park in English shows tip frame 13. Parks not listed keep frame 1, or 11 outside
		// Japanese.
		if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SUNNY || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_TIMEATTACK)
		{
			tipNum = 2;
		}
		else if(ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_NIGHT)
		{
			tipNum = 3;
		}
		else if(ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_BIG)
		{
			tipNum = 4;
		}
		else if(ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SEA || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_ACROSS)
		{
			tipNum = 5;
		}
		else if(ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_STEEL || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_DOWNHILL)
		{
			tipNum = 6;
		}
		else if(ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_GARDEN) 
		{
			tipNum = 7;
		}
		else if(ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER) 
		{
			tipNum = 8;
		}
		if(GameDataManager.language == "jp")
		{
			btn_restart.gotoAndStop(1);
			btn_interrupt.gotoAndStop(1);
			btn_size.gotoAndStop(1);
		}
		else
		{
			tipNum = tipNum + 10;
			btn_restart.gotoAndStop(2);
			btn_interrupt.gotoAndStop(2);
			btn_size.gotoAndStop(2);
		}
		tips.gotoAndStop(tipNum);
		bt_s.gotoAndStop(1);
		bt_m.gotoAndStop(1);
		bt_l.gotoAndStop(1);
		bt_def.gotoAndStop(1);
		bt_pro.gotoAndStop(1);
		waterout.gotoAndStop(1);
		fallout.gotoAndStop(1);
		adbg.gotoAndStop(1);
		load_bundle.gotoAndStop(1);
		loadingbar.gotoAndStop(1);
		btn_pause.gotoAndStop(1);
		btn_adend.gotoAndStop(1);
		tutorial.gotoAndStop(1);
		tutor_bg.gotoAndStop(1);
		result.gotoAndStop(1);
		scorecoin.gotoAndStop(1);
		res_class.gotoAndStop(1);
		res_bonus.gotoAndStop(1);
		res_new.gotoAndStop(1);
		res_ptc.gotoAndStop(1);
		allcoin.gotoAndStop(1);
		items_view.gotoAndStop(1);
		motion.gotoAndStop(1);
		items_view_item.gotoAndStop(1);
		items_view_bg.gotoAndStop(3);
		int i = 0;
		// Every digit starts on frame 10, except the cube hundreds digit (index 0), which starts
		// on frame 11. setCoinNum uses the same split.
		for(; i < aryNumCube.Length; i++)
		{
			if (i == 0)
			{
				aryNumCube[i].gotoAndStop(11);
			}
			else
			{
				aryNumCube[i].gotoAndStop(10);
			}
		}
		int j = 0;
		for(; j < aryNumAdd.Length; j++)
		{
			aryNumAdd[j].gotoAndStop(10);
		}
		int k = 0;
		for(; k < aryNumScore.Length; k++)
		{
			aryNumScore[k].gotoAndStop(10);
		}
		int l = 0;
		for(; l < aryNumTime.Length; l++)
		{
			aryNumTime[l].gotoAndStop(10);
		}
		int m = 0;
		for(; m < aryNumRec.Length; m++)
		{
			aryNumRec[m].gotoAndStop(10);
		}
		int n = 0;
		for(; n < aryNumRecTotal.Length; n++)
		{
			aryNumRecTotal[n].gotoAndStop(10);
		}
		int o = 0;
		for(; o < aryResNumScore.Length; o++)
		{
			aryResNumScore[o].gotoAndStop(10);
		}
		res_num_score10t.gotoAndStop(10);
		// The timeattack result's last digit starts on frame 1, unlike the other result digits.
		res_num_score1t.gotoAndStop(1);
		int p = 0;
		for(; p < aryResNumCoin.Length; p++)
		{
			aryResNumCoin[p].gotoAndStop(10);
		}
		int q = 0;
		for(; q < aryResNumBCoin.Length; q++)
		{
			aryResNumBCoin[q].gotoAndStop(10);
		}
		int r = 0;
		for(; r < aryNumPushView.Length; r++)
		{
			aryNumPushView[r].gotoAndStop(10);
		}
		int s = 0;
		for(; s < aryNumOllieView.Length; s++)
		{
			aryNumOllieView[s].gotoAndStop(10);
		}
		int t = 0;
		for(; t < aryNumSpinView.Length; t++)
		{
			aryNumSpinView[t].gotoAndStop(10);
		}
		dispW = ClothingShopMenu.displayWidth;
		dispH = ClothingShopMenu.displayHeight;
		// Example: with a tab height of 150, tabOrgHeight is 200. A 1000-pixel display then gives
		// pratio = 1000 / 200 * 1.3 = 6.5, and SIZE_M makes cratio 6.5 * 0.85 = 5.525.
		float tabOrgHeight = tab.height / 3 * 4;
		pratio = dispH / tabOrgHeight * 1.3f;
		cratio = pratio;
		flgSize = GameDataManager.btnSize;
		if(flgSize == SIZE_S)
		{ 
			cratio = pratio * 0.7f;
		}
		else if(flgSize == SIZE_M)
		{ 
			cratio = pratio * 0.85f;
		}
		// Width and height are read here before btn_push is given a scale. setRatio resets the
		// scale to 1 so that it can repeat this calculation the same way.
		btnPushWidth = btn_push.width * cratio;
		btnPushHeight = btn_push.height * cratio;
		btn_push.scaleX = btn_push.scaleY = cratio;
		btn_ollie.scaleX = btn_ollie.scaleY = cratio;
		longpush.scaleX = longpush.scaleY = cratio;
		scorePanel.scaleX = scorePanel.scaleY = pratio;
		addscore.scaleX = addscore.scaleY = pratio;
		addscorebig.scaleX = addscorebig.scaleY = pratio;
		combination.scaleX = combination.scaleY = pratio;
		time.scaleX = time.scaleY = pratio;
		record.scaleX = record.scaleY = pratio;
		countdown.scaleX = countdown.scaleY = pratio;
		pause.scaleX = pause.scaleY = pratio;
		waterout.scaleX = waterout.scaleY = fallout.scaleX = fallout.scaleY = pratio;
		adbg.scaleX = adbg.scaleY = pratio;
		load_bundle.scaleX = load_bundle.scaleY = pratio;
		btn_pause.scaleX = btn_pause.scaleY = cratio * 0.7f;
		btn_adend.scaleX = btn_adend.scaleY = pratio * 0.5f;
		tutorial.scaleX = tutorial.scaleY = pratio;
		// The result screen is scaled so its width fills the display, independent of pratio.
		result.scaleX = result.scaleY = dispW  / result.width;
		items_view.scaleX = items_view.scaleY = pratio;
		margin = 0.05f;
		// position setting
		btn_ollie.x = dispW - btn_ollie.width * cratio - btn_ollie.width * cratio * margin;
		btn_ollie.y = Screen.height - btn_ollie.height * cratio - btn_ollie.height * cratio * margin;
		longpush.x = btn_ollie.x;
		longpush.y = btn_ollie.y;
		// The push button sits at the bottom left. Its x inset (5% of its width) is reused as the
		// gap from the bottom edge.
		btn_push.x = btnPushWidth * margin;
		btn_push.y = Screen.height - btnPushHeight - btn_push.x;
		time.x = dispW - time.width * pratio;
		record.x = dispW - record.width * pratio;
		countdown.x = dispW / 2;
		countdown.y = dispH / 4;
		x_pause = dispW / 2;
		// Overlays start parked at x = 10000 and centred vertically. Update and the show/hide
		// methods switch them between 10000 and x_pause.
		pause.x = waterout.x = fallout.x = adbg.x = load_bundle.x = 10000;
		pause.y = waterout.y = fallout.y = adbg.y = load_bundle.y = Screen.height / 2;
		btn_pause.x = dispW - btn_pause.width * cratio * 3 / 4;
		btn_adend.x = dispW - btn_adend.width * pratio * 0.5f;
		x_result = dispW / 2;
		result.y = Screen.height / 2;
		result.x = 10000;
		x_tutorial = dispW / 2;
		tutorial.y = Screen.height / 2;
		tutorial.x = 10000;
		// 572 is used as the items view's unscaled width, which centres it horizontally.
		items_view.x = (dispW - 572 * pratio) / 2;
		items_view.y = Screen.height / 5;
		// The pause button goes below the time clip or the record clip, depending on the mode. In
		// scoreattack and tutorial the floating score clips start below the score panel, and in
		// freeride they rise by their own height.
		if(mode == "scoreattack" || mode == "tutorial")
		{
			addscore.y = addscorebig.y = scorePanel.height * pratio;
			btn_pause.y = time.height * pratio + btn_pause.height * pratio / 2;
		}
		else if(mode == "freeride")
		{
			addscore.y = addscorebig.y = scorePanel.height * pratio - addscore.height * pratio;
			btn_pause.y = time.height * pratio;
		}
		// timeattack 系
		else if(mode == "downhill")
		{
			btn_pause.y = record.height * pratio + btn_pause.height * pratio / 2;
		}
		else
		{
			btn_pause.y = time.height * pratio + btn_pause.height * pratio / 2;
		}
		btn_adend.y = btn_adend.height * pratio * 0.5f;
		// The combination clip is placed under the small addscore clip before the 10- and 20-unit
		// offsets below are added. The order matters, because combination.y reads addscore.y
		// before that offset is applied.
		combination.y = addscore.y + addscore.height * pratio;
		scorePanel.x = addscore.x = addscorebig.x = combination.x = -1;
		addscore.y = addscore.y + 10 * pratio;
		addscorebig.y = addscorebig.y + 10 * pratio;
		combination.y = combination.y + 20 * pratio;
		// add
		Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
		stage.addChild(btn_push);
		stage.addChild(btn_ollie);
		if (mode == "scoreattack" || mode == "freeride" || mode == "tutorial")
		{
			stage.addChild(addscore);
			stage.addChild(addscorebig);
			stage.addChild(combination);
		}
		if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SEA || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_ACROSS)
		{
			stage.addChild(waterout);
		}
		else if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER)
		{
			stage.addChild(fallout);
		}
		stage.addChild(btn_pause);
		if (mode == "scoreattack")
		{
			stage.addChild(scorePanel);
			stage.addChild(time);
		}
		else if (mode == "tutorial")
		{
			stage.addChild(scorePanel);
			stage.addChild(tutorial);
		}
		else if (mode == "timeattack" || mode == "across" || mode == "downhill")
		{
			stage.addChild(record);
			if (mode == "timeattack")
			{
				stage.addChild(countdown);
				countdown.gotoAndPlay(1);
			}
		}
		// btn_push
		if(!flgDevice)
		{
			btn_push.addEventListener(MouseEvent.MOUSE_DOWN, ClickHandlerAdapter.Adapt(new ClickHandler(onPush)));
			btn_push.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onPushUp)));
			btn_push.addEventListener(MouseEvent.MOUSE_LEAVE, ClickHandlerAdapter.Adapt(new ClickHandler(onPushLeave)));
			// btn_ollie
			btn_ollie.addEventListener(MouseEvent.MOUSE_DOWN, ClickHandlerAdapter.Adapt(new ClickHandler(onOllie)));
			btn_ollie.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onOllieUp)));
			btn_ollie.addEventListener(MouseEvent.MOUSE_LEAVE, ClickHandlerAdapter.Adapt(new ClickHandler(onOllieLeave)));
		}
		btn_pause.addEventListener(MouseEvent.MOUSE_DOWN, ClickHandlerAdapter.Adapt(new ClickHandler(onPause)));
		// Pause-menu buttons react on mouse-up, while the pause, ad-end, tutorial and result clips
		// react on mouse-down. The result screen and the items view share onResult.
		btn_restart.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onRestart)));
		btn_interrupt.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onInterrupt)));
		btn_size.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onButtonSetting)));
		bt_s.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onBtnSizeS)));
		bt_m.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onBtnSizeM)));
		bt_l.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onBtnSizeL)));
		bt_def.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onBtnTypeDef)));
		bt_pro.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onBtnTypePro)));
		bt_ok.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onBtnSizeOK)));
		btn_adend.addEventListener(MouseEvent.MOUSE_DOWN, ClickHandlerAdapter.Adapt(new ClickHandler(onAdend)));
		tutorial.addEventListener(MouseEvent.MOUSE_DOWN, ClickHandlerAdapter.Adapt(new ClickHandler(onTutorialDown)));
		tutorial.addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onTutorialUp)));
		// result
		result.addEventListener(MouseEvent.MOUSE_DOWN, ClickHandlerAdapter.Adapt(new ClickHandler(onResult)));
		items_view.addEventListener(MouseEvent.MOUSE_DOWN, ClickHandlerAdapter.Adapt(new ClickHandler(onResult)));
		// Runs after all clips are created, so assets that are no longer referenced can be freed.
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Looks up the scene object named "speaker", so it only works once that object exists. The
	/// sound is stopped when GameDataManager.muteLevel is any nonzero value.
	/// </summary>
	public virtual void setSpeaker()
	{
		speakerAudioSource = (GameObject.Find("speaker").GetComponent(typeof(AudioSource)) as AudioSource);
		if(GameDataManager.muteLevel != 0)
		{
			speakerAudioSource.Stop();
		}
	}

	/// <summary>
	/// The order inside Update matters. Stage changes and the loading overlay come first. While
	/// loading, nothing else runs. After that come the ad wait, per-mode displays, animation
	/// clean-up, bonus freezes and the tutorial. Input is polled only when no pause, waterout or
	/// fallout overlay is shown and, in timeattack, only after the countdown passes frame 90.
	/// </summary>
	public virtual void Update()
	{
		Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
		if(flgPutLongPush)
		{
			// btn_ollie is removed and added again after longpush so that the button stays drawn
			// above the hint.
			stage.removeChild(btn_ollie);
			stage.addChild(longpush);
			stage.addChild(btn_ollie);
			flgPutLongPush = false;
		}
		if(flgHideLongPush)
		{
			stage.removeChild(longpush);
			flgHideLongPush = false;
		}
		// load_bundle.x acts as a one-time latch. The overlay is added once when loading starts,
		// and removed once when loading stops, because each branch moves x to the value the other
		// branch tests for.
		if(flgOnLoadBundle && load_bundle.x == 10000)
		{
			stage.addChild(load_bundle);
			load_bundle.x = x_pause;
			load_bundle.gotoAndPlay(1);
		}
		else if(!flgOnLoadBundle && load_bundle.x == x_pause)
		{
			// Loading has finished, so scene objects such as "speaker" and "sea" can now be found.
			setSpeaker();
			load_bundle.gotoAndStop(1);
			load_bundle.x = 10000;
			stage.removeChild(load_bundle);
			if(ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SEA || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_ACROSS)
			{
				seaTr = GameObject.Find("sea").transform;
			}
		}
		if(flgOnLoadBundle)
		{
			loadingbar.gotoAndStop(progress);
		}
		else
		{
			if(ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SEA || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_ACROSS)
			{
				// The sea bobs by nudging its current position each frame. z moves by sin(t)/100
				// and y by sin(4t)*0.2/100. For example, at t = 0.5 s, z moves about 0.0048 and y
				// about 0.0018.
				float seaZ = seaTr.position.z + Mathf.Sin(Time.time) * 1.0f / 100;
				Vector3 vec3 = seaTr.position;
				vec3.z = seaZ;
				seaTr.position = vec3;
				float seaY = seaTr.position.y + Mathf.Sin(Time.time*4) * 0.2f / 100;
				vec3 = seaTr.position;
				vec3.y = seaY;
				seaTr.position = vec3;
			}
			// With ads turned off, the scene changes at once. Otherwise adbg is held on frame 31
			// once it has played past 32, and AD.endFade is called. The scene changes after
			// AD.flgOnAd turns false.
			if(flgWaitFadeToAd)
			{
				if(GameDataManager.flgNoAd)
				{
					toEnd();
				}
				else
				{
					if(adbg.currentFrame > 32)
					{
						adbg.gotoAndStop(31);
						AD.endFade();
					}
					if(!AD.flgOnAd)
					{
						flgWaitFadeToAd = false;
						toEnd();
					}
				}
				if(adbg.currentFrame == 31)
				{
					cntAdShowing++;
				}
				// If the ad screen stays on frame 31 for more than 100 frames, the ad-end button
				// is added so the player can leave by hand.
				if(cntAdShowing > 100)
				{
					stage.addChild(btn_adend);
				}
			}
			// In timeattack, Update returns at frame 90 or earlier, which blocks everything below
			// it, including touch input, during the countdown. After frame 120 the countdown clip
			// is removed.
			if(mode == "timeattack")
			{
				if(countdown.currentFrame <= 90)
				{
					return;
				}
				if(countdown.currentFrame > 120)
				{
					stage.removeChild(countdown);
				}
			}
			else if(mode == "across")
			{
				// Example: a skater x of 1300.7 gives distance 1234, which becomes the digits 1,
				// 2, 3, 4. The ten-thousands place is always passed as 0, so only distances below
				// 10000 split into single digits.
				distance = Mathf.Floor(skaterval.Trans.position.x - 66);
				if(distance < 0)
				{
					distance = 0;
				}
				DistanceDigit1000 = (int)Mathf.Floor(distance / 1000);
				DistanceDigit100 = (int)Mathf.Floor(distance % 1000 / 100);
				DistanceDigit10 = (int)Mathf.Floor(distance % 1000 % 100 / 10);
				DistanceDigit1 = (int)Mathf.Floor(distance % 1000 % 100 % 10);
				setRecord(0, DistanceDigit1000, DistanceDigit100, DistanceDigit10, DistanceDigit1);
			}
			else if(mode == "downhill")
			{
				// The spin record is refreshed every frame that the skater is ollieing or in the
				// air.
				if(skaterval.flgPos == skaterval.POS_OLLIE || skaterval.flgAir)
				{
					setSpinRecord();
				}
				if(record.currentFrame > 20)
				{
					record.gotoAndStop(3);
				}
			}
			if(combination.currentFrame > 65)
			{
				combination.gotoAndStop(1);
			}
			// comboText frames 5 and 6 are the ones setCombination picks for smooth combos. They
			// are cleared as soon as the skater's position returns to POS_NO.
			if(comboText.currentFrame == 5 || comboText.currentFrame == 6)
			{
				if(skaterval.flgPos == skaterval.POS_NO)
				{
					comboText.gotoAndStop(1);
					combination.gotoAndStop(1);
				}
			}
			// addcoin
			if(addcoin.currentFrame > 60)
			{
				addcoin.gotoAndStop(1);
				setCoinNum();
			}
			// Bonus animations freeze the game after 40 counts, or after 60 for "christair" and 30
			// for "kick", at 60 counts per second. The check stops once the result clip reaches
			// frame 113, which onResult moves to only after resetting timeScale to 1.
			if(flgPauseAnm != string.Empty && result.currentFrame < 113)
			{
				if(((flgPauseAnm != "christair" && flgPauseAnm != "kick") && flgPauseCnt >= 40) || (flgPauseAnm == "christair" && flgPauseCnt >= 60) || (flgPauseAnm == "kick" && flgPauseCnt >= 30))
				{
					Time.timeScale = 0;
					flgSeMute = true;
					skaterval.oto.stopSound();
				}
				else
				{
					flgPauseCnt += Time.deltaTime * 60;
				}
			}
			// The tutorial window waits on frame 1 until its background passes frame 14. It then
			// holds the background on 15 and shows the stored tut_frm page.
			if(tutor_bg.currentFrame > 14 && tutorial.currentFrame == 1)
			{
				tutor_bg.gotoAndStop(15);
				tutorial.gotoAndStop(tut_frm);
				okcnt = 0;
			}
			if(tutorial.currentFrame == 9)
			{
				okcnt++;
				if(okcnt > 50)
				{
					okcnt = 0;
					removeTutorWindow();
				}
			}
			// finish() parks nothing at 10000 and moves result to x_result, so this test passes
			// only once per run. setRecordTotal sets remainingSeconds to -1 to end a downhill run
			// through this path.
			if(timerval.remainingSeconds < 0 && result.x == 10000)
			{
				finish();
			}
			// Input is ignored while the pause, waterout or fallout overlay is shown. The Escape
			// check below is skipped too.
			if(pause.x == x_pause || waterout.x == x_pause || fallout.x == x_pause)
			{
				return;
			}
			if(Input.touchCount == 0)
			{
				PrimaryTouchType = string.Empty;
				SecondaryTouchType = string.Empty;
				if(flgDevice)
				{
					if(flgPauseAnm == string.Empty)
					{
						skaterval.flgTrg = skaterval.TRIGGER_NO;
						skaterval.flgTrgOllie = skaterval.TRIGGER_NO;
					}
				}
			}
			else if(Input.touchCount == 1 || Input.touchCount == 2)
			{
				// While the tumble animation runs, or while a tutorial page other than the OK
				// frame (9) is on screen, touches are dropped and both triggers and slots are
				// cleared.
				if(skaterval.SkaterModel.GetComponent<Animation>()["tumble"].enabled || (tutorial.x == x_tutorial && tutorial.currentFrame != 9))
				{
					skaterval.flgTrg = skaterval.TRIGGER_NO;
					skaterval.flgTrgOllie = skaterval.TRIGGER_NO;
					PrimaryTouchType = string.Empty;
					SecondaryTouchType = string.Empty;
					return;
				}
				TouchPrimaryX = 0;
				TouchPrimaryY = 0;
				TouchSecondaryX = 0;
				TouchSecondaryY = 0;
				bool primaryBegan = false;
				bool secondaryBegan = false;
				bool primaryPushMoved = false;
				bool primaryOllieMoved = false;
				bool primaryEnded = false;
				bool secondaryEnded = false;
				bool secondaryPushMoved = false;
				bool secondaryOllieMoved = false;
				// A fingerId of 0 fills the primary slot and 1 fills the secondary slot. Touches
				// with any other fingerId are ignored. With two touches, the index order is
				// checked, so the slots follow the finger ids whatever order Input lists them in.
				if(Input.touchCount == 1)
				{
					if(Input.touches[0].fingerId == 0)
					{
						TouchPrimaryX = Input.GetTouch(0).position.x;
						TouchPrimaryY = Screen.height - Input.GetTouch(0).position.y;
						primaryBegan = Input.GetTouch(0).phase == TouchPhase.Began;
						primaryPushMoved = Input.GetTouch(0).phase == TouchPhase.Moved && PrimaryTouchType == "push";
						primaryOllieMoved = Input.GetTouch(0).phase == TouchPhase.Moved && PrimaryTouchType == "ollie";
						primaryEnded = Input.GetTouch(0).phase == TouchPhase.Ended;
						// With only one finger down, the other slot can no longer hold a button.
						// Its trigger and type are cleared, unless this finger has only just
						// begun.
						if(!primaryBegan && SecondaryTouchType != string.Empty)
						{
							if(SecondaryTouchType == "push")
							{
								skaterval.flgTrg = skaterval.TRIGGER_NO;
							}
							else if(SecondaryTouchType == "ollie")
							{
								skaterval.flgTrgOllie = skaterval.TRIGGER_NO;
							}
							SecondaryTouchType = string.Empty;
						}
					}
					else if(Input.touches[0].fingerId == 1)
					{
						TouchSecondaryX = Input.GetTouch(0).position.x;
						TouchSecondaryY = Screen.height - Input.GetTouch(0).position.y;
						secondaryBegan = Input.GetTouch(0).phase == TouchPhase.Began;
						secondaryPushMoved = Input.GetTouch(0).phase == TouchPhase.Moved && SecondaryTouchType == "push";
						secondaryOllieMoved = Input.GetTouch(0).phase == TouchPhase.Moved && SecondaryTouchType == "ollie";
						secondaryEnded = Input.GetTouch(0).phase == TouchPhase.Ended;
						if(!secondaryBegan && PrimaryTouchType != string.Empty)
						{
							if(PrimaryTouchType == "push")
							{
								skaterval.flgTrg = skaterval.TRIGGER_NO;
							}
							else if(PrimaryTouchType == "ollie")
							{
								skaterval.flgTrgOllie = skaterval.TRIGGER_NO;
							}
							PrimaryTouchType = string.Empty;
						}
					}
				}
				else if(Input.touchCount == 2)
				{
					if(Input.touches[0].fingerId == 0)
					{
						TouchPrimaryX = Input.GetTouch(0).position.x;
						TouchPrimaryY = Screen.height - Input.GetTouch(0).position.y;
						primaryBegan = Input.GetTouch(0).phase == TouchPhase.Began;
						primaryPushMoved = Input.GetTouch(0).phase == TouchPhase.Moved && PrimaryTouchType == "push";
						primaryOllieMoved = Input.GetTouch(0).phase == TouchPhase.Moved && PrimaryTouchType == "ollie";
						primaryEnded = Input.GetTouch(0).phase == TouchPhase.Ended;
						TouchSecondaryX = Input.GetTouch(1).position.x;
						TouchSecondaryY = Screen.height - Input.GetTouch(1).position.y;
						secondaryBegan = Input.GetTouch(1).phase == TouchPhase.Began;
						secondaryPushMoved = Input.GetTouch(1).phase == TouchPhase.Moved && SecondaryTouchType == "push";
						secondaryOllieMoved = Input.GetTouch(1).phase == TouchPhase.Moved && SecondaryTouchType == "ollie";
						secondaryEnded = Input.GetTouch(1).phase == TouchPhase.Ended;
					}
					else if(Input.touches[0].fingerId == 1)
					{
						TouchPrimaryX = Input.GetTouch(1).position.x;
						TouchPrimaryY = Screen.height - Input.GetTouch(1).position.y;
						primaryBegan = Input.GetTouch(1).phase == TouchPhase.Began;
						primaryPushMoved = Input.GetTouch(1).phase == TouchPhase.Moved && PrimaryTouchType == "push";
						primaryOllieMoved = Input.GetTouch(1).phase == TouchPhase.Moved && PrimaryTouchType == "ollie";
						primaryEnded = Input.GetTouch(1).phase == TouchPhase.Ended;
						TouchSecondaryX = Input.GetTouch(0).position.x;
						TouchSecondaryY = Screen.height - Input.GetTouch(0).position.y;
						secondaryBegan = Input.GetTouch(0).phase == TouchPhase.Began;
						secondaryPushMoved = Input.GetTouch(0).phase == TouchPhase.Moved && SecondaryTouchType == "push";
						secondaryOllieMoved = Input.GetTouch(0).phase == TouchPhase.Moved && SecondaryTouchType == "ollie";
						secondaryEnded = Input.GetTouch(0).phase == TouchPhase.Ended;
					}
				}
				// A new touch takes priority over moves and ends in the same frame. When both
				// fingers begin at once, the secondary position is used, but the slot is assigned
				// by primaryBegan.
				if(primaryBegan || secondaryBegan)
				{
					float tchX = TouchPrimaryX;
					float tchY = TouchPrimaryY;
					if(secondaryBegan)
					{
						tchX = TouchSecondaryX;
						tchY = TouchSecondaryY;
					}
					// A new touch on the push button is refused if the other slot already holds
					// push. The same rule applies to ollie below, so each button can be held by at
					// most one finger.
					if(isButtonRnage(btn_push, tchX, tchY, 1))
					{
						if(primaryBegan)
						{
							if(SecondaryTouchType == "push")
							{
								return;
							}
							PrimaryTouchType = "push";
						}
						else
						{
							if(PrimaryTouchType == "push")
							{
								return;
							}
							SecondaryTouchType = "push";
						}
						switchTrg(tchX, tchY);
					}
					else if(isButtonRnage(btn_ollie, tchX, tchY, 1))
					{
						if(primaryBegan)
						{
							if(SecondaryTouchType == "ollie")
							{
								return;
							}
							PrimaryTouchType = "ollie";
						}
						else
						{
							if(PrimaryTouchType == "ollie")
							{
								return;
							}
							SecondaryTouchType = "ollie";
						}
						// Starting an ollie cancels a straight push or back trigger, but leaves
						// sideways push triggers alone.
						if(skaterval.flgTrg == skaterval.TRIGGER_PUSH || skaterval.flgTrg == skaterval.TRIGGER_BACK)
						{
							skaterval.flgTrg = skaterval.TRIGGER_NO;
						}
						// switchTrgOllie expects coordinates relative to the ollie button's
						// top-left corner.
						tchX = tchX - btn_ollie.x;
						tchY = tchY - btn_ollie.y;
						switchTrgOllie(tchX, tchY);
					}
				}
				else if(primaryPushMoved)
				{
					if(isButtonRnage(btn_push, TouchPrimaryX, TouchPrimaryY, 1))
					{
						skaterval.flgTrg = skaterval.TRIGGER_NO;
						switchTrg(TouchPrimaryX, TouchPrimaryY);
					}
				}
				else if(secondaryPushMoved)
				{
					if(isButtonRnage(btn_push, TouchSecondaryX, TouchSecondaryY, 1))
					{
						skaterval.flgTrg = skaterval.TRIGGER_NO;
						switchTrg(TouchSecondaryX, TouchSecondaryY);
					}
				}
				else if(primaryOllieMoved)
				{
					// Ollie direction can be changed by sliding only while the skater is in the
					// POS_OLLIE position.
					if(skaterval.flgPos == skaterval.POS_OLLIE)
					{
						if(isButtonRnage(btn_ollie, TouchPrimaryX, TouchPrimaryY, 1))
						{
							skaterval.flgTrgOllie = skaterval.TRIGGER_NO;
							switchTrgOllie(TouchPrimaryX - btn_ollie.x, TouchPrimaryY - btn_ollie.y);
						}
					}
				}
				else if(secondaryOllieMoved)
				{
					if(skaterval.flgPos == skaterval.POS_OLLIE)
					{
						if(isButtonRnage(btn_ollie, TouchSecondaryX, TouchSecondaryY, 1))
						{
							skaterval.flgTrgOllie = skaterval.TRIGGER_NO;
							switchTrgOllie(TouchSecondaryX - btn_ollie.x, TouchSecondaryY - btn_ollie.y);
						}
					}
				}
				else if(primaryEnded)
				{
					if(PrimaryTouchType == "push")
					{
						skaterval.flgTrg = skaterval.TRIGGER_NO;
					}
					else if(PrimaryTouchType == "ollie")
					{
						skaterval.flgTrgOllie = skaterval.TRIGGER_NO;
						// When the ollie finger lifts while ollieForceCnt is still above 0, the
						// count is set to 22. onOllieUp and onOllieLeave do the same.
						if(skaterval.ollieForceCnt > 0)
						{
							skaterval.ollieForceCnt = 22;
						}
					}
					PrimaryTouchType = string.Empty;
				}
				else if(secondaryEnded)
				{
					if(SecondaryTouchType == "push")
					{
						skaterval.flgTrg = skaterval.TRIGGER_NO;
					}
					else if(SecondaryTouchType == "ollie")
					{
						skaterval.flgTrgOllie = skaterval.TRIGGER_NO;
						if(skaterval.ollieForceCnt > 0)
						{
							skaterval.ollieForceCnt = 22;
						}
					}
					SecondaryTouchType = string.Empty;
				}
			}
			// The pause overlay is shown again on every frame that Escape is held, and time is
			// frozen.
			if(Input.GetKey(KeyCode.Escape))
			{
				pause.x = x_pause;
				stage.addChild(pause);
				Time.timeScale = 0;
			}
			if(escCount > 0)
			{
				escCount++;
			}
			if(escCount > 30)
			{
				escCount = 0;
			}
		}
	}

	/// <summary>
	/// Axis-aligned hit test against the clip's current x/y and its size on screen (width/height times
	/// its scale). All bounds are multiplied by rt, and callers pass 1. Edges are exclusive, so a touch
	/// exactly on the border misses.
	/// </summary>
	public virtual bool isButtonRnage(MovieClip mc, float tX, float tY, float rt)
	{
		if(tX > mc.x * rt && tX < (mc.x + mc.width * mc.scaleX) * rt && tY > mc.y * rt && tY < (mc.y + mc.height * mc.scaleY) * rt)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Mouse path, used only when flgDevice is false. The stage coordinates go straight to
	/// switchTrg.
	/// </summary>
	public virtual void onPush(MouseEvent e)
	{
		switchTrg(e.stageX, e.stageY);
	}
	
	/// <summary>
	/// The trigger is cleared first so that switchTrg can set a new direction from the moved
	/// position.
	/// </summary>
	public virtual void onMove(MouseEvent e)
	{
		skaterval.flgTrg = skaterval.TRIGGER_NO;
		switchTrg(e.stageX, e.stageY);
	}
	
	/// <summary>
	/// Picks the push direction from the angle of the touch around the push button's centre. The
	/// ratio relY/|relX| uses an upward y. Examples: (10, 30) gives 3, so trgPush is called. (−20,
	/// 20) gives 1, so trgPushLeft(1). (40, 0) gives 0, so trgRight(1.5). (10, −20) gives −2, so
	/// trgBack. If relX is 0, the ratio is infinite or NaN, and !(angle &lt; 2) is true in both
	/// cases, so the touch counts as a straight push.
	/// </summary>
	public virtual void switchTrg(float posX, float posY)
	{
		float relX = posX - btn_push.x - btnPushWidth / 2;
		float relY = posY - btn_push.y - btnPushHeight / 2;
		relY = relY * (-1);
		// 正面
		float angle = relY / Mathf.Abs(relX);
		if(!(angle < 2))
		{
			skaterval.trgPush();
		}
		else if(2 > angle && angle >= 0.5f)
		{
			// 右
			if(relX >= 0)
			{
				skaterval.trgPushRight(1 / angle);
			}
			// 左
			else
			{
				skaterval.trgPushLeft(1 / angle);
			}
		}
		else if(0.5f > angle && angle >= (-1.2f))
		{
			// A sideways push trigger left over from the band above is cleared before a sideways
			// lean is applied.
			if(skaterval.flgTrg == skaterval.TRIGGER_PUSHRIGHT || skaterval.flgTrg == skaterval.TRIGGER_PUSHLEFT)
			{
				skaterval.flgTrg = skaterval.TRIGGER_NO;
			}
			// 右45
			if(relX >= 0)
			{
				// The lean strength rises as the touch moves down. angle 0.5 gives 1.0, and angle
				// −1.2 gives 2.7.
				skaterval.trgRight(angle * (-1) + 1.5f);
			}
			// 左45
			else
			{
				skaterval.trgLeft(angle * (-1) + 1.5f);
			}
		}
		else if((-1.2f) > angle)
		{
			// 後ろ
			skaterval.trgBack();
		}
	}

	public virtual void onPushUp(MouseEvent e)
	{
		skaterval.flgTrg = skaterval.TRIGGER_NO;
	}
	
	public virtual void onPushLeave(MouseEvent e)
	{
		skaterval.flgTrg = skaterval.TRIGGER_NO;
	}
	
	/// <summary>
	/// Splits the ollie button into a 3×3 grid, using the push button's scaled size as the cell
	/// basis. The left column is x &lt; w/3. The middle column is x ≥ w/3 up to 0.7w, because the
	/// first test already takes values from 0.3w to w/3. The rows overlap the same way. The four
	/// diagonal cells need gotBonus[8], and front/back need gotBonus[0] or gotBonus[8]. Without the
	/// bonus, a touch at y between 0.3h and h/3 falls through to the middle row. Positions that
	/// match no cell leave flgTrgOllie unchanged.
	/// </summary>
	public virtual void switchTrgOllie(float tchx, float tchy)
	{
		if(tchx < btnPushWidth / 3)
		{
			if(tchy < btnPushHeight / 3 && GameDataManager.gotBonus[8] == 1)
			{
				skaterval.flgTrgOllie = skaterval.TRIGGER_OLLIEFRONTLEFT;
			}
			else if(tchy >= btnPushHeight * 0.3f && tchy <= btnPushHeight * 0.7f)
			{
				skaterval.flgTrgOllie = skaterval.TRIGGER_OLLIELEFT;
			}
			else if(tchy > btnPushHeight * 0.7f && GameDataManager.gotBonus[8] == 1)
			{
				skaterval.flgTrgOllie = skaterval.TRIGGER_OLLIEBACKLEFT;
			}
		}
		else if(tchx >= btnPushWidth * 0.3f && tchx <= btnPushWidth * 0.7f)
		{
			if(tchy < btnPushHeight / 3 && (GameDataManager.gotBonus[0] == 1 || GameDataManager.gotBonus[8] == 1))
			{
				skaterval.flgTrgOllie = skaterval.TRIGGER_OLLIEFRONT;
			}
			else if(tchy >= btnPushHeight * 0.3f && tchy <= btnPushHeight * 0.7f)
			{
				skaterval.flgTrgOllie = skaterval.TRIGGER_OLLIE;
			}
			else if(tchy > btnPushHeight * 0.7f)
			{
				if(GameDataManager.gotBonus[0] == 1 || GameDataManager.gotBonus[8] == 1)
				{
					skaterval.flgTrgOllie = skaterval.TRIGGER_OLLIEBACK;
				}
			}
		}
		else if(tchx > btnPushWidth * 0.7f)
		{
			if(tchy < btnPushHeight / 3 && GameDataManager.gotBonus[8] == 1)
			{
				skaterval.flgTrgOllie = skaterval.TRIGGER_OLLIEFRONTRIGHT;
			}
			else if(tchy >= btnPushHeight * 0.3f && tchy <= btnPushHeight * 0.7f)
			{
				skaterval.flgTrgOllie = skaterval.TRIGGER_OLLIERIGHT;
			}
			else if(tchy > btnPushHeight * 0.7f && GameDataManager.gotBonus[8] == 1)
			{
				skaterval.flgTrgOllie = skaterval.TRIGGER_OLLIEBACKRIGHT;
			}
		}
	}
	
	public virtual void onOllie(MouseEvent e)
	{
		skaterval.trgOllie();
	}
	
	/// <summary>
	/// On release, an ollie that has a trigger set is launched. ollieForceCnt is also set to 22 if
	/// it is still above 0.
	/// </summary>
	public virtual void onOllieUp(MouseEvent e)
	{
		if(skaterval.flgTrgOllie != skaterval.TRIGGER_NO)
		{
			skaterval.trgOllie();
			if(skaterval.ollieForceCnt > 0)
			{
				skaterval.ollieForceCnt = 22;
			}
		}
	}
	
	/// <summary>
	/// Leaving the button only launches a plain TRIGGER_OLLIE. Directional ollie triggers are kept.
	/// </summary>
	public virtual void onOllieLeave(MouseEvent e)
	{
		if (skaterval.flgTrgOllie == skaterval.TRIGGER_OLLIE)
		{
			skaterval.trgOllie();
			if (skaterval.ollieForceCnt > 0)
			{
				skaterval.ollieForceCnt = 22;
			}
		}
	}
	
	public virtual void onAdend(MouseEvent e)
	{
		toEnd();
	}

	/// <summary>
	/// Adds the pause clip and freezes time. Update's check that pause.x equals x_pause then blocks
	/// further touch input.
	/// </summary>
	public virtual void onPause(MouseEvent e)
	{
		Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
		stage.addChild(pause);
		pause.x = x_pause;
		Time.timeScale = 0;
		flgSeMute = true;
		skaterval.oto.stopSound();
	}

	/// <summary>
	/// Hides the pause screen and resumes play.
	/// </summary>
	public virtual void onRestart(MouseEvent e)
	{
		pause.x = 10000;
		Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
		stage.removeChild(pause);
		flgSeMute = false;
		Time.timeScale = 1;
	}

	/// <summary>
	/// Ends the run from the pause menu. The skater is halted and its triggers cleared, score
	/// attack banks coins through getCoinByInterrupt, and the ad sequence starts.
	/// </summary>
	public virtual void onInterrupt(MouseEvent e)
	{
		pause.x = 10000;
		Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
		stage.removeChild(pause);
		
		Time.timeScale = 1;
		skaterval.flgTrgOllie = skaterval.TRIGGER_NO;
		skaterval.flgTrg = skaterval.TRIGGER_NO;
		skaterval.SkaterModel.GetComponent<Animation>().Stop();
		skaterval.Skater.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		skaterval.Skater.GetComponent<Rigidbody>().velocity = Vector3.zero;
		if(mode == "scoreattack")
		{
			scoreval.getCoinByInterrupt();
		}
		adStart();
	}

	/// <summary>
	/// speakerAudioSource must already be set by setSpeaker. Setting flgWaitFadeToAd hands control
	/// to Update's ad wait, which ends in toEnd.
	/// </summary>
	public virtual void adStart()
	{
		Debug.Log("adstart");
		speakerAudioSource.Stop();
		Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
		stage.removeChild(result);
		stage.addChild(adbg);

		adbg.x = x_pause;
		
		adbg.gotoAndPlay(1);
		flgWaitFadeToAd = true;
	}

	/// <summary>
	/// Clips are removed and SWFs unloaded before the scene change, so that UnloadUnusedAssets can
	/// free them.
	/// </summary>
	public virtual void toEnd()
	{
		unloadSkateTexture();
		Resources.UnloadUnusedAssets();
		Application.LoadLevel("SelectArea");
	}

	/// <summary>
	/// Opens the settings page of the pause clip (frame 3 in Japanese, 2 otherwise). The
	/// highlighted size and type buttons show the current flgSize and flgButtonType.
	/// </summary>
	public virtual void onButtonSetting(MouseEvent e)
	{
		if(GameDataManager.language == "jp")
		{
			pause.gotoAndStop(3);
		}
		else
		{
			pause.gotoAndStop(2);
		}
		bt_s.gotoAndStop(1);
		bt_m.gotoAndStop(1);
		bt_l.gotoAndStop(1);
		bt_def.gotoAndStop(1);
		bt_pro.gotoAndStop(1);
		if(flgSize == SIZE_S)
		{
			bt_s.gotoAndStop(2);
		}
		else if(flgSize == SIZE_M)
		{
			bt_m.gotoAndStop(2);
		}
		else if(flgSize == SIZE_L)
		{
			bt_l.gotoAndStop(2);
		}
		if(flgButtonType == TYPE_DEF)
		{
			bt_def.gotoAndStop(2);
		}
		else
		{
			bt_pro.gotoAndStop(2);
		}
	}

	/// <summary>
	/// The size and type buttons do nothing while the pause clip is on frame 1, which is the page
	/// shown before settings are opened. The change takes effect on screen at once, but it is only
	/// saved in onBtnSizeOK.
	/// </summary>
	public virtual void onBtnSizeS(MouseEvent e)
	{
		if(pause.currentFrame == 1)
		{
			return;
		}
		cratio = pratio * 0.7f;
		flgSize = SIZE_S;
		bt_s.gotoAndStop(2);
		bt_m.gotoAndStop(1);
		bt_l.gotoAndStop(1);
		setRatio();
	}

	public virtual void onBtnSizeM(MouseEvent e)
	{
		if(pause.currentFrame == 1)
		{
			return;
		}
		cratio = pratio * 0.85f;
		flgSize = SIZE_M;
		bt_s.gotoAndStop(1);
		bt_m.gotoAndStop(2);
		bt_l.gotoAndStop(1);
		setRatio();
	}

	public virtual void onBtnSizeL(MouseEvent e)
	{
		if(pause.currentFrame == 1)
		{
			return;
		}
		cratio = pratio;
		flgSize = SIZE_L;
		bt_s.gotoAndStop(1);
		bt_m.gotoAndStop(1);
		bt_l.gotoAndStop(2);
		setRatio();
	}

	public virtual void onBtnTypeDef(MouseEvent e)
	{
		if(pause.currentFrame == 1)
		{
			return;
		}
		flgButtonType = TYPE_DEF;
		bt_def.gotoAndStop(2);
		bt_pro.gotoAndStop(1);
		btn_push.gotoAndStop(3);
	}

	public virtual void onBtnTypePro(MouseEvent e)
	{
		if(pause.currentFrame == 1)
		{
			return;
		}
		flgButtonType = TYPE_PRO;
		bt_def.gotoAndStop(1);
		bt_pro.gotoAndStop(2);
		btn_push.gotoAndStop(1);
	}
	
	/// <summary>
	/// Saves the chosen size and type through GameDataManager, returns the pause clip to frame 1,
	/// and resumes play.
	/// </summary>
	public virtual void onBtnSizeOK(MouseEvent e)
	{
		Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
		GameDataManager.changeButtonSize(flgSize);
		GameDataManager.changeButtonType(flgButtonType);
		pause.gotoAndStop(1);
		pause.x = 10000;
		stage.removeChild(pause);
		flgSeMute = false;
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// Recomputes the control sizes and corner positions from cratio, in the same way as Start. The
	/// push scale is reset to 1 first so that width and height are read as they were in Start.
	/// </summary>
	public virtual void setRatio()
	{
		btn_push.scaleX = btn_push.scaleY = 1;
		btnPushWidth = btn_push.width * cratio;
		btnPushHeight = btn_push.height * cratio;
		btn_push.scaleX = btn_push.scaleY = cratio;
		btn_ollie.scaleX = btn_ollie.scaleY = cratio;
		longpush.scaleX = longpush.scaleY = cratio;
		btn_pause.scaleX = btn_pause.scaleY = cratio * 0.7f;
		btn_ollie.x = dispW - btn_ollie.width * cratio - btn_ollie.width * cratio * margin;
		btn_ollie.y = Screen.height - btn_ollie.height * cratio - btn_ollie.height * cratio * margin;
		longpush.x = btn_ollie.x;
		longpush.y = btn_ollie.y;
		btn_push.x = btnPushWidth * margin;
		btn_push.y = Screen.height - btnPushHeight - btn_push.x;
		btn_pause.x = dispW - btn_pause.width * cratio * 3 / 4;
	}

	/// <summary>
	/// Example: the arguments (1, 0, 5) show frames 1, 10 and 5. Only score attack shows the time
	/// panel.
	/// </summary>
	public virtual void setTime(int t100, int t10, int t1)
	{
		if(mode != "scoreattack")
		{
			return;
		}
		int[] digTime = new int[] {t100, t10, t1};
		int i = 0;
		for(; i < aryNumTime.Length; i++)
		{
			if(digTime[i] == 0)
			{
				digTime[i] = 10;
			}
			aryNumTime[i].gotoAndStop(digTime[i]);
		}
	}

	/// <summary>
	/// Zero digits become frame 10, including leading ones, so no leading positions are blanked.
	/// </summary>
	public virtual void setRecord(int r10000, int r1000, int r100, int r10, int r1)
	{
		int[] digRecord = new int[] {r10000, r1000, r100, r10, r1};
		int i = 0;
		for(; i < aryNumRec.Length; i++)
		{
			if(digRecord[i] == 0)
			{
				digRecord[i] = 10;
			}
			aryNumRec[i].gotoAndStop(digRecord[i]);
		}
	}

	/// <summary>
	/// The shown spin value is scoreval.turn, divided by 1.5 for front/back ollies and multiplied
	/// by 0.8 for the diagonal ones. Example: a turn of 900 with OLLIEBACK gives 600, shown as the
	/// digits 0, 0, 6, 0, 0. The digit fields it writes are the same ones the across mode uses.
	/// </summary>
	public virtual void setSpinRecord()
	{
		SpinScore = scoreval.turn;
		if(skaterval.flgTrgOllie == skaterval.TRIGGER_OLLIEBACK || skaterval.flgTrgOllie == skaterval.TRIGGER_OLLIEFRONT)
		{
			SpinScore = scoreval.turn / 1.5f;
		}
		if(skaterval.flgTrgOllie == skaterval.TRIGGER_OLLIEBACKRIGHT || skaterval.flgTrgOllie == skaterval.TRIGGER_OLLIEBACKLEFT || skaterval.flgTrgOllie == skaterval.TRIGGER_OLLIEFRONTRIGHT || skaterval.flgTrgOllie == skaterval.TRIGGER_OLLIEFRONTLEFT)
		{
			SpinScore = scoreval.turn * 0.8f;
		}
		DistanceDigit10000 = (int)Mathf.Floor(SpinScore / 10000);
		DistanceDigit1000 = (int)Mathf.Floor(SpinScore % 10000 / 1000);
		DistanceDigit100 = (int)Mathf.Floor(SpinScore % 10000 % 1000 / 100);
		DistanceDigit10 = (int)Mathf.Floor(SpinScore % 10000 % 1000 % 100 / 10);
		DistanceDigit1 = (int)Mathf.Floor(SpinScore % 10000 % 1000 % 100 % 10);
		setRecord(DistanceDigit10000, DistanceDigit1000, DistanceDigit100, DistanceDigit10, DistanceDigit1);
	}

	/// <summary>
	/// Each call uses up one of TotalTrigger1, 2 or 3, in that order. When isRand is not −1, it
	/// first adds the current SpinScore to spinSum, updates the total digits and replays the record
	/// clip from frame 3. A call with −1 still uses up a trigger. The third trigger sets
	/// remainingSeconds to −1, and Update then calls finish.
	/// </summary>
	public virtual void setRecordTotal(int isRand)
	{
		if(!TotalTrigger1 && !TotalTrigger2 && !TotalTrigger3)
		{
			return;
		}
		if(isRand != -1)
		{
			spinSum += SpinScore;
			SpinTotalDigit10000 = (int)Mathf.Floor(spinSum / 10000);
			SpinTotalDigit1000 = (int)Mathf.Floor(spinSum % 10000 / 1000);
			SpinTotalDigit100 = (int)Mathf.Floor(spinSum % 10000 % 1000 / 100);
			SpinTotalDigit10 = (int)Mathf.Floor(spinSum % 10000 % 1000 % 100 / 10);
			SpinTotalDigit1 = (int)Mathf.Floor(spinSum % 10000 % 1000 % 100 % 10);
			int[] digRecord = new int[] {SpinTotalDigit10000, SpinTotalDigit1000, SpinTotalDigit100, SpinTotalDigit10, SpinTotalDigit1};
			int i = 0;
			for(; i < aryNumRecTotal.Length; i++)
			{
				if(digRecord[i] == 0)
				{
					digRecord[i] = 10;
				}
				aryNumRecTotal[i].gotoAndStop(digRecord[i]);
			}
			record.gotoAndPlay(3);
		}
		if(TotalTrigger1)
		{
			TotalTrigger1 = false;
		}
		else if(TotalTrigger2)
		{
			TotalTrigger2 = false;
		}
		else if(TotalTrigger3)
		{
			TotalTrigger3 = false;
			timerval.remainingSeconds = -1;
		}
	}

	/// <summary>
	/// The digits are stored and the addcoin animation restarts. The panel itself is updated later,
	/// when Update sees addcoin pass frame 60 and calls setCoinNum.
	/// </summary>
	public virtual void setCube(int c100, int c10, int c1)
	{
		coinAry = (UnityScript.Lang.Array)(System.Array)new int[] {c100, c10, c1};
		addcoinnum.gotoAndStop(1);
		addcoin.gotoAndPlay(1);
	}

	/// <summary>
	/// A zero hundreds digit shows frame 11, and other zeros show frame 10. The zeros are
	/// overwritten inside coinAry itself.
	/// </summary>
	public virtual void setCoinNum()
	{
		int i = 0;
		for(; i < aryNumCube.Length; i++)
		{
			if(RuntimeServices.EqualityOperator(coinAry[i], 0))
			{
				if(i == 0)
				{
					coinAry[i] = 11;
				}
				else
				{
					coinAry[i] = 10;
				}
			}
			aryNumCube[i].gotoAndStop(coinAry[i]);
		}
	}

	/// <summary>
	/// True when the ollie button is on frame 1 (neither gotBonus[0] nor gotBonus[8] set in Start)
	/// on the tutorial, sunny or downhill park.
	/// </summary>
	public virtual bool isLongPush()
	{
		return btn_ollie.currentFrame == 1 && (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_TUTOR || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SUNNY || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_DOWNHILL);
	}
	
	/// <summary>
	/// On other parks the request is ignored. Otherwise Update adds the hint on its next run.
	/// </summary>
	public virtual void putLongPush()
	{
		if(ClothingShopMenu.desidePark != ClothingShopMenu.DESIDE_TUTOR && ClothingShopMenu.desidePark != ClothingShopMenu.DESIDE_SUNNY && ClothingShopMenu.desidePark != ClothingShopMenu.DESIDE_DOWNHILL)
		{
			return;
		}
		flgPutLongPush = true;
	}

	public virtual void hideLongPush()
	{
		flgHideLongPush = true;
	}

	/// <summary>
	/// Only score attack and the tutorial show the score panel, and every zero digit shows frame
	/// 10.
	/// </summary>
	public virtual void setScore(int s10000, int s1000, int s100, int s10, int s1)
	{
		if(mode == "scoreattack" || mode == "tutorial")
		{
			int[] digScore = new int[] {s10000, s1000, s100, s10, s1};
			int i = 0;
			for(; i < aryNumScore.Length; i++)
			{
				if(digScore[i] == 0)
				{
					digScore[i] = 10;
				}
				aryNumScore[i].gotoAndStop(digScore[i]);
			}
		}
	}

	/// <summary>
	/// The scorecoin frame picks the layout: 4 for timeattack, 3 for across, 2 for downhill, 1
	/// otherwise. Across and downhill ignore the arguments and use the stored distance or
	/// spin-total digits. In timeattack the last two digits go to res_num_score10t and
	/// res_num_score1t instead of the regular tens and ones clips.
	/// </summary>
	public virtual void setResultScore(int s10000, int s1000, int s100, int s10, int s1)
	{
		if(mode == "timeattack")
		{
			scorecoin.gotoAndStop(4);
		}
		else if(mode == "across")
		{
			scorecoin.gotoAndStop(3);
		}
		else if(mode == "downhill")
		{
			scorecoin.gotoAndStop(2);
		}
		else
		{
			scorecoin.gotoAndStop(1);
		}
		int[] digScore = new int[] {s10000, s1000, s100, s10, s1};
		if(mode == "across")
		{
			digScore = new int[] {DistanceDigit10000, DistanceDigit1000, DistanceDigit100, DistanceDigit10, DistanceDigit1};
		}
		else if(mode == "downhill")
		{
			digScore = new int[] {SpinTotalDigit10000, SpinTotalDigit1000, SpinTotalDigit100, SpinTotalDigit10, SpinTotalDigit1};
		}
		int i = 0;
		for(; i < aryResNumScore.Length; i++)
		{
			if(digScore[i] == 0)
			{
				digScore[i] = 10;
			}
			if(mode == "timeattack" &&  i == 3)
			{
				res_num_score10t.gotoAndStop(digScore[i]);
			}
			else if(mode == "timeattack" && i == 4)
			{
				res_num_score1t.gotoAndStop(digScore[i]);
			}
			else
			{
				aryResNumScore[i].gotoAndStop(digScore[i]);
			}
		}
	}

	/// <summary>
	/// With a zero hundreds digit, the digits shift one place left and the ones position gets frame
	/// 11. Examples: (0, 4, 5) shows 4, 5, 11. (1, 0, 3) shows 1, 10, 3. (0, 0, 7) shows 10, 7, 11.
	/// "allcoin" writes to the bonus-coin digits and picks allcoin frame 3 when all three are zero.
	/// Any other type writes to the normal coin digits, and "eventafter" selects res_ptc frame 2.
	/// </summary>
	public virtual void setResultCoin(int c100, int c10, int c1, string type)
	{
		int frame100 = c100;
		int frame10 = c10;
		int frame1 = c1;
		if(c100 == 0)
		{
			frame100 = c10;
			frame10 = c1;
			frame1 = 11;
		}
		if(frame100 == 0)
		{
			frame100 = 10;
		}
		if(frame10 == 0)
		{
			frame10 = 10;
		}
		if(frame1 == 0)
		{
			frame1 = 10;
		}
		if(type == "allcoin")
		{
			if(c100 == 0 && c10 == 0 && c1 == 0)
			{
				allcoin.gotoAndStop(3);
			}
			else
			{
				allcoin.gotoAndStop(2);
			}
			aryResNumBCoin[0].gotoAndStop(frame100);
			aryResNumBCoin[1].gotoAndStop(frame10);
			aryResNumBCoin[2].gotoAndStop(frame1);
		}
		else
		{
			if(type == "eventafter")
			{
				res_ptc.gotoAndStop(2);
			}
			else
			{
				res_ptc.gotoAndStop(1);
			}
			aryResNumCoin[0].gotoAndStop(frame100);
			aryResNumCoin[1].gotoAndStop(frame10);
			aryResNumCoin[2].gotoAndStop(frame1);
		}
	}

	/// <summary>
	/// The class is looked up by a different ClothingShopMenu rule for each mode, shown as the
	/// frame of res_class and also returned.
	/// </summary>
	public virtual int setResultClass(int scorenum)
	{
		int cls = 1;
		if(mode == "timeattack")
		{
			cls = ClothingShopMenu.isClassTime(scorenum);
		}
		else if(mode == "across")
		{
			cls = ClothingShopMenu.isClassAcross(scorenum);
		}
		else if(mode == "downhill")
		{
			cls = ClothingShopMenu.isClassDown(scorenum);
		}
		else
		{
			cls = ClothingShopMenu.isClass(scorenum);
		}
		res_class.gotoAndStop(cls);
		return cls;
	}

	/// <summary>
	/// Nothing is shown in the timed modes, for counts below 1, or during a tumble. A count of 1
	/// shows only with a flgMoreRail or flgSmooth flag, using comboNum frame 11. Counts 2 to 10 use
	/// their own frame, and higher counts stay on 10. flgMoreRail is used up here. While comboText
	/// is on frame 3, the other texts do not replace it.
	/// </summary>
	public virtual void setCombination(int comboCount)
	{
		if(mode == "timeattack" || mode == "across" || mode == "downhill")
		{
			return;
		}
		if(comboCount < 1 || skaterval.SkaterModel.GetComponent<Animation>()["tumble"].enabled)
		{
			return;
		}
		if(comboCount == 1 && !scoreval.flgMoreRail && !scoreval.flgSmooth)
		{
			return;
		}
		if(comboCount == 1)
		{
			if(scoreval.flgMoreRail || scoreval.flgSmooth)
			{
				comboNum.gotoAndStop(11);
			}
		}
		else if(comboCount > 1 && comboCount <= 10)
		{
			comboNum.gotoAndStop(comboCount);
		}
		else if(comboCount > 10)
		{
			comboNum.gotoAndStop(10);
		}
		if(scoreval.flgMoreRail)
		{
			comboText.gotoAndStop(2);
			scoreval.flgMoreRail = false;
		}
		else if(scoreval.flgSmooth && comboCount == 1 && comboText.currentFrame != 3)
		{
			comboText.gotoAndStop(6);
		}
		else if(scoreval.flgSmooth && comboCount > 1 && comboText.currentFrame != 3)
		{
			comboText.gotoAndStop(5);
		}
		else if(comboText.currentFrame != 3)
		{
			comboText.gotoAndStop(1);
		}
		combination.gotoAndPlay(1);
	}

	/// <summary>
	/// Scores with zero in both leading places play the small clip. Leading zeros, up to the tens
	/// place, show frame 11, and inner zeros show 10. Example: (0, 0, 1, 2, 5) shows 11, 11, 1, 2,
	/// 5, and (0, 0, 0, 5, 0) shows 11, 11, 11, 5, 10. Larger scores play the big clip, which
	/// blanks only a zero ten-thousands digit: (0, 1, 2, 3, 4) shows 11, 1, 2, 3, 4. big == 1
	/// switches the big-air label on in both clips.
	/// </summary>
	public virtual void setAdd(int a10000, int a1000, int a100, int a10, int a1, int big)
	{
		if(mode == "timeattack" || mode == "across" || mode == "downhill")
		{
			return;
		}
		int[] digAdd = new int[] {a10000, a1000, a100, a10, a1};
		if(digAdd[0] == 0 && digAdd[1] == 0)
		{
			digAdd[0] = 11;
			digAdd[1] = 11;
			if(digAdd[2] == 0)
			{
				digAdd[2] = 11;
				if(digAdd[3] == 0)
				{
					digAdd[3] = 11;
				}
			}
			for (int i = 0; i < 5; i++)
			{
				if(digAdd[i] == 0)
				{
					digAdd[i] = 10;
				}
				aryNumAdd[i].gotoAndStop(digAdd[i]);
			}
			addscore.gotoAndPlay(1);
		}
		else
		{
			if(digAdd[0] == 0)
			{
				digAdd[0] = 11;
			}
			for(int i = 0; i < 5; i++)
			{
				if(digAdd[i] == 0)
				{
					digAdd[i] = 10;
				}
				aryNumAddBig[i].gotoAndStop(digAdd[i]);
			}
			addscorebig.gotoAndPlay(1);
		}
		if(big == 1)
		{
			bigair.gotoAndStop(2);
			bigairbig.gotoAndStop(2);
		}
		else
		{
			bigair.gotoAndStop(1);
			bigairbig.gotoAndStop(1);
		}
	}

	public virtual void stopAdd()
	{
		if(mode == "timeattack" || mode == "across" || mode == "downhill")
		{
			return;
		}
		addscore.gotoAndStop(1);
		addscorebig.gotoAndStop(1);
	}

	/// <summary>
	/// Both clips rest on frame 1 after stopAdd, so a result of 1 means neither clip has moved past
	/// its first frame.
	/// </summary>
	public virtual int getMcFrameAdd()
	{
		return Mathf.Max(addscore.currentFrame, addscorebig.currentFrame);
	}

	/// <summary>
	/// Shows the window on frame 1 and plays the background, and stops the skater. Update switches
	/// to page frm once the background reaches frame 15.
	/// </summary>
	public virtual void putTutorWindow(int frm)
	{
		tutorial.x = x_tutorial;
		tutorial.gotoAndStop(1);
		tutor_bg.gotoAndPlay(1);
		skaterval.Skater.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
		skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		tut_frm = frm;
	}

	/// <summary>
	/// Frame 9 is the page that Update counts down with okcnt and then closes. It is also the only
	/// tutorial page that does not block touches.
	/// </summary>
	public virtual void putOK()
	{
		tutorial.x = x_tutorial;
		tutorial.gotoAndStop(9);
	}

	public virtual void removeTutorWindow()
	{
		tutorial.x = 10000;
		tutorial.gotoAndStop(1);
		tutor_bg.gotoAndStop(1);
	}
		
	public virtual void onTutorialDown(MouseEvent e)
	{
		flgTapTutor = true;
	}

	/// <summary>
	/// Only acts on a press that began on the tutorial and after the intro has settled on frame 15.
	/// Page 2 advances to 3, page 3 to 4, and any other page closes the window.
	/// </summary>
	public virtual void onTutorialUp(MouseEvent e)
	{
		if(!flgTapTutor)
		{
			return;
		}
		flgTapTutor = false;
		if(tutor_bg.currentFrame == 15)
		{
			if(tutorial.currentFrame == 2)
			{
				tutorial.gotoAndStop(3);
			}
			else if(tutorial.currentFrame == 3)
			{
				tutorial.gotoAndStop(4);
			}
			else
			{
				removeTutorWindow();
			}
		}
	}

	/// <summary>
	/// The HUD clips are parked and removed, and the result clip starts playing at x_result.
	/// Because result.x no longer equals 10000, Update does not call finish again.
	/// </summary>
	public virtual void finish()
	{
		btn_push.x = 10000;
		btn_ollie.x = 10000;
		scorePanel.x = 10000;
		addscore.x = 10000;
		addscorebig.x = 10000;
		combination.x = 10000;
		time.x = 10000;
		record.x = 10000;
		btn_pause.x = 10000;
		Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
		stage.removeChild(btn_push);
		stage.removeChild(btn_ollie);
		stage.removeChild(scorePanel);
		stage.removeChild(addscore);
		stage.removeChild(addscorebig);
		stage.removeChild(combination);
		stage.removeChild(time);
		stage.removeChild(record);
		stage.removeChild(btn_pause);
		stage.addChild(result);
		result.x = x_result;
		result.gotoAndPlay(1);
	}

	/// <summary>
	/// Taps move the result through its stops. At frame 78 the bonus is set up and playback jumps
	/// to 88, but only when the skater is on the ground or the park is across. At frame 103, time
	/// is resumed and playback jumps to 113 together with the items view. On the garden and upper
	/// parks in freeride, any tap removes the items view.
	/// </summary>
	public virtual void onResult(MouseEvent e)
	{
		if(result.currentFrame == 78)
		{
			if(!skaterval.flgAir || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_ACROSS)
			{
				setBonus();
				result.gotoAndPlay(88);
			}
		}
		else if(result.currentFrame == 103)
		{
			if(Time.timeScale == 0)
			{
				Time.timeScale = 1;
			}
			result.gotoAndPlay(113);
			items_view.gotoAndPlay(1);
		}
		if(ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_GARDEN || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER)
		{
			if (mode == "freeride")
			{
				Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
				stage.removeChild(items_view);
			}
		}
		// Covers across mode when the result is still on frame 78 after the branch above.
		if(result.currentFrame == 78 && mode == "across")
		{
			result.gotoAndPlay(88);
		}
	}

	/// <summary>
	/// isBonus is checked first, and isEventBonus only when isBonus matches no listed value (such
	/// as its default −1, or 19). Trick cases place the skater, reset the model's x scale to 1 and
	/// name flgPauseAnm, and most of them start an ollie with an upward force. Update then freezes
	/// the scene once the count for that name is reached. Item cases call setItemResult with an
	/// item index instead.
	/// </summary>
	public virtual void setBonus()
	{
		if(isBonus == 0)
		{
			res_bonus.gotoAndStop(1);
			skaterval.Skater.transform.position = new Vector3(45.044f, 13.2f, 65.605f);
			skaterval.Skater.transform.rotation = Quaternion.Euler(0, 0, 0);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			skaterval.flgTrgOllie = skaterval.TRIGGER_OLLIEFRONT;
			flgPauseAnm = "flip";
			skaterval.ollie();
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 1)
		{
			res_bonus.gotoAndStop(2);
			skaterval.Skater.transform.position = new Vector3(52.13214f, 6.70024f, 59.90308f);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "nose";
			skaterval.ollie();
			skaterval.Skater.GetComponent<Rigidbody>().AddForce(0, 200, 0);
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 2)
		{
			if(GameDataManager.language == "jp")
			{
				res_bonus.gotoAndStop(3);
			}
			else
			{
				res_bonus.gotoAndStop(4);
			}
			skaterval.Skater.transform.position = new Vector3(55, 5.784188f, 31.5466f);
			skaterval.Skater.transform.rotation = Quaternion.Euler(0, 150, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(-1, 0, 0);
			flgPauseAnm = "tailpress";
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 3)
		{
			res_bonus.gotoAndStop(5);
			setItemResult(76);
		}
		else if(isBonus == 4)
		{
			res_bonus.gotoAndStop(6);
			skaterval.Skater.transform.position = new Vector3(49.75492f, 5.131252f, 31.83603f);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "tail";
			skaterval.ollie();
			skaterval.Skater.GetComponent<Rigidbody>().AddForce(0, 200, 0);
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 5)
		{
			if(GameDataManager.language == "jp")
			{
				res_bonus.gotoAndStop(7);
			}
			else
			{
				res_bonus.gotoAndStop(8);
			}
			skaterval.Skater.transform.position = new Vector3(67.88303f, 2.672087f, 49.536f);
			skaterval.Skater.transform.rotation = Quaternion.Euler(0, 190, 0);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(-1, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "nosepress";
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 6)
		{
			res_bonus.gotoAndStop(9);
			setItemResult(52);
		}
		else if(isBonus == 7)
		{
			res_bonus.gotoAndStop(10);
			skaterval.Skater.transform.position = new Vector3(68.057f, 5.52f, 64.68f);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "method";
			skaterval.ollie();
			skaterval.Skater.GetComponent<Rigidbody>().AddForce(0, 200, 0);
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 8)
		{
			res_bonus.gotoAndStop(11);
			skaterval.Skater.transform.position = new Vector3(68.057f, 5.52f, 64.68f);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			skaterval.flgTrgOllie = skaterval.TRIGGER_OLLIEFRONTLEFT;
			flgPauseAnm = "3dtrick";
			skaterval.ollie();
			skaterval.Skater.GetComponent<Rigidbody>().AddForce(0, 300, 0);
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 9)
		{
			res_bonus.gotoAndStop(12);
			setItemResult(104);
		}
		else if(isBonus == 10)
		{
			// The water-out overlay is cleared before the bonus starts, because while it is shown
			// Update ignores input.
			endWaterout();
			if(GameDataManager.language == "jp")
			{
				res_bonus.gotoAndStop(13);
			}
			else
			{
				res_bonus.gotoAndStop(14);
			}
			skaterval.Skater.transform.position = new Vector3(13, 5.8f, 165);
			skaterval.Skater.transform.rotation = Quaternion.Euler(0, 90, 0);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "christair";
			skaterval.ollie();
			skaterval.Skater.GetComponent<Rigidbody>().AddForce(0, 500, 0);
			skatercameraval.setBonusOrientation();
			// The rotation is set again after setBonusOrientation, so the skater ends up facing
			// 270 degrees rather than the 90 used above.
			skaterval.Skater.transform.rotation = Quaternion.Euler(0, 270, 0);
		}
		else if(isBonus == 11)
		{
			endWaterout();
			if(GameDataManager.language == "jp")
			{
				res_bonus.gotoAndStop(15);
			}
			else
			{
				res_bonus.gotoAndStop(16);
			}
			skaterval.Skater.transform.position = new Vector3(133.8741f, 2.473216f, 98.75568f);
			skaterval.Skater.transform.rotation = Quaternion.Euler(0, 0, 0);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(-1, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "sitting";
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 12)
		{
			endWaterout();
			res_bonus.gotoAndStop(5);
			setItemResult(116);
		}
		else if(isBonus == 13)
		{
			res_bonus.gotoAndStop(17);
			skaterval.Skater.transform.position = new Vector3(150, 1.3f, 70);
			skaterval.Skater.transform.rotation = Quaternion.Euler(0, 135, 0);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "kick";
			skaterval.ollie();
			skaterval.Skater.GetComponent<Rigidbody>().AddForce(0, 300, 0);
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 14)
		{
			if(GameDataManager.language == "jp")
			{
				res_bonus.gotoAndStop(18);
			}
			else
			{
				res_bonus.gotoAndStop(19);
			}
			skaterval.Skater.transform.position = new Vector3(113.794f, 3.55f, 73.338f);
			skaterval.Skater.transform.rotation = Quaternion.Euler(0, 30, 0);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(-1, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "lie";
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 15)
		{
			res_bonus.gotoAndStop(20);
			setItemResult(117);
		}
		else if(isBonus == 16)
		{
			res_bonus.gotoAndStop(21);
			skaterval.Skater.transform.position = new Vector3(161.27f, 26.65f, 119.32f);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "double";
			skaterval.ollie();
			skaterval.Skater.GetComponent<Rigidbody>().AddForce(0, 300, 0);
		}
		else if(isBonus == 17)
		{
			res_bonus.gotoAndStop(22);
			skaterval.Skater.transform.position = new Vector3(161.27f, 26.65f, 119.32f);
			skaterval.Skater.transform.rotation = Quaternion.Euler(0, 90, 0);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "monster";
			skaterval.ollie();
			skaterval.Skater.GetComponent<Rigidbody>().AddForce(0, 300, 0);
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 18)
		{
			res_bonus.gotoAndStop(12);
			setItemResult(118);
		}
		else if(isBonus == 20)
		{
			res_bonus.gotoAndStop(23);
			skaterval.Skater.transform.position = new Vector3(197, 7.5f, 198);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "longflip";
			skaterval.ollie();
			skaterval.Skater.GetComponent<Rigidbody>().AddForce(0, 300, 0);
		}
		else if(isBonus == 21)
		{
			if(GameDataManager.language == "jp")
			{
				res_bonus.gotoAndStop(24);
			}
			else
			{
				res_bonus.gotoAndStop(25);
			}
			skaterval.Skater.transform.position = new Vector3(197, 8.66f, 201.818f);
			skaterval.Skater.GetComponent<Rigidbody>().velocity = new Vector3(-1, 0, 0);
			Vector3 vec3 = skaterval.SkaterModel.transform.localScale;
			vec3.x = 1;
			skaterval.SkaterModel.transform.localScale = vec3;
			flgPauseAnm = "railrun";
			skatercameraval.setBonusOrientation();
		}
		else if(isBonus == 22)
		{
			res_bonus.gotoAndStop(26);
			setItemResult(154);
		}
		else if(isEventBonus == 0)
		{
			res_bonus.gotoAndStop(27);
			setItemResult(77);
		}
		else if(isEventBonus == 1)
		{
			res_bonus.gotoAndStop(27);
			setItemResult(97);
		}
		else if(isEventBonus == 2)
		{
			res_bonus.gotoAndStop(27);
			setItemResult(41);
		}
		else if(isEventBonus == 3)
		{
			res_bonus.gotoAndStop(27);
			setItemResult(161);
		}
		else if(isEventBonus == 4)
		{
			res_bonus.gotoAndStop(27);
			setItemResult(162);
		}
		else if(isEventBonus == 5)
		{
			res_bonus.gotoAndStop(27);
			setItemResult(163);
		}
		else if(isEventBonus == 6)
		{
			res_bonus.gotoAndStop(27);
			setItemResult(119);
		}
		else if(isEventBonus == 7)
		{
			res_bonus.gotoAndStop(27);
			setItemResult(164);
		}
	}

	/// <summary>
	/// Adds the items view and loads the texture named by viewItemTexAry[id] from Resources under
	/// "ui/itemview/". The instantiated copy is drawn into a 500×500 rectangle with the full UV
	/// range, and the three stat digits for the same id are filled in.
	/// </summary>
	public virtual void setItemResult(int id)
	{
		Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
		stage.addChild(items_view);
		items_view.gotoAndStop(10);
		items_view_item.graphics.clear();
		Texture tex
			= (Texture) Object.Instantiate(Resources.Load("ui/itemview/" + GameDataManager.viewItemTexAry[id]));
		items_view_item.graphics.drawRectUV(
			tex,
			new Rect(0, 0, 1, 1),
			new Rect(0, 0, 500, 500));
		setViewParam(id);
	}

	/// <summary>
	/// Each of the three item parameters becomes three frame values through paramToFrameView. Index
	/// 0 of each result goes to the hundreds clip, because the view arrays are ordered hundreds
	/// first.
	/// </summary>
	public virtual void setViewParam(int id)
	{
		float pushParam = GameDataManager.itemParam[id, 0];
		float ollieParam = GameDataManager.itemParam[id, 1];
		float spinParam = GameDataManager.itemParam[id, 2];
		float[] pushValAry = ClothingShopMenu.paramToFrameView(pushParam);
		float[] ollieValAry = ClothingShopMenu.paramToFrameView(ollieParam);
		float[] spinValAry = ClothingShopMenu.paramToFrameView(spinParam);
		for(int i = 0; i < 3; i++)
		{
			ClothingShopMenu.setParamFrame(aryNumPushView[i], pushValAry[i]);
			ClothingShopMenu.setParamFrame(aryNumOllieView[i], ollieValAry[i]);
			ClothingShopMenu.setParamFrame(aryNumSpinView[i], spinValAry[i]);
		}
	}

	public virtual int getResultFrame()
	{
		return result.currentFrame;
	}

	/// <summary>
	/// spd 0 stops on the frame, spd 1 plays from it, and any other value does nothing.
	/// </summary>
	public virtual void setResultFrame(int frm, int spd)
	{
		if(spd == 0)
		{
			result.gotoAndStop(frm);
		}
		else if(spd == 1)
		{
			result.gotoAndPlay(frm);
		}
	}

	public virtual int getWateroutFrame()
	{
		return waterout.currentFrame;
	}
	
	/// <summary>
	/// While waterout.x equals x_pause, Update ignores touch input until endWaterout parks the clip
	/// again.
	/// </summary>
	public virtual void startWaterout()
	{
		waterout.x = x_pause;
		waterout.gotoAndPlay(1);
	}

	public virtual void endWaterout()
	{
		waterout.gotoAndStop(1);
		waterout.x = 10000;
	}

	/// <summary>
	/// Holds the overlay on frame 32 while it stays shown.
	/// </summary>
	public virtual void stopWaterout()
	{
		waterout.gotoAndStop(32);
	}

	public virtual int getFalloutFrame()
	{
		return fallout.currentFrame;
	}

	/// <summary>
	/// Shows the fallout overlay, which blocks input in Update the same way as waterout until
	/// endFallout.
	/// </summary>
	public virtual void startFallout()
	{
		fallout.x = x_pause;
		fallout.gotoAndPlay(1);
	}
	
	public virtual void endFallout()
	{
		fallout.gotoAndStop(1);
		fallout.x = 10000;
	}

	/// <summary>
	/// Removes the gameplay clips from the stage and unloads their SWFs. The longpush and tutorial
	/// files unloaded depend on the language, matching the ones Start loaded.
	/// </summary>
	public virtual void unloadSkateTexture()
	{
		Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
		stage.removeChild(btn_push);
		stage.removeChild(btn_ollie);
		stage.removeChild(scorePanel);
		stage.removeChild(addscore);
		stage.removeChild(addscorebig);
		stage.removeChild(combination);
		stage.removeChild(time);
		stage.removeChild(record);
		stage.removeChild(countdown);
		stage.removeChild(pause);
		stage.removeChild(btn_pause);
		stage.removeChild(waterout);
		stage.removeChild(fallout);
		stage.removeChild(load_bundle);
		stage.removeChild(longpush);
		stage.removeChild(tutorial);
		stage.removeChild(result);
		stage.removeChild(items_view);
		MovieClipPlayer.unloadSwf("swf/btn_push.swf");
		MovieClipPlayer.unloadSwf("swf/btn_ollie.swf");
		MovieClipPlayer.unloadSwf("swf/score.swf");
		MovieClipPlayer.unloadSwf("swf/addscore.swf");
		MovieClipPlayer.unloadSwf("swf/addscore_big.swf");
		MovieClipPlayer.unloadSwf("swf/combination.swf");
		MovieClipPlayer.unloadSwf("swf/time.swf");
		MovieClipPlayer.unloadSwf("swf/record.swf");
		MovieClipPlayer.unloadSwf("swf/countdown.swf");
		MovieClipPlayer.unloadSwf("swf/pause.swf");
		MovieClipPlayer.unloadSwf("swf/btn_pause.swf");
		MovieClipPlayer.unloadSwf("swf/waterout.swf");
		MovieClipPlayer.unloadSwf("swf/blackout.swf");
		MovieClipPlayer.unloadSwf("swf/load_bundle.swf");
		if(GameDataManager.language == "jp")
		{
			MovieClipPlayer.unloadSwf("swf/longpush.swf");
			MovieClipPlayer.unloadSwf("swf/tutorial.swf");
		}
		else
		{
			MovieClipPlayer.unloadSwf("swf/longpush_us.swf");
			MovieClipPlayer.unloadSwf("swf/tutorial_us.swf");
		}
		MovieClipPlayer.unloadSwf("swf/result.swf");
		MovieClipPlayer.unloadSwf("swf/seeitems_view.swf");
	}

	public virtual void Main()
	{
	}
}
