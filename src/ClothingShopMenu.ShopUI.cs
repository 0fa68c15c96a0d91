/*
 * Builds, shows and hides the clothing shop's panels: a box-purchase panel, a coin-purchase panel,
 * an item preview and a scrolling item list, each loaded from an SWF symbol. initShopUI loads the
 * clips and sets their start frames, scale and layout, wires their click and drag handlers, and
 * adds them to the stage parked off-screen at x 10000. setShopUI re-adds them and moves only the
 * box panel into view. deleteShopUI clears drawn graphics, parks the panels and removes them.
 * initShopUI must run first, because the other two use the fields it fills.
 */
using pumpkin.display;
using pumpkin.events;

public partial class ClothingShopMenu : UnityEngine.MonoBehaviour
{
    public virtual void initShopUI()
    {
        string iconName=null;
        int iconIndex=0;
        int digitIndex=0;
        box_select = new MovieClip("swf/box_select.swf:BoxSelect");
        box100 = (MovieClip)box_select.getChildByName("box100");
        box1000 = (MovieClip)box_select.getChildByName("box1000");
        buycoin = (MovieClip)box_select.getChildByName("buycoin");
        adc_panel = (MovieClip)box_select.getChildByName("adc");
        box100_get = (MovieClip)box100.getChildByName("getbox");
        box100_see = (MovieClip)box100.getChildByName("seeitems");
        box1000_get = (MovieClip)box1000.getChildByName("getbox");
        box1000_see = (MovieClip)box1000.getChildByName("seeitems");
        coin_select = new MovieClip("swf/coinselect.swf:CoinSelect");
        coin_bar_ads = (MovieClip)coin_select.getChildByName("bar_ads");
        coin_bar_a = (MovieClip)coin_select.getChildByName("bar_a");
        coin_bar_b = (MovieClip)coin_select.getChildByName("bar_b");
        coin_bar_c = (MovieClip)coin_select.getChildByName("bar_c");
        coin_bar_d = (MovieClip)coin_select.getChildByName("bar_d");
        MovieClip amountA = (MovieClip)coin_bar_a.getChildByName("amount");
        MovieClip amountB = (MovieClip)coin_bar_b.getChildByName("amount");
        MovieClip amountC = (MovieClip)coin_bar_c.getChildByName("amount");
        MovieClip amountD = (MovieClip)coin_bar_d.getChildByName("amount");
        // Each amount clip and buycoin stop on the frame number held in GameDataManager.flgSale,
        // so that value must be a frame that exists in all five clips.
        amountA.gotoAndStop(GameDataManager.flgSale);
        amountB.gotoAndStop(GameDataManager.flgSale);
        amountC.gotoAndStop(GameDataManager.flgSale);
        amountD.gotoAndStop(GameDataManager.flgSale);
        buycoin.gotoAndStop(GameDataManager.flgSale);
        // Only the language code "jp" selects frame 2 of the ad panel; any other language, null
        // included, falls to frame 1.
        if (GameDataManager.language =="jp")
            adc_panel.gotoAndStop(2);
        else
            adc_panel.gotoAndStop(1);
        box_select.gotoAndStop(1);
        box100.gotoAndStop(1);
        box1000.gotoAndStop(1);
        box100_see.gotoAndStop(1);
        box1000_see.gotoAndStop(1);
        box100_get.gotoAndStop(1);
        box1000_get.gotoAndStop(1);
        coin_select.gotoAndStop(1);
        coin_bar_a.gotoAndStop(1);
        coin_bar_b.gotoAndStop(1);
        coin_bar_c.gotoAndStop(1);
        coin_bar_d.gotoAndStop(1);
        items_view = new MovieClip("swf/seeitems_view.swf:SeeItemsView");
        motion_items_view = (MovieClip)items_view.getChildByName("motion");
        items_view_item = (MovieClip)motion_items_view.getChildByName("item");
        items_view_bg = (MovieClip)motion_items_view.getChildByName("bg");
        items_view_num1_push = (MovieClip)motion_items_view.getChildByName("num1_push");
        items_view_num10_push = (MovieClip)motion_items_view.getChildByName("num10_push");
        items_view_num100_push = (MovieClip)motion_items_view.getChildByName("num100_push");
        // Each digit array runs hundreds, tens, ones, so index 0 is the hundreds clip; code that
        // writes a number into these arrays must use that order.
        aryNumPushView = new MovieClip[] {items_view_num100_push,items_view_num10_push,items_view_num1_push};
        items_view_num1_ollie = (MovieClip)motion_items_view.getChildByName("num1_ollie");
        items_view_num10_ollie = (MovieClip)motion_items_view.getChildByName("num10_ollie");
        items_view_num100_ollie = (MovieClip)motion_items_view.getChildByName("num100_ollie");
        aryNumOllieView = new MovieClip[] {items_view_num100_ollie,items_view_num10_ollie,items_view_num1_ollie};
        items_view_num1_spin = (MovieClip)motion_items_view.getChildByName("num1_spin");
        items_view_num10_spin = (MovieClip)motion_items_view.getChildByName("num10_spin");
        items_view_num100_spin = (MovieClip)motion_items_view.getChildByName("num100_spin");
        aryNumSpinView = new MovieClip[] {items_view_num100_spin,items_view_num10_spin,items_view_num1_spin};
        items_list = new MovieClip("swf/seeitems_list.swf:SeeItemsList");
        items_list_motion = (MovieClip)items_list.getChildByName("motion");
        items_list_scroll = (MovieClip)items_list_motion.getChildByName("scroll");
        items_list_tex = (MovieClip)items_list_scroll.getChildByName("tex");
        iconName = string.Empty;
        // aryItemsIcon must already be created at its final length, because this loop fills it
        // with the children named icon0, icon1 and so on rather than allocating it; a missing name
        // would store null and fail later when listeners are attached.
        for (iconIndex=0; iconIndex < aryItemsIcon.Length; iconIndex++) {
            iconName = "icon" + iconIndex;
            aryItemsIcon[iconIndex] = (MovieClip)items_list_scroll.getChildByName(iconName);
        }
        items_view.gotoAndStop(1);
        motion_items_view.gotoAndStop(1);
        items_view_item.gotoAndStop(1);
        items_view_bg.gotoAndStop(1);
        // The loop bound comes from aryNumPushView alone and indexes all three arrays, which holds
        // because each was built with exactly three clips; every digit clip starts on frame 10.
        for (digitIndex=0; digitIndex < aryNumPushView.Length; digitIndex++) {
            aryNumPushView[digitIndex].gotoAndStop(10);
            aryNumOllieView[digitIndex].gotoAndStop(10);
            aryNumSpinView[digitIndex].gotoAndStop(10);
        }
        items_list.gotoAndStop(1);
        items_list_motion.gotoAndStop(15);
        items_list_scroll.gotoAndStop(1);
        items_list_tex.gotoAndStop(1);
        // The texture layer is set not to receive mouse events itself.
        items_list_tex.mouseEnabled = false;
        box_get = new MovieClip("swf/box_get.swf:BoxGet");
        box_get.gotoAndStop(1);
        // The chained assignment gives all four panels the same scale, ratio, on both axes.
        box_select.scaleX = (coin_select.scaleX = (items_view.scaleX = (items_list.scaleX = ratio)));
        box_select.scaleY = (coin_select.scaleY = (items_view.scaleY = (items_list.scaleY = ratio)));
        coin_select.y = tab.y;
        // The box panel's top is set from the get button's height; for example, a height of 100
        // with ratio 0.5 gives 100 * 0.5 * 1.32 = 66, plus ajustTop.
        box_select.y = box100_get.height * ratio * 1.32f + ajustTop;
        items_view.y = tab.y + oneHeadHeight;
        items_list.y = tab.y + oneHeadHeight;
        // Right-aligns the coin panel: with displayWidth 960, width 400 and ratio 0.5,
        // x_coin_select is 960 - 200 = 760.
        x_coin_select = displayWidth - coin_select.width * ratio;
        if (GameDataManager.flgNoAd)
            coin_bar_ads.gotoAndStop(3);
        else if (GameDataManager.language =="jp")
            coin_bar_ads.gotoAndStop(2);
        else
            coin_bar_ads.gotoAndStop(1);
        // The box panel is treated as three equal boxes, and its x leaves four box widths from the
        // right edge; a width of 900 at ratio 0.5 gives boxes of 150 and x = displayWidth - 600.
        float oneBoxWidth = box_select.width * ratio / 3;
        x_box_select = displayWidth - oneBoxWidth * 4;
        // Centres the 572-wide preview plus the list in the area right of the tab; with
        // displayWidth 1000, tabWidth 100, ratio 1 and a list width of 300, the margin is (1000 -
        // 100 - 572 - 300) / 2 = 14, so x is 114.
        x_items_view = tabWidth + (displayWidth - tabWidth - 572 * ratio - items_list.width * ratio) / 2;
        // This second preview position centres the 572-wide view across the whole display width,
        // ignoring the tab.
        x_items_view_get = (displayWidth - 572 * ratio) / 2;
        // The list sits just right of the preview with a 10-unit gap; in the example above that is
        // 114 + 572 + 10 = 696.
        x_items_list = x_items_view + 572 * ratio + 10 * ratio;
        // The x_ fields keep the on-screen positions, while the clips themselves wait at x 10000,
        // outside the display, until moved in.
        box_select.x = 10000f;
        coin_select.x = 10000f;
        items_view.x = 10000f;
        items_list.x = 10000f;
        box_get.scaleX = (box_get.scaleY = ratio);
        box_get.y = displayHeight /2  + 80 * ratio  + ajustTop;
        x_box_get=   displayWidth /2 - 40 * ratio   ;
        box_get.x = 10000f;
        // Two adapter kinds are used: ClickHandler for these buttons and ClickEventDelegate for
        // the get buttons and the preview. All four coin bars share toPay, so toPay must tell them
        // apart from the event it receives.
        adc_panel.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toADC)));
        buycoin.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toBuyCoin)));
        coin_bar_a.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPay)));
        coin_bar_b.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPay)));
        coin_bar_c.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPay)));
        coin_bar_d.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPay)));
        box100_see.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toBox100)));
        box1000_see.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toBox1000)));
        box100_get.addEventListener(MouseEvent.CLICK, ClickListenerAdapter.Adapt(new ClickEventDelegate(toGet100)));
        box1000_get.addEventListener(MouseEvent.CLICK, ClickListenerAdapter.Adapt(new ClickEventDelegate(toGet1000)));
        items_view.addEventListener(MouseEvent.CLICK, ClickListenerAdapter.Adapt(new ClickEventDelegate(gotItemTap)));
        // Every icon in the list gets press, move and release handlers.
        for (iconIndex = 0; iconIndex < aryItemsIcon.Length; iconIndex++) {
            aryItemsIcon[iconIndex].addEventListener(MouseEvent.MOUSE_DOWN, ClickHandlerAdapter.Adapt(new ClickHandler(onPressList)));
            aryItemsIcon[iconIndex].addEventListener(MouseEvent.MOUSE_MOVE, ClickHandlerAdapter.Adapt(new ClickHandler(onMoveList)));
            aryItemsIcon[iconIndex].addEventListener(MouseEvent.MOUSE_UP, ClickHandlerAdapter.Adapt(new ClickHandler(onUpList)));
        }

        // Clips added later are drawn above earlier ones, so box_get ends on top of the other shop
        // panels.
        stage.addChild(box_select);
        stage.addChild(coin_select);
        stage.addChild(items_list);
        stage.addChild(items_view);
        stage.addChild(box_get);
        // The header, covers and tab are removed and added again so that they are drawn above the
        // shop panels just added.
        stage.removeChild(header_bg);
        stage.removeChild(header_status);
        stage.removeChild(header_coin);
        stage.removeChild(header_sound);
        stage.removeChild(covertop);
        stage.removeChild(coverbottom);
        stage.removeChild(tab);
        stage.addChild(header_bg);
        stage.addChild(header_status);
        stage.addChild(header_coin);
        stage.addChild(header_sound);
        stage.addChild(covertop);
        stage.addChild(coverbottom);
        stage.addChild(tab);
    }

    /// <summary>
    /// Here items_list is added after items_view, so the list is drawn above the preview, the
    /// reverse of initShopUI. Only box_select is moved to its stored x; the other panels stay
    /// parked.
    /// </summary>
    public virtual void setShopUI()
    {
        stage.addChild(box_select);
        stage.addChild(coin_select);
        stage.addChild(items_view);
        stage.addChild(items_list);
        stage.addChild(box_get);
        stage.removeChild(header_bg);
        stage.removeChild(header_status);
        stage.removeChild(header_coin);
        stage.removeChild(header_sound);
        stage.removeChild(covertop);
        stage.removeChild(coverbottom);
        stage.removeChild(tab);
        stage.addChild(header_bg);
        stage.addChild(header_status);
        stage.addChild(header_coin);
        stage.addChild(header_sound);
        stage.addChild(covertop);
        stage.addChild(coverbottom);
        stage.addChild(tab);
        box_select.x = x_box_select;
    }

    /// <summary>
    /// Clears the graphics drawn into the preview item and the list texture, parks the four panels
    /// at x 10000, then takes them and box_get off the stage; setShopUI can add them back without
    /// rebuilding them.
    /// </summary>
    public virtual void deleteShopUI()
    {
        items_view_item.graphics.clear();
        items_list_tex.graphics.clear();
        box_select.x = 10000f;
        coin_select.x = 10000f;
        items_view.x = 10000f;
        items_list.x = 10000f;
        stage.removeChild(box_select);
        stage.removeChild(coin_select);
        stage.removeChild(items_view);
        stage.removeChild(items_list);
        stage.removeChild(box_get);
    }
}
