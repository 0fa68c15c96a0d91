/*
 * Builds the menu's interface once, when a stage is available: it looks up the skater, box and
 * sound objects in the scene, resets the menu flags, and assigns the numeric codes for park and
 * mode choices and for each screen state. It then creates the covers, header, tabs, quit dialog
 * and loading screen, and scales and positions them for the current screen. The quit dialog, the
 * loading screen and both 3D models are parked off screen, click handlers go on the tabs, the
 * dialog buttons and the sound icon, and flgSetUI is set so the whole setup never runs twice.
 */
using UnityEngine;

public partial class ClothingShopMenu : MonoBehaviour
{
    public virtual void Start()
    {
        // Without the overlay camera there is no stage to add clips to, so setup is skipped.
        // flgSetUI stays false here, so a later call can still run it.
        if (MovieClipOverlayCameraBehaviour.instance == null)
        {
            return;
        }
        // flgSetUI is set only at the very end. This guard keeps repeated calls from rebuilding
        // the clips and registering every click handler a second time.
        if (flgSetUI)
        {
            return;
        }
        // These scene objects must exist, because box_model and soundObj are used directly below
        // with no null check.
        skater_wear = GameObject.Find("skater_wear");
        box_model = GameObject.Find("box_tex");
        soundObj = GameObject.Find("SoundSelect");
        box_model.GetComponent<Animation>().Stop();
        boxColor100 = new Color(0.6f, 0.5f, 0.5f);
        boxColor1000 = new Color(1, 1, 1);
        // The sound player is cached in otoui from the object found by name just above.
        otoui = ((UiSoundPlayer)(soundObj.GetComponent(typeof(UiSoundPlayer))));
        FLG_YETBG = false;
        FLG_YETBG_AJUST = false;
        FLG_YET_SHIRTS = false;
        FLG_YET_CAP = false;
        FLG_YET_PANTS = false;
        FLG_YET_BOARD = false;
        FLG_YET_SHOES = false;
        FLG_YET_RESET = false;
        ajustTop = 0;
        ajustTopHead = 0;
        texID = 1;
        flgSetStatus = false;
        flgMotion = true;
        flgQuit = 0;
        flgItems = 0;
        flgMat = string.Empty;
        // This starting value lies far outside any on-screen coordinate.
        listFirstTouchY = -10000;
        gettingCoin = 0;
        flgPutError = false;
        flgSuccessReregister = false;
        // New bool arrays start with all five entries false.
        flgAryRollToB = new bool[5];
        flgAryRollToSpace = new bool[5];
        // The string has 42 characters: underscore at index 0, A to Z at 1 to 26, the digits at 27
        // to 36, then "?!-." and a space.
        charName = "_ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789?!-. ";
        // The codes fall into separate ranges: parks 1 to 8, modes 11 to 13, events 20 to 22, with
        // 0 meaning nothing chosen. Because the ranges never overlap, a code shows its kind. Both
        // choices start at 0.
        DESIDE_NONE = 0;
        DESIDE_TUTOR = 1;
        DESIDE_SUNNY = 2;
        DESIDE_NIGHT = 3;
        DESIDE_BIG = 4;
        DESIDE_SEA = 5;
        DESIDE_STEEL = 6;
        DESIDE_GARDEN = 7;
        DESIDE_UPPER = 8;
        DESIDE_FREE = 11;
        DESIDE_SCORE = 12;
        DESIDE_RANK = 13;
        DESIDE_TIMEATTACK = 20;
        DESIDE_ACROSS = 21;
        DESIDE_DOWNHILL = 22;
        desidePark = DESIDE_NONE;
        desideMode = DESIDE_NONE;
        // Each state gets the next integer in order, so SEQ_SKATE_PARK_IN is 0 and
        // SEQ_EVENT_DESIDE is 51. Inserting or reordering a line renumbers every state after it.
        var sequenceIndex = 0;
        SEQ_SKATE_PARK_IN = sequenceIndex++;
        SEQ_SKATE_PARK_DEF = sequenceIndex++;
        SEQ_SKATE_PARK_TUTOR = sequenceIndex++;
        SEQ_SKATE_PARK_SUNNY = sequenceIndex++;
        SEQ_SKATE_PARK_NIGHT = sequenceIndex++;
        SEQ_SKATE_PARK_BIG = sequenceIndex++;
        SEQ_SKATE_PARK_SEA = sequenceIndex++;
        SEQ_SKATE_PARK_STEEL = sequenceIndex++;
        SEQ_SKATE_PARK_GARDEN = sequenceIndex++;
        SEQ_SKATE_PARK_UPPER = sequenceIndex++;
        SEQ_SKATE_PARK_OUT = sequenceIndex++;
        SEQ_SKATE_MODE_IN = sequenceIndex++;
        SEQ_SKATE_MODE = sequenceIndex++;
        SEQ_SKATE_MODE_OUT = sequenceIndex++;
        SEQ_NAME_IN = sequenceIndex++;
        SEQ_NAME = sequenceIndex++;
        SEQ_NAME_OUT = sequenceIndex++;
        SEQ_RANK_IN = sequenceIndex++;
        SEQ_RANK = sequenceIndex++;
        SEQ_RANK_OUT = sequenceIndex++;
        SEQ_SKATE_DESIDE = sequenceIndex++;
        SEQ_SHOP_DEF = sequenceIndex++;
        SEQ_SHOP_BOX100_CHANGE = sequenceIndex++;
        SEQ_SHOP_BOX1000_CHANGE = sequenceIndex++;
        SEQ_SHOP_BOXSELECT_OUT = sequenceIndex++;
        SEQ_SHOP_COINSELECT_IN = sequenceIndex++;
        SEQ_SHOP_COINSELECT = sequenceIndex++;
        SEQ_SHOP_COINSELECT_OUT = sequenceIndex++;
        SEQ_SHOP_BOXSELECT_IN = sequenceIndex++;
        SEQ_SHOP_SEEITEMS_IN = sequenceIndex++;
        SEQ_SHOP_SEEITEMS = sequenceIndex++;
        SEQ_SHOP_SEEITEMS_OUT = sequenceIndex++;
        SEQ_SHOP_GET = sequenceIndex++;
        SEQ_SHOP_GOT = sequenceIndex++;
        SEQ_PROFILE_DEF = sequenceIndex++;
        SEQ_PROFILE_MATERIAL_OUT = sequenceIndex++;
        SEQ_PROFILE_MATERIAL_IN = sequenceIndex++;
        SEQ_PROFILE_TEXTURE_OUT = sequenceIndex++;
        SEQ_PROFILE_TEXTURE = sequenceIndex++;
        SEQ_PROFILE_TEXTURE_IN = sequenceIndex++;
        SEQ_QUIT = sequenceIndex++;
        SEQ_SKATE_PARK_IN_INIT = sequenceIndex++;
        SEQ_EVENT_PARK_IN = sequenceIndex++;
        SEQ_EVENT_PARK_DEF = sequenceIndex++;
        SEQ_EVENT_PARK_TIMEATTACK = sequenceIndex++;
        SEQ_EVENT_PARK_ACROSS = sequenceIndex++;
        SEQ_EVENT_PARK_DOWNHILL = sequenceIndex++;
        SEQ_EVENT_PARK_OUT = sequenceIndex++;
        SEQ_EVENT_MODE_IN = sequenceIndex++;
        SEQ_EVENT_MODE = sequenceIndex++;
        SEQ_EVENT_MODE_OUT = sequenceIndex++;
        SEQ_EVENT_DESIDE = sequenceIndex++;
        // The menu starts in SEQ_SKATE_PARK_IN_INIT, which is 41 in this numbering.
        SEQUENCE = SEQ_SKATE_PARK_IN_INIT;
        stage = MovieClipOverlayCameraBehaviour.instance.stage;
        // Each clip is loaded from a symbol in a swf file and frozen on frame 1 until it is used.
        covertop = new pumpkin.display.MovieClip("swf/covertop.swf:CoverTop");
        coverbottom = new pumpkin.display.MovieClip("swf/coverbottom.swf:CoverBottom");
        covertop.gotoAndStop(1);
        coverbottom.gotoAndStop(1);
        header_bg = new pumpkin.display.MovieClip("swf/header_bg.swf:HeaderBg");
        header_status = new pumpkin.display.MovieClip("swf/header_status.swf:HeaderStatus");
        header_coin = new pumpkin.display.MovieClip("swf/header_coin.swf:HeaderCoin");
        header_sound = new pumpkin.display.MovieClip("swf/header_sound.swf:HeaderSound");
        // The digit clips are stored most significant first: aryNumPushHead[0] is the hundreds
        // digit. aryNumCoin runs from millions at index 0 to ones at index 6.
        pumpkin.display.MovieClip pushNum1 = (pumpkin.display.MovieClip)header_status.getChildByName("push_num1");
        pumpkin.display.MovieClip pushNum10 = (pumpkin.display.MovieClip)header_status.getChildByName("push_num10");
        pumpkin.display.MovieClip pushNum100 = (pumpkin.display.MovieClip)header_status.getChildByName("push_num100");
        aryNumPushHead = new pumpkin.display.MovieClip [3] {pushNum100, pushNum10, pushNum1};
        pumpkin.display.MovieClip ollieNum1 = (pumpkin.display.MovieClip)header_status.getChildByName("ollie_num1");
        pumpkin.display.MovieClip ollieNum10 = (pumpkin.display.MovieClip)header_status.getChildByName("ollie_num10");
        pumpkin.display.MovieClip ollieNum100 = (pumpkin.display.MovieClip)header_status.getChildByName("ollie_num100");
        aryNumOllieHead = new pumpkin.display.MovieClip [3] {ollieNum100, ollieNum10, ollieNum1};
        pumpkin.display.MovieClip spinNum1 = (pumpkin.display.MovieClip)header_status.getChildByName("spin_num1");
        pumpkin.display.MovieClip spinNum10 = (pumpkin.display.MovieClip)header_status.getChildByName("spin_num10");
        pumpkin.display.MovieClip spinNum100 = (pumpkin.display.MovieClip)header_status.getChildByName("spin_num100");
        aryNumSpinHead = new pumpkin.display.MovieClip [3] {spinNum100, spinNum10, spinNum1};
        pumpkin.display.MovieClip coinNum1 = (pumpkin.display.MovieClip)header_coin.getChildByName("coin_num1");
        pumpkin.display.MovieClip coinNum10 = (pumpkin.display.MovieClip)header_coin.getChildByName("coin_num10");
        pumpkin.display.MovieClip coinNum100 = (pumpkin.display.MovieClip)header_coin.getChildByName("coin_num100");
        pumpkin.display.MovieClip coinNum1000 = (pumpkin.display.MovieClip)header_coin.getChildByName("coin_num1000");
        pumpkin.display.MovieClip coinNum10000 = (pumpkin.display.MovieClip)header_coin.getChildByName("coin_num10000");
        pumpkin.display.MovieClip coinNum100000 = (pumpkin.display.MovieClip)header_coin.getChildByName("coin_num100000");
        pumpkin.display.MovieClip coinNum1000000 = (pumpkin.display.MovieClip)header_coin.getChildByName("coin_num1000000");
        aryNumCoin = new pumpkin.display.MovieClip [7] {coinNum1000000, coinNum100000, coinNum10000, coinNum1000, coinNum100, coinNum10, coinNum1};
        header_bg.gotoAndStop(1);
        header_status.gotoAndStop(1);
        // One loop serves all three status arrays because each holds exactly three clips. Every
        // digit clip is set to frame 10 at the start.
        for (var i = 0;
             i < aryNumPushHead.Length;
             i++)
        {
            aryNumPushHead[i].gotoAndStop(10);
            aryNumOllieHead[i].gotoAndStop(10);
            aryNumSpinHead[i].gotoAndStop(10);
        }
        for (var i = 0;
             i < aryNumCoin.Length;
             i++)
        {
            aryNumCoin[i].gotoAndStop(10);
        }
        tab = new pumpkin.display.MovieClip("swf/tab.swf:Tab");
        tab_skate = (pumpkin.display.MovieClip)tab.getChildByName("tab_skate");
        tab_event = (pumpkin.display.MovieClip)tab.getChildByName("tab_event");
        tab_shop = (pumpkin.display.MovieClip)tab.getChildByName("tab_shop");
        tab_profile = (pumpkin.display.MovieClip)tab.getChildByName("tab_profile");
        tab.gotoAndStop(1);
        // Only the skate tab starts on frame 2, which matches the skate-park state set above.
        tab_skate.gotoAndStop(2);
        tab_event.gotoAndStop(1);
        tab_shop.gotoAndStop(1);
        tab_profile.gotoAndStop(1);
        quit = new pumpkin.display.MovieClip("swf/quit_alert.swf:Quit");
        quit_yes = (pumpkin.display.MovieClip)quit.getChildByName("yes");
        quit_no = (pumpkin.display.MovieClip)quit.getChildByName("no");
        quit_ok = (pumpkin.display.MovieClip)quit.getChildByName("ok");
        quit_off = (pumpkin.display.MovieClip)quit.getChildByName("t_off");
        quit_on = (pumpkin.display.MovieClip)quit.getChildByName("t_on");
        quit.gotoAndStop(1);
        load_scene = new pumpkin.display.MovieClip("swf/load_scene.swf:LoadScene");
        // The layout is fitted to a band with a width-to-height ratio of 1.666.
        displayWidth = Screen.width;
        displayHeight = Screen.height;
        var aspectRatio = (displayWidth / displayHeight);
        // On a screen narrower than that, the band is shortened and centred vertically. For
        // 1024x768, the ratio is 1.333, so displayHeight becomes 1024/1.666 ≈ 614.6 and ajustScale
        // ≈ 0.800. ajustTop is then round(0.200 × 384) = 77. The skater is scaled by ajustScale
        // and the box by 1.5 times that.
        if (!(aspectRatio >= 1.666f))
        {
            displayHeight = (displayWidth / 1.666f);
            ajustScale = (displayHeight / Screen.height);
            FLG_YETBG_AJUST = true;
            ajustTop = Mathf.Round(((1 - ajustScale) * (Screen.height / 2)));
            ajustTopHead = ajustTop;
            skater_wear.transform.localScale = new Vector3(ajustScale, ajustScale, ajustScale);
            box_model.transform.localScale = new Vector3((1.5f * ajustScale), (1.5f * ajustScale), (1.5f * ajustScale));
        }
        // The tab clip's height counts as three tab units, and the tab area as 3.5 of them. ratio
        // scales the area to fill displayHeight, so oneTabHeight works out to displayHeight/3.5,
        // about 175.6 for a band 614.6 high.
        tabAreaHeightOrigin = ((tab.height / 3) * 3.5f);
        ratio = (displayHeight / tabAreaHeightOrigin);
        oneTabHeight = ((tabAreaHeightOrigin / 3.5f) * ratio);
        oneHeadHeight = (header_bg.height * ratio);
        tabWidth = (tab.width * ratio);
        header_coin.scaleX = header_status.scaleX = header_sound.scaleX = tab.scaleX = ratio;
        // The header background and both covers get 10% more horizontal scale than the rest of the
        // header.
        header_bg.scaleX = covertop.scaleX = coverbottom.scaleX = (ratio * 1.1f);
        header_coin.scaleY = header_bg.scaleY = header_status.scaleY = header_sound.scaleY = tab.scaleY = covertop.scaleY = coverbottom.scaleY = ratio;
        // Widths and heights are multiplied by ratio here, so placement follows the scaled size
        // rather than the clip's own size.
        header_status.x = ((header_status.width * ratio) / 5);
        header_coin.x = (displayWidth - ((header_coin.width * ratio) * 1.3f));
        header_sound.x = (displayWidth - (header_sound.width * ratio));
        // Every vertical position adds ajustTop, so everything is drawn inside the centred band.
        // coverbottom sits at the band's lower edge.
        header_bg.y = header_sound.y = ajustTop;
        header_status.y = header_coin.y = (((header_status.height * ratio) / 1.8f) + ajustTop);
        tab.y = ((oneTabHeight / 3) + ajustTop);
        quit.scaleX = quit.scaleY = ratio;
        load_scene.scaleX = load_scene.scaleY = ratio;
        quit.y = (oneTabHeight + ajustTop);
        load_scene.y = ((displayHeight / 2) + ajustTop);
        // x_quit stores the quit dialog's on-screen x, a third of the width across, for use later
        // on.
        x_quit = (displayWidth / 3);
        covertop.y = ajustTop;
        coverbottom.y = (displayHeight + ajustTop);
        // An x of 10000 puts the quit dialog and the loading screen off screen until something
        // moves them back.
        quit.x = 10000;
        load_scene.x = 10000;
        // Both 3D models are moved to x = 1000 through their Rigidbody's transform. Only x
        // changes, and y and z keep their scene values.
        float hiddenX = 1000;
        Vector3 skaterPosition = skater_wear.GetComponent<Rigidbody>().transform.position;
        skaterPosition.x = hiddenX;
        skater_wear.GetComponent<Rigidbody>().transform.position = skaterPosition;
        Vector3 boxPosition = box_model.GetComponent<Rigidbody>().transform.position;
        boxPosition.x = hiddenX;
        box_model.GetComponent<Rigidbody>().transform.position = boxPosition;
        // Tab clicks go to the four tab handlers, the quit dialog's buttons and toggles to the
        // quit handlers, and the sound icon to setMute.
        tab_skate.addEventListener(pumpkin.events.MouseEvent.CLICK, this.toTabSkate);
        tab_event.addEventListener(pumpkin.events.MouseEvent.CLICK, this.toTabEvent);
        tab_shop.addEventListener(pumpkin.events.MouseEvent.CLICK, this.toTabShop);
        tab_profile.addEventListener(pumpkin.events.MouseEvent.CLICK, this.toTabProfile);
        quit_yes.addEventListener(pumpkin.events.MouseEvent.CLICK, this.toQuitYes);
        quit_no.addEventListener(pumpkin.events.MouseEvent.CLICK, this.toQuitNo);
        quit_ok.addEventListener(pumpkin.events.MouseEvent.CLICK, this.toQuitOk);
        quit_on.addEventListener(pumpkin.events.MouseEvent.CLICK, this.toQuitOn);
        quit_off.addEventListener(pumpkin.events.MouseEvent.CLICK, this.toQuitOff);
        header_sound.addEventListener(pumpkin.events.MouseEvent.CLICK, this.setMute);
        // This flag is set last, so the early returns above leave setup able to run again. After
        // this point every later call returns at once.
        flgSetUI = true;
    }
}
