/*
 * Declares the scene references, SWF MovieClip handles and shared state for a shop and menu screen
 * built on pumpkin.display MovieClips, with Unity objects for a skater's wear and a box model
 * alongside them. Instance fields are assigned through the inspector, while the static fields
 * (layout values, sequence codes, page identifiers and several flags) are shared by every
 * instance. The static SEQUENCE starts at SEQ_SKATE_PARK_IN_INIT, and desidePark and desideMode
 * start at DESIDE_NONE and DESIDE_FREE. Awake runs once per component when Unity creates it: it
 * resets a few flags, restores the time scale, finds and silences the background music source and
 * fetches the AdClient on the same GameObject.
 */
using UnityEngine;
using System;
using pumpkin.display;

[Serializable]
public partial class ClothingShopMenu : MonoBehaviour
{
    // GameObject
    public AdClient Adc;

    public Stage stage;
    public GameObject skater_wear;
    public GameObject box_model;
    public GameObject soundObj;
    public Material boxMat;
    public Color boxColor100;
    public Color boxColor1000;
    public UiSoundPlayer otoui;
    /// <summary>
    /// Public and serializable, but Awake replaces it with a lookup by object name, so any
    /// reference set in the inspector is discarded at startup.
    /// </summary>
    public AudioSource bgmAudioSource;

    // ゲーム画面レイアウトに使うパラメータ
    [System.NonSerialized]
    public static float displayWidth;
    /// <summary>
    /// Static, so one value is shared by every instance of this class; the NonSerialized attribute
    /// keeps it out of Unity's saved data.
    /// </summary>
    [System.NonSerialized]
    public static float displayHeight;
    [System.NonSerialized]
    public static float ajustScale;
    /// <summary>
    /// Instance layout values like this one are serialized and come from the inspector, unlike the
    /// static layout values around them.
    /// </summary>
    public float tabAreaHeightOrigin;
    public float oneHeadHeight;
    [System.NonSerialized]
    public static float ajustTop;
    [System.NonSerialized]
    public static float ajustTopHead;
    [System.NonSerialized]
    public static bool FLG_YETBG = false;
    [System.NonSerialized]
    public static bool FLG_YETBG_AJUST = false;
    /// <summary>
    /// Each FLG_YET_* flag starts false and is static, so a value set anywhere is seen by every
    /// instance; the five category flags line up with mat_shirts, mat_cap, mat_pants, mat_board and
    /// mat_shoes.
    /// </summary>
    [System.NonSerialized]
    public static bool FLG_YET_SHIRTS = false;
    [System.NonSerialized]
    public static bool FLG_YET_CAP = false;
    [System.NonSerialized]
    public static bool FLG_YET_PANTS = false;
    [System.NonSerialized]
    public static bool FLG_YET_BOARD = false;
    [System.NonSerialized]
    public static bool FLG_YET_SHOES = false;
    [System.NonSerialized]
    public static bool FLG_YET_RESET = false;
    /// <summary>
    /// Static texture index, starting at 0.
    /// </summary>
    [System.NonSerialized]
    public static int texID = 0;

    public MovieClip covertop;
    public MovieClip coverbottom;

    // SWF連携用の変数定義
    public MovieClip header_bg;
    public MovieClip header_status;
    public MovieClip header_coin;
    public MovieClip header_sound;
    public MovieClip tab;
    public MovieClip tab_skate;
    public MovieClip tab_event;
    public MovieClip tab_shop;
    public MovieClip tab_profile;
    public MovieClip park;
    public MovieClip parkevent;
    public MovieClip tutorial;
    public MovieClip sunnypark;
    public MovieClip nightroof;
    public MovieClip bigfloor;
    public MovieClip seadeck;
    public MovieClip steel;
    public MovieClip garden;
    public MovieClip upper;
    public MovieClip timeattack;
    public MovieClip acrossthedeck;
    public MovieClip downhillspin;
    public MovieClip tutor_class;
    public MovieClip sunny_class;
    public MovieClip night_class;
    public MovieClip big_class;
    public MovieClip sea_class;
    public MovieClip steel_class;
    public MovieClip garden_class;
    public MovieClip upper_class;
    public MovieClip timeattack_class;
    public MovieClip across_class;
    public MovieClip downhill_class;
    /// <summary>
    /// Digit arrays get fixed default lengths here, five for most courses and four for
    /// aryNumRecordAcross. Because these are public serialized fields, an array saved in the
    /// inspector replaces the default.
    /// </summary>
    public MovieClip[] aryNumScoreTutor = new MovieClip[5];
    public MovieClip[] aryNumScoreSunny = new MovieClip[5];
    public MovieClip[] aryNumScoreNight = new MovieClip[5];
    public MovieClip[] aryNumScoreBig = new MovieClip[5];
    public MovieClip[] aryNumScoreSea = new MovieClip[5];
    public MovieClip[] aryNumScoreSteel = new MovieClip[5];
    public MovieClip[] aryNumScoreGarden = new MovieClip[5];
    public MovieClip[] aryNumScoreUpper = new MovieClip[5];
    public MovieClip[] aryNumRecordTime = new MovieClip[5];
    public MovieClip[] aryNumRecordAcross = new MovieClip[4];
    public MovieClip[] aryNumRecordDown = new MovieClip[5];

    public MovieClip setname;
    public MovieClip[] aryNameN = new MovieClip[5];
    public MovieClip[] aryNameW = new MovieClip[5];
    public MovieClip[] aryNameU = new MovieClip[5];
    public MovieClip[] aryNameD = new MovieClip[5];
    public MovieClip nameText;
    public MovieClip nameOkBtn;

    public MovieClip ranking;
    /// <summary>
    /// Unity does not serialize multidimensional arrays, so this 11 by 21 grid always keeps the
    /// size given here. Its first dimension matches the 11 entries of aryRankDot.
    /// </summary>
    public MovieClip[,] aryRankN = new MovieClip[11, 21];
    public MovieClip[] aryRankAll = new MovieClip[6];
    public MovieClip[] aryRankDot = new MovieClip[11];
    public MovieClip rankCursor;

    public MovieClip achieve;
    public MovieClip ach_motion;
    public MovieClip ach_gauge;
    public MovieClip ach_num1;
    public MovieClip ach_num10;
    public MovieClip ach_num100;

    public MovieClip mode;
    public MovieClip mode_motion;
    public MovieClip mode_bmotion;
    public MovieClip mode_bcmotion;
    public MovieClip mode_bcm_t;
    public MovieClip mode_bcm_n;
    public MovieClip boost;
    public MovieClip mode_free;
    public MovieClip mode_score;
    public MovieClip mode_start;
    public MovieClip got_t;
    public MovieClip got_b;
    public MovieClip got_a;
    public MovieClip got_s;
    public MovieClip rank_btn;

    public MovieClip box_select;
    public MovieClip box100;
    public MovieClip box1000;
    public MovieClip buycoin;
    public MovieClip adc_panel;

    public MovieClip box100_get;
    public MovieClip box100_see;
    public MovieClip box1000_get;
    public MovieClip box1000_see;

    public MovieClip coin_select;
    public MovieClip coin_bar_ads;
    public MovieClip coin_bar_a;
    public MovieClip coin_bar_b;
    public MovieClip coin_bar_c;
    public MovieClip coin_bar_d;

    public MovieClip items_view;
    public MovieClip motion_items_view;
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

    public MovieClip items_list;
    public MovieClip items_list_motion;
    public MovieClip items_list_scroll;
    public MovieClip items_list_tex;
    /// <summary>
    /// Default length of 88 icon slots; a serialized value saved for this field takes its place.
    /// </summary>
    public MovieClip[] aryItemsIcon = new MovieClip[88];

    public MovieClip uid;
    public MovieClip material_select;
    public MovieClip mat_shirts;
    public MovieClip mat_cap;
    public MovieClip mat_pants;
    public MovieClip mat_board;
    public MovieClip mat_shoes;
    /// <summary>
    /// Ten slots per material category, one array for each of the five category clips above.
    /// </summary>
    public MovieClip[] mat_shirts_ary = new MovieClip[10];
    public MovieClip[] mat_cap_ary = new MovieClip[10];
    public MovieClip[] mat_pants_ary = new MovieClip[10];
    public MovieClip[] mat_board_ary = new MovieClip[10];
    public MovieClip[] mat_shoes_ary = new MovieClip[10];

    public MovieClip texture_select;
    public MovieClip tex_motion;
    public MovieClip tex_scroll;
    /// <summary>
    /// tex_btn_ary and the first dimension of tex_btn_param_ary are both 30, so an index valid for
    /// one is valid for the other. The 2D array is not serialized by Unity and keeps its 30 by 10
    /// size.
    /// </summary>
    public MovieClip[] tex_btn_ary = new MovieClip[30];
    public MovieClip[,] tex_btn_param_ary = new MovieClip[30, 10];

    public MovieClip command_select;
    public MovieClip com_motion;
    public MovieClip com_ok;
    public MovieClip com_equip;
    public MovieClip com_recycle;
    public MovieClip com_sell;

    public MovieClip box_get;
    /// <summary>
    /// Static, so this clip is not set from the inspector and must be assigned in code.
    /// </summary>
    [System.NonSerialized]
    public static MovieClip loading;

    // ゲーム終了画面表示用
    [System.NonSerialized]
    public static MovieClip select_lang = null;
    public MovieClip load_scene;
    public MovieClip quit;
    public MovieClip quit_yes;
    public MovieClip quit_no;
    public MovieClip quit_ok;
    public MovieClip quit_off;
    public MovieClip quit_on;

    // Sequence: Skate Park
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_IN = 100;
    /// <summary>
    /// Sequence codes are static ints rather than constants, so they can be reassigned at run time.
    /// Their numeric order does not follow screen order: SEQ_SHOP_BOXSELECT_IN is 400 while the
    /// SEQ_SHOP_SEEITEMS codes are 390 to 399. Any range test on these values has to account for
    /// that.
    /// </summary>
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_DEF = 110;
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_TUTOR = 120;
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_SUNNY = 130;
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_NIGHT = 140;
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_BIG = 150;
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_SEA = 160;
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_STEEL = 170;
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_GARDEN = 180;
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_UPPER = 190;
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_OUT = 200;
    // Sequence: Skate Video Game
    [System.NonSerialized]
    public static int SEQ_SKATE_MODE_IN = 210;
    [System.NonSerialized]
    public static int SEQ_SKATE_MODE = 230;
    [System.NonSerialized]
    public static int SEQ_SKATE_MODE_OUT = 250;
    // Sequence: Skate INPUT Name
    [System.NonSerialized]
    public static int SEQ_NAME_IN = 260;
    [System.NonSerialized]
    public static int SEQ_NAME = 265;
    [System.NonSerialized]
    public static int SEQ_NAME_OUT = 269;
    // Sequence: Skate Ranking
    [System.NonSerialized]
    public static int SEQ_RANK_IN = 270;
    [System.NonSerialized]
    public static int SEQ_RANK = 275;
    [System.NonSerialized]
    public static int SEQ_RANK_OUT = 279;
    [System.NonSerialized]
    public static int SEQ_SKATE_DESIDE = 290;
    // Sequence: SHOP
    [System.NonSerialized]
    public static int SEQ_SHOP_DEF = 300;
    [System.NonSerialized]
    public static int SEQ_SHOP_BOX100_CHANGE = 305;
    [System.NonSerialized]
    public static int SEQ_SHOP_BOX1000_CHANGE = 306;
    [System.NonSerialized]
    public static int SEQ_SHOP_BOXSELECT_OUT = 310;
    [System.NonSerialized]
    public static int SEQ_SHOP_COINSELECT_IN = 320;
    [System.NonSerialized]
    public static int SEQ_SHOP_COINSELECT = 340;
    [System.NonSerialized]
    public static int SEQ_SHOP_COINSELECT_OUT = 360;
    [System.NonSerialized]
    public static int SEQ_SHOP_BOXSELECT_IN = 400;
    [System.NonSerialized]
    public static int SEQ_SHOP_SEEITEMS_IN = 390;
    [System.NonSerialized]
    public static int SEQ_SHOP_SEEITEMS = 395;
    [System.NonSerialized]
    public static int SEQ_SHOP_SEEITEMS_OUT = 399;
    [System.NonSerialized]
    public static int SEQ_SHOP_GET = 405;
    [System.NonSerialized]
    public static int SEQ_SHOP_GOT = 407;
    // Sequence: PROFILE
    [System.NonSerialized]
    public static int SEQ_PROFILE_DEF = 420;
    [System.NonSerialized]
    public static int SEQ_PROFILE_MATERIAL_OUT = 430;
    [System.NonSerialized]
    public static int SEQ_PROFILE_MATERIAL_IN = 450;
    [System.NonSerialized]
    public static int SEQ_PROFILE_TEXTURE_OUT = 460;
    [System.NonSerialized]
    public static int SEQ_PROFILE_TEXTURE = 470;
    [System.NonSerialized]
    public static int SEQ_PROFILE_TEXTURE_IN = 480;
    // Sequence: Quit
    [System.NonSerialized]
    public static int SEQ_QUIT = 500;
    // Sequence: Event Park
    [System.NonSerialized]
    public static int SEQ_SKATE_PARK_IN_INIT = 510;
    [System.NonSerialized]
    public static int SEQ_EVENT_PARK_IN = 520;
    [System.NonSerialized]
    public static int SEQ_EVENT_PARK_DEF = 530;
    [System.NonSerialized]
    public static int SEQ_EVENT_PARK_TIMEATTACK = 540;
    [System.NonSerialized]
    public static int SEQ_EVENT_PARK_ACROSS = 550;
    [System.NonSerialized]
    public static int SEQ_EVENT_PARK_DOWNHILL = 560;
    [System.NonSerialized]
    public static int SEQ_EVENT_PARK_OUT = 570;
    // Sequence: Event Video Game
    [System.NonSerialized]
    public static int SEQ_EVENT_MODE_IN = 580;
    [System.NonSerialized]
    public static int SEQ_EVENT_MODE = 590;
    [System.NonSerialized]
    public static int SEQ_EVENT_MODE_OUT = 600;
    /// <summary>
    /// SEQUENCE, declared after this field, is initialised from SEQ_SKATE_PARK_IN_INIT. C# runs
    /// static initialisers in textual order, so moving SEQUENCE above that code would leave it at
    /// 0.
    /// </summary>
    [System.NonSerialized]
    public static int SEQ_EVENT_DESIDE = 610;
    // Current Sequence
    [System.NonSerialized]
    public static int SEQUENCE = SEQ_SKATE_PARK_IN_INIT;

    // UI X/Y Positions
    public float x_uid;
    /// <summary>
    /// Horizontal positions, one per panel clip named in the suffix, set through the inspector.
    /// </summary>
    public float x_park;
    public float x_mode;
    public float x_rank;
    public float x_achieve;
    public float x_box_select;
    public float x_coin_select;
    public float x_items_view;
    public float x_items_view_get;
    public float x_items_list;
    public float x_material_select;
    public float x_texture_select;
    public float x_command_select;
    public float x_box_get;

    public float x_quit;
    [System.NonSerialized]
    public static float x_loading;

    // タップ、スクロール、スナップ的な処理に使うパラメータ
    public float parkFirstTouchY;
    /// <summary>
    /// Starting values for touch-driven scrolling, kept as pairs of a touch Y and a content Y for
    /// the park list, item list and texture list.
    /// </summary>
    public float parkFirstY;
    public float listFirstTouchY;
    public float listFirstY;
    public float texFirstTouchY;
    public float texFirstY;
    public float ratio;
    public float oneTabHeight;
    public float tabWidth;

    // 指定ページの識別値
    [System.NonSerialized]
    public static int DESIDE_NONE = 101;
    /// <summary>
    /// Course identifiers step by 10 from 10 to 80, event courses use 5 to 7, and DESIDE_NONE is
    /// 101, so no course shares a value with the none marker. DESIDE_FREE, DESIDE_SCORE and
    /// DESIDE_RANK (0 to 2) are stored in desideMode and not in desidePark, so their overlap with
    /// nothing else matters only within that field.
    /// </summary>
    [System.NonSerialized]
    public static int DESIDE_TUTOR = 10;
    [System.NonSerialized]
    public static int DESIDE_SUNNY = 20;
    [System.NonSerialized]
    public static int DESIDE_NIGHT = 30;
    [System.NonSerialized]
    public static int DESIDE_BIG = 40;
    [System.NonSerialized]
    public static int DESIDE_SEA = 50;
    [System.NonSerialized]
    public static int DESIDE_STEEL = 60;
    [System.NonSerialized]
    public static int DESIDE_GARDEN = 70;
    [System.NonSerialized]
    public static int DESIDE_UPPER = 80;
    [System.NonSerialized]
    public static int DESIDE_TIMEATTACK = 5;
    [System.NonSerialized]
    public static int DESIDE_ACROSS = 6;
    [System.NonSerialized]
    public static int DESIDE_DOWNHILL = 7;
    [System.NonSerialized]
    public static int DESIDE_FREE = 0;
    [System.NonSerialized]
    public static int DESIDE_SCORE = 1;
    [System.NonSerialized]
    public static int DESIDE_RANK = 2;
    /// <summary>
    /// Initialised from DESIDE_NONE, which is declared earlier, so textual initialiser order gives
    /// it 101. desideMode below gets 0 from DESIDE_FREE in the same way.
    /// </summary>
    [System.NonSerialized]
    public static int desidePark = DESIDE_NONE;
    [System.NonSerialized]
    public static int desideMode = DESIDE_FREE;

    // 処理判定用フラグ
    public bool flgSetStatus = false;
    public bool flgMotion = false;
    /// <summary>
    /// An integer rather than a bool, so it can hold more than two quit states.
    /// </summary>
    public int flgQuit = 0;
    [System.NonSerialized]
    public static int flgItems = 0;
    public bool flgRnd = false;
    public string flgMat = "";
    public int preSeq = 0;
    public bool flgInitUiAll = false;
    /// <summary>
    /// Awake returns at once when this is true, and because the field is public and serialized, a
    /// true value saved in the scene or prefab would skip all of Awake's setup.
    /// </summary>
    public bool flgSetUI = false;

    /// <summary>
    /// Awake sets this to true on every normal start.
    /// </summary>
    public bool flgRotSkater = false;
    public bool flgMovePark = false;
    [System.NonSerialized]
    public static int gettingCoin = 0;
    [System.NonSerialized]
    public static bool flgPutError = false;
    [System.NonSerialized]
    public static bool flgSuccessReregister = false;
    [System.NonSerialized]
    public static bool flgNoAd = false;
    /// <summary>
    /// Both flag arrays default to five entries; serialized values saved for them take their place.
    /// </summary>
    public bool[] flgAryRollToB = new bool[5];
    public bool[] flgAryRollToSpace = new bool[5];
    [System.NonSerialized]
    public static bool flgBundleError = false;
    [System.NonSerialized]
    public static string charName;

    /// <summary>
    /// Plain counters that start at 0 unless the inspector sets them.
    /// </summary>
    public int rollCnt;
    public int putUidCnt;

    /// <summary>
    /// These digit arrays have no default length, so their size is whatever is assigned in the
    /// inspector or in code.
    /// </summary>
    public MovieClip[] aryNumPushHead;
    public MovieClip[] aryNumOllieHead;
    public MovieClip[] aryNumSpinHead;
    public MovieClip[] aryNumCoin;
    public MovieClip[] aryNumPushView;
    public MovieClip[] aryNumOllieView;
    public MovieClip[] aryNumSpinView;
    public MovieClip[] aryNumUid;

    // 初期表示
    public virtual void Awake()
    {
        // A guard so that the setup below does not run when the component is already marked as set
        // up.
        if (flgSetUI == true) {
            return;
        }

        flgSetUI = false;
        flgInitUiAll = false;
        flgRotSkater = true;
        // Time.timeScale is global in Unity and stays the same across scene loads, so it is reset
        // here in case an earlier screen left the game paused or slowed.
        Time.timeScale = 1;

        // GameObject.Find returns null when no active object named SoundBGM exists, and
        // GetComponent returns null when that object has no AudioSource. Either case makes the
        // Stop call below throw, so the scene must hold an active SoundBGM object with an
        // AudioSource.
        bgmAudioSource=(AudioSource)GameObject.Find("SoundBGM").GetComponent(typeof(AudioSource));
        // Silences the background music on entry, whatever state the shared source was left in.
        bgmAudioSource.Stop();

        // Looks only on this same GameObject and gives null if there is no AdClient there. It also
        // overwrites any reference assigned to Adc in the inspector.
        Adc = (AdClient)GetComponent(typeof(AdClient));
    }
}
